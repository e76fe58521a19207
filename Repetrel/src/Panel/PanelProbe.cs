/*
 * Holds the settings of a probe scan and previews its grid of XY points in the 3D view. Only the
 * start, stop and step values for X and Y affect the preview. Step Z, dwell, reads per point,
 * pattern and mode are not used in this panel, so both patterns preview the same points.
 */
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace Repetrel.Panel
{
    /// <summary>A probe scan: a grid of XY points from start to stop in steps, with dwell and reads per point; the preview draws the points.</summary>
    public class PanelProbe : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NUDProbeScanStartX = PanelLayout.Nud(-1000, 1000, 0, 2);
        public NumericUpDown NUDProbeScanStartY = PanelLayout.Nud(-1000, 1000, 0, 2);
        public NumericUpDown NUDProbeScanStopX = PanelLayout.Nud(-1000, 1000, 100, 2);
        public NumericUpDown NUDProbeScanStopY = PanelLayout.Nud(-1000, 1000, 100, 2);
        public NumericUpDown NUDProbeIncrementX = PanelLayout.Nud(0, 1000, 10, 2);
        public NumericUpDown NUDProbeIncrementY = PanelLayout.Nud(0, 1000, 10, 2);
        public NumericUpDown NUDProbeIncrementZ = PanelLayout.Nud(0, 1000, 1, 2);
        public NumericUpDown NUDProbeDwellTime = PanelLayout.Nud(0, 100000, 100);
        public NumericUpDown NUDReadsPerXYLocation = PanelLayout.Nud(1, 1000, 1);
        public ComboBox cmbPatternType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cmbProbeMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox cbProbePreview = new CheckBox { Text = "Preview" };

        public PanelProbe()
        {
            cmbPatternType.Items.AddRange(new object[] { "Raster", "Zigzag" });
            cmbPatternType.SelectedIndex = 0;
            cmbProbeMode.Items.AddRange(new object[] { "Touch", "Distance" });
            cmbProbeMode.SelectedIndex = 0;
            PanelLayout.Row(this, "Start X", NUDProbeScanStartX);
            PanelLayout.Row(this, "Start Y", NUDProbeScanStartY);
            PanelLayout.Row(this, "Stop X", NUDProbeScanStopX);
            PanelLayout.Row(this, "Stop Y", NUDProbeScanStopY);
            PanelLayout.Row(this, "Step X", NUDProbeIncrementX);
            PanelLayout.Row(this, "Step Y", NUDProbeIncrementY);
            PanelLayout.Row(this, "Step Z", NUDProbeIncrementZ);
            PanelLayout.Row(this, "Dwell (ms)", NUDProbeDwellTime);
            PanelLayout.Row(this, "Reads per point", NUDReadsPerXYLocation);
            PanelLayout.Row(this, "Pattern", cmbPatternType);
            PanelLayout.Row(this, "Mode", cmbProbeMode);
            PanelLayout.Row(this, "", cbProbePreview).CheckedChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.NameFields(this);
        }

        /// <summary>Draws the scan points when the preview is on.</summary>
        public void Draw3D()
        {
            float dx = (float)NUDProbeIncrementX.Value, dy = (float)NUDProbeIncrementY.Value;
            // A step of zero, which the fields allow, would never advance the loops, so nothing is
            // drawn then.
            if (!cbProbePreview.Checked || dx <= 0 || dy <= 0) return;
            // Points are 4 pixels wide, yellow, and drawn at Z 0.
            GL.PointSize(4);
            GL.Color3(1f, 1f, 0f);
            GL.Begin(PrimitiveType.Points);
            // Stop is included only when whole steps reach it: 0 to 100 by 10 gives 11 × 11 = 121
            // points, but 0 to 100 by 30 gives X at 0, 30, 60 and 90. A start above stop draws
            // nothing.
            for (float x = (float)NUDProbeScanStartX.Value; x <= (float)NUDProbeScanStopX.Value; x += dx)
                for (float y = (float)NUDProbeScanStartY.Value; y <= (float)NUDProbeScanStopY.Value; y += dy)
                    GL.Vertex3(x, y, 0f);
            GL.End();
        }
    }
}
