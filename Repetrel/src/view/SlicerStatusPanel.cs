using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.view
{
    /// <summary>
    /// The slicer's status panel: a status line and a Kill button that stops the running slice
    /// through KillSlice (the main window hands it the slicer's KillSlice).
    /// </summary>
    public class SlicerStatusPanel : UserControl
    {
        public delegate void simpleDelegate();
        public simpleDelegate KillSlice;

        public Label labelStatus;
        private Button buttonKill;

        public SlicerStatusPanel()
        {
            labelStatus = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Text = "Slicer idle" };
            buttonKill = new Button { Dock = DockStyle.Right, Text = "Kill", Width = 60 };
            buttonKill.Click += (s, e) => { if (KillSlice != null) KillSlice(); };
            Controls.Add(labelStatus);
            Controls.Add(buttonKill);
            Height = 28;
        }
    }
}
