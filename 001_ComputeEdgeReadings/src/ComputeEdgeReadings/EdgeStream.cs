using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using ImgUtils;

namespace ComputeEdgeReadings
{
    /// <summary>
    /// Manage stream/random access to edge file
    /// </summary>
    class EdgeStream
    {
        public EdgeStream() { }

        //*****************************************************************
        // Caution: next member file writes in an I/O test harness
        // An I/O error could leave the application stuck in an unclosable window
        // I test for this and present either message or a prompt to try again.
        //*****************************************************************
        public void Write(string fileName, double[][] edgeData, Settings settings, string sourceFile)
        {
            // Repeats the whole write until it succeeds or the user declines to retry.
            while (true)
            {
                try
                {
                    // Append is false, so each attempt rewrites the file from the start.
                    using (StreamWriter file = new StreamWriter(fileName, false, Encoding.ASCII))
                    {
                        // Starts with ';' so Read skips it as a comment.
                        file.WriteLine(String.Format("; {0} Source={1}",
                                DateTime.Now, sourceFile));
                        file.WriteLine(settings.ToString());
                        double[] row;
                        // Each ray in separate file line in tabular format
                        for (int jj = 0; jj < edgeData.GetLength(0); jj++)
                        {
                            StringBuilder sb = new StringBuilder();
                            row = edgeData[jj];
                            for (int ii = 0; ii < row.Length; ii++)
                            {
                                // Three decimals, comma separated, no trailing comma. Example:
                                // {1.5, 2} gives "1.500,2.000", whatever the culture's decimal mark.
                                sb.AppendFormat(CultureInfo.InvariantCulture, "{0:f3}{1}", row[ii], ii == row.Length - 1 ? "" : ",");
                            }
                            file.WriteLine(sb.ToString());
                        }
                    }
                    // Reached only after the using block has closed the writer without an
                    // exception.
                    break; // normal exit
                }
                catch (Exception e)
                {
                    if (!ImgUtils.Popup.QuestionYN(String.Format(
                        "Unable to write to file {0}{1}{1}{2}{1}{1}Retry?"
                            , fileName, Environment.NewLine, e.Message)))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Read ray data
        /// Look for 'Version' header line
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="readings">Raw image count</param>
        public bool Read(string fileName, ref double[][] readings, Settings settings)
        {
            List<double[]> data = new List<double[]>();
            int cols = 0;
            // Starts at -1 so the first line read is 0; messages print iLine + 1 as a 1-based
            // number.
            int iLine = -1;
            string version = "";
            double[] line;
            string s;
            string[] parts;
            bool firstLine = true;
            try
            {
                using (StreamReader reader = new StreamReader(fileName, true))
                {
                    while ((s = reader.ReadLine()) != null)
                    {
                        iLine++;
                        // Remove comments & whitespace
                        s = s.Trim().ToLower();
                        if (s.Length == 0 || s.StartsWith(";"))
                        {
                            continue;
                        }
                        if (s.StartsWith("version"))
                        {
                            // The whole lowercased line is kept; if several appear, the last wins.
                            version = s;
                            continue;
                        }
                        // Note: comment must have its own line.
                        parts = s.Split(',');
                        // The first data line fixes the column count; every later line must match
                        // it.
                        if (firstLine)
                        {
                            cols = parts.Length;
                            firstLine = false;
                        }
                        else if (cols != parts.Length)
                        {
                            throw new ImgException(string.Format(
                                "Invalid image width {0} on line {1}",
                                parts.Length, iLine + 1));
                        }
                        line = new double[cols];
                        for (int i = 0; i < cols; i++)
                        {
                            try
                            {
                                // Conversion uses a point for decimals, as Write does; any failure
                                // is rethrown with its column and line.
                                line[i] = Convert.ToDouble(parts[i], CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                throw new ImgException(string.Format(
                                    "Invalid sample \"{0}\" at column {1} of line {2}",
                                    parts[i], i + 1, iLine + 1));
                            }
                        }
                        data.Add(line);
                    }
                }
                if (data.Count == 0)
                {
                    throw new ImgException("No edge readings found in file");
                }
                readings  = data.ToArray();
                settings.ParseExternal(version, readings.GetLength(0), readings[0].Length);
            }
            catch (ImgException iex)
            {
                Popup.Error(iex.Message);
                return false;
            }
            // Returns false only when an error was shown.
            return true;
        }
    }
}
