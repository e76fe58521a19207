using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>
    /// The detection grid window: a table of probed points (X, Y and the detected Z). The main
    /// window keeps one instance and shows it again and again, so closing only hides it.
    /// </summary>
    public class DetectionGrid : Form
    {
        public DataGridView grid;

        public DetectionGrid()
        {
            Text = "Detection Grid";
            Size = new System.Drawing.Size(400, 500);
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            grid.Columns.Add("X", "X");
            grid.Columns.Add("Y", "Y");
            grid.Columns.Add("Z", "Z");
            Controls.Add(grid);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
