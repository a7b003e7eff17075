// Stand-in for ReconstructFromSimData.exe, the outside tool that CT80View runs to compute an image
// from edge readings. Beside itself it reads SimEdgeReadings.csv as ComputeEdgeReadings' EdgeStream
// writes it (';' comments, the "Version=1, Machine=..." settings line, one row a view and one
// column a position), and writes Image.csv: 80 rows of 80 whole numbers, the density on an 80x80
// grid over mmRange square, row 0 at the top, by ramp-filtered back-projection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
	const int imageWidth = 80;

	// ComputeEdgeReadings' Form1.AttenuationToPhotons: attenuation per mm is 0.08 times density.
	const double attenuationPerDensity = 0.08;

	// DegreesRange and mmRange of each named machine, as Settings.LoadStandardSettings gives them.
	static readonly Dictionary<string, double[]> machines = new Dictionary<string, double[]> {
		{ "prototype", new[] { 180.0, 240.0 } },
		{ "pearl", new[] { 180.0, 240.0 } },
		{ "e320", new[] { 180.0, 320.0 } },
	};

	static void Main()
	{
		string folder = AppDomain.CurrentDomain.BaseDirectory;
		var settings = new Dictionary<string, string>();
		var readings = new List<double[]>();

		foreach (string text in File.ReadAllLines(Path.Combine(folder, "SimEdgeReadings.csv"))) {
			string line = text.Trim().ToLower();
			if (line.StartsWith(";") || line.Length == 0) {
				continue;
			}
			if (line.StartsWith("version")) {
				foreach (string[] pair in line.Split(',').Select(setting => setting.Split('='))) {
					settings[pair[0].Trim()] = pair[1].Trim();
				}
				continue;
			}
			readings.Add(line.Split(',').Select(value => Convert.ToDouble(value, CultureInfo.InvariantCulture)).ToArray());
		}

		double[] machine;
		double degreesRange, mmRange;
		if (machines.TryGetValue(settings["machine"], out machine)) {
			degreesRange = machine[0];
			mmRange = machine[1];
		}
		else {
			degreesRange = Convert.ToDouble(settings["degreesrange"], CultureInfo.InvariantCulture);
			mmRange = Convert.ToDouble(settings["mmrange"], CultureInfo.InvariantCulture);
		}

		double[,] image = Reconstruct(readings, degreesRange * Math.PI / 180, mmRange);

		File.WriteAllLines(Path.Combine(folder, "Image.csv"), Enumerable.Range(0, imageWidth).Select(row =>
			string.Join(",", Enumerable.Range(0, imageWidth).Select(column =>
				((int) Math.Round(image[row, column] / attenuationPerDensity)).ToString()))));
	}

	/// <summary>
	/// The attenuation per mm on the image grid. View v lies at angle range * v / views; its rays run
	/// along (cos, sin), and position p crosses the normal (-sin, cos) at (p - (positions - 1) / 2)
	/// steps of mmRange / positions, counted downwards as ComputeBeamView steps them.
	/// </summary>
	static double[,] Reconstruct(List<double[]> readings, double range, double mmRange)
	{
		int views = readings.Count;
		int positions = readings[0].Length;
		double step = mmRange / positions;
		double pixel = mmRange / imageWidth;
		var image = new double[imageWidth, imageWidth];

		for (int v = 0; v < views; v++) {
			double[] filtered = RampFilter(readings[v], step);
			double theta = range * v / views;
			double sin = Math.Sin(theta);
			double cos = Math.Cos(theta);

			for (int row = 0; row < imageWidth; row++) {
				double y = (imageWidth / 2 - row - 0.5) * pixel;
				for (int column = 0; column < imageWidth; column++) {
					double x = (column + 0.5 - imageWidth / 2) * pixel;
					double position = (positions - 1) / 2.0 + (x * sin - y * cos) / step;
					int p = (int) Math.Floor(position);
					if (p < 0 || p + 1 >= positions) {
						continue;
					}
					double fraction = position - p;
					// Over 180 degrees, or twice over 360, the views share pi between them.
					image[row, column] += (filtered[p] * (1 - fraction) + filtered[p + 1] * fraction)
					                      * Math.PI / views;
				}
			}
		}
		return image;
	}

	/// <summary>
	/// Convolves one view with the band-limited ramp filter of sample spacing step.
	/// </summary>
	static double[] RampFilter(double[] view, double step)
	{
		int n = view.Length;
		var kernel = new double[n];
		kernel[0] = 1 / (4 * step * step);
		for (int k = 1; k < n; k += 2) {
			kernel[k] = -1 / (k * k * Math.PI * Math.PI * step * step);
		}

		var result = new double[n];
		for (int i = 0; i < n; i++) {
			double sum = 0;
			for (int j = 0; j < n; j++) {
				sum += kernel[Math.Abs(i - j)] * view[j];
			}
			result[i] = sum * step;
		}
		return result;
	}
}
