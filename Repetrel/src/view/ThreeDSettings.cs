using System;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace Repetrel.view
{
    /// <summary>
    /// The 3D view's settings, shown on the advanced page of the printer settings form: whether
    /// the bed grid is drawn, and the background colour. The values are kept
    /// in the registry and read by the 3D view at each redraw.
    /// </summary>
    public class ThreeDSettings : UserControl
    {
        public static bool ShowGrid = true;
        public static Color BackgroundColor = Color.Black;

        CheckBox checkShowGrid;
        Button buttonBackground;

        public ThreeDSettings()
        {
            ShowGrid = RegMemory.GetBool("threeDShowGrid", true);
            BackgroundColor = RegMemory.GetColor("threeDBackground", Color.Black);

            checkShowGrid = new CheckBox { Text = "Show bed grid", Checked = ShowGrid, Location = new Point(10, 10), AutoSize = true };
            buttonBackground = new Button { Text = "Background colour", BackColor = BackgroundColor, Location = new Point(10, 35), AutoSize = true };
            checkShowGrid.CheckedChanged += (s, e) => { ShowGrid = checkShowGrid.Checked; RegMemory.SetBool("threeDShowGrid", ShowGrid); };
            buttonBackground.Click += buttonBackground_Click;
            Controls.Add(checkShowGrid);
            Controls.Add(buttonBackground);
        }

        void buttonBackground_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = BackgroundColor })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                BackgroundColor = dialog.Color;
                buttonBackground.BackColor = BackgroundColor;
                RegMemory.SetColor("threeDBackground", BackgroundColor);
            }
        }
    }
}
