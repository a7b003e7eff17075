/*
 * Static helpers around Windows Forms message boxes, all titled with the current process name,
 * which the static constructor reads once. A further helper starts a process with a URL as its
 * file name.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace ImgUtils
{
    /// <summary>
    /// Simplify calling standard message boxes
    /// </summary>
    internal static class Popup
    {
        /// <summary>
        /// Internal and writable, so callers may replace it; every box reads it when shown.
        /// </summary>
        internal static string Title;
        static Popup()
        {
            Title = Process.GetCurrentProcess().ProcessName;
        }

        internal static void Error(string error)
        {
            Message(error, MessageBoxIcon.Error);
        }

        internal static void Warning(string warning)
        {
            Message(warning, MessageBoxIcon.Warning);
        }

        internal static void Info(string info)
        {
            Message(info, MessageBoxIcon.Information);
        }

        internal static bool QuestionYN(string question)
        {
            // True only when Yes is chosen; any other result gives false.
            return MessageBox.Show(question, Title, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
        }

        internal static bool QuestionYN(string question, Form form)
        {
            // Same question, with form as the owner window of the box.
            return MessageBox.Show(form, question, Title, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
        }
        
        /// <summary>
        /// Simplified message box that matches appliation's icon
        /// </summary>
        /// <param name="message">string</param>
        /// <param name="icon">Windows icon type</param>
        private static void Message(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, icon);
        }
        /// <summary>
        /// Open URL in user's default browser
        /// </summary>
        /// <param name="url"></param>
        internal static void URL(string url)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = url;
            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            // Dispose frees only this Process object's resources, not the program that was
            // started.
            process.Dispose();
        }
    }
}
