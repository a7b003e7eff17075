using System;
using System.Windows.Forms;

namespace ImgUtils
{
    /// <summary>
    /// Read Only toolstrip text box
    /// </summary>
    public class ReadOnlyToolStripTextBox : ToolStripTextBox
    {
        /// <summary>
        /// Base is not called, so handlers attached to Click never run.
        /// </summary>
        protected override void OnClick(EventArgs e) { }
    }
}
