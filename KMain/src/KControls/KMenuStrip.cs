using System;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// The main window's menu bar. The callers only use the inherited MenuStrip members.
    /// </summary>
    public class KMenuStrip : MenuStrip
    {
    }
}
