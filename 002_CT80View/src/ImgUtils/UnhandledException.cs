using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace ImgUtils
{
	/// <summary>
	/// Modifies the behaviour of unhandled exceptions in .NET.
	/// </summary>
    internal static class UnhandledException
	{
        // ============================================================
        static string before = "Unhandled Exception";
        /// <summary>
        /// These defaults apply only until Init runs, and Init always replaces both.
        /// </summary>
        static string after = "Please report to Sam Porter";



        // ------------------------------------------------------------
        // Public functions
        // ------------------------------------------------------------

		/// <summary>
		/// Declare what should occur when an unhandled exception occurs.
		/// </summary>
        internal static void Init(string header, string footer)
        {
            // Create shared header and footer strings
            string gap = Environment.NewLine + Environment.NewLine;
            // A blank or whitespace-only header or footer adds nothing, not even the gap. For
            // example, header "Oops" becomes "Oops" followed by two newlines. Neither argument may
            // be null, because Trim is called on it.
            before = (header.Trim().Length > 0) ? (header + gap) : string.Empty;
            after = (footer.Trim().Length > 0) ? (gap + footer) : string.Empty;

            // On an unhandled application exception ...
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(FormHandler);

            // On an unhandled Windows error
            Application.ThreadException += new ThreadExceptionEventHandler(ThreadHandler);
        }


        /// <summary>
        /// Declare what should occur when an unhandled exception occurs.
        /// </summary>
        internal static void Init()
        {
            // Calling Init with no text clears both defaults, so only the exception details are
            // shown.
            Init("", "");
        }


        // ------------------------------------------------------------
        // Private functions
        // ------------------------------------------------------------

        /// <summary>
        /// Provide user with information about the exception that occurred.
        /// </summary>
        private static void ShowError(Exception e)
        {
            // The box blocks until the user closes it, and the exit happens only after that.
            MessageBox.Show(before + e.ToString() + after, Process.GetCurrentProcess().ProcessName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Exit code 1 marks a failed run and ends the program instead of letting it continue
            // after the error.
            Environment.Exit(1);
        }

        /// <summary>
        /// Respond to an unhandled exception
        /// </summary>
        private static void ThreadHandler(object sender, ThreadExceptionEventArgs args)
        {
            // This catches exceptions thrown on the Windows Forms UI thread's message loop.
            ShowError(args.Exception);
        }

        /// <summary>
        /// Respond to unhandled Exceptions (.NET)
        /// </summary>
        private static void FormHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // This catches exceptions from other threads, which the Windows Forms handler does not
            // see.
            ShowError((Exception)args.ExceptionObject);
        }
    }
}
