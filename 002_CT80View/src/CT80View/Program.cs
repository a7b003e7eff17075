/*
 * Starts the Windows Forms viewer: turns on visual styles, asks before opening another copy when a
 * same-named process already runs, installs the unhandled-exception handler, then runs Form1 until
 * it closes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
namespace CT80View {
  static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Process cur = Process.GetCurrentProcess();
      Process[] procs = Process.GetProcessesByName(cur.ProcessName);
      // The list includes this process itself, so more than one entry means another copy is
      // running.
      if (procs.Length > 1) {
        if(!ImgUtils.Popup.QuestionYN("CT Viewer is already running." + Environment.NewLine +
          "Would you like another instance of it?"))
          return;
      }
      ImgUtils.UnhandledException.Init();
      Application.Run(new Form1());
    }
  }
}
