/*
 * Draws an Archimedean spiral scan path in the 3D view from the panel's centre, radius, pitch and
 * Z values; no G-code is made here. Draw3D does not read cbPreview itself, and IsPreview exposes
 * that checkbox so the caller can decide whether to draw.
 */
using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace Repetrel.Panel
{
    /// <summary>NC helper: an arc-spiral scan path (centre, outer radius, pitch per turn, Z), previewed in the 3D view.</summary>
    public class PanelNcHelperArcSpiral : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NUDCenterX = PanelLayout.Nud(-1000, 1000, 0, 2);
        public NumericUpDown NUDCenterY = PanelLayout.Nud(-1000, 1000, 0, 2);
        public NumericUpDown NUDRadius = PanelLayout.Nud(0, 1000, 20, 2);
        public NumericUpDown NUDPitch = PanelLayout.Nud(0.01m, 100, 2, 2);
        public NumericUpDown NUDZ = PanelLayout.Nud(-1000, 1000, 0, 2);
        public CheckBox cbPreview = new CheckBox { Text = "Preview" };

        public PanelNcHelperArcSpiral()
        {
            PanelLayout.Row(this, "Centre X", NUDCenterX);
            PanelLayout.Row(this, "Centre Y", NUDCenterY);
            PanelLayout.Row(this, "Radius", NUDRadius);
            PanelLayout.Row(this, "Pitch per turn", NUDPitch);
            PanelLayout.Row(this, "Z", NUDZ);
            PanelLayout.Row(this, "", cbPreview).CheckedChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.NameFields(this);
        }

        public bool IsPreview => cbPreview.Checked;

        /// <summary>Draws the spiral from the centre out to the radius.</summary>
        public void Draw3D()
        {
            double cx = (double)NUDCenterX.Value, cy = (double)NUDCenterY.Value, r = (double)NUDRadius.Value, pitch = (double)NUDPitch.Value;
            GL.Color3(0f, 1f, 1f);
            GL.Begin(PrimitiveType.LineStrip);
            // Steps of 5° give 72 vertices per turn, and the distance grows by one pitch each full
            // turn until it would pass r; r 20 with pitch 2 gives 10 turns. Pitch's minimum of
            // 0.01 keeps the loop finite, and radius 0 draws only the centre point.
            for (double a = 0; a * pitch / (2 * Math.PI) <= r; a += Math.PI / 36)
            {
                double d = a * pitch / (2 * Math.PI);
                GL.Vertex3(cx + d * Math.Cos(a), cy + d * Math.Sin(a), (double)NUDZ.Value);
            }
            GL.End();
        }
    }
}
