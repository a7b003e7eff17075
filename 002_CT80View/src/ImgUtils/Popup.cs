using System.Windows.Forms;
using System.Diagnostics;


namespace ImgUtils
{
    /// <summary>
    /// This class is a collection of functions which are useful for popping up
    /// messages in message boxes.
    /// </summary>
    static class Popup
    {
        // ===============================================================
        internal static string Title;

        /// <summary>
        /// Title is set once, before first use, and every box in this class shares it.
        /// </summary>
        static Popup()
        {
            // The process name is the executable's name without its extension.
            Title = Process.GetCurrentProcess().ProcessName;
        }

        /// <summary>
        /// Error has found
        /// </summary>
        internal static void Error(string error)
        {
            Message(error, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Please be warned
        /// </summary>
        internal static void Warning(string warning)
        {
            Message(warning, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Here is some information
        /// </summary>
        internal static void Info(string info)
        {
            Message(info, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Pose a question to the user: Yes or No
        /// </summary>
        internal static bool QuestionYN(string question)
        {
            // Any answer other than Yes returns false.
            return MessageBox.Show(question, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Pose a question to the user: Yes or No
        /// </summary>
        internal static bool QuestionYN(string question, Form form)
        {
            // Passing the owner form keeps the box modal to that form and in front of it.
            return MessageBox.Show(form, question, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }


        // ------------------------------------------------------------
        // PRIVATE FUNCTIONS
        // ------------------------------------------------------------
            
        /// <summary>
        /// Pop up a message in a dialogue box
        /// </summary>
        private static void Message(string message, MessageBoxIcon icon)
        {
            // Plain messages have only an OK button, so the result is not needed.
            MessageBox.Show(message, Title, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Open a URL with the program registered for it
        /// </summary>
        internal static void URL(string url)
        {
            ProcessStartInfo psInfo = new ProcessStartInfo();
            // With the .NET Framework default of shell execution, a link or file path opens in the
            // program Windows has registered for it.
            psInfo.FileName = url;

            Process browser = new Process();
            browser.StartInfo = psInfo;
            // Start returns at once and does not wait for the opened program.
            browser.Start();
            browser.Dispose();
        }
    }
}
