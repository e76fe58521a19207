using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace Repetrel.Panel
{
    /// <summary>Polar printing: previews the round bed (disc, axis A) and the arm (axis B) at the angles set here.</summary>
    public class PanelPolarPrintSimulate : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NUDDiscAngle = PanelLayout.Nud(-360, 360, 0, 1);
        public NumericUpDown NUDArmAngle = PanelLayout.Nud(-360, 360, 0, 1);
        public CheckBox cbPreview = new CheckBox { Text = "Preview" };

        public PanelPolarPrintSimulate()
        {
            PanelLayout.Row(this, "Disc angle A", NUDDiscAngle).ValueChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.Row(this, "Arm angle B", NUDArmAngle).ValueChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.Row(this, "", cbPreview).CheckedChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.NameFields(this);
        }

        public bool IsPreview => cbPreview.Checked;

        /// <summary>Draws the bed circle with a mark at the disc angle, and the arm from its pivot (the arm offset) at the arm angle.</summary>
        public void Draw3D()
        {
            if (projectComposer == null) return;
            Utils.PrintSettingsInformation ps = projectComposer.PrintSettingsInfo;
            double r = ps.BedDiameter / 2, a = (double)NUDDiscAngle.Value * Math.PI / 180, b = (double)NUDArmAngle.Value * Math.PI / 180;
            GL.Color3(0.5f, 0.5f, 1f);
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < 72; i++) GL.Vertex3(r + r * Math.Cos(i * Math.PI / 36), r + r * Math.Sin(i * Math.PI / 36), 0.0);
            GL.End();
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(r, r, 0.0); GL.Vertex3(r + r * Math.Cos(a), r + r * Math.Sin(a), 0.0);
            double px = r + ps.PolarArmOffsetX, py = r + ps.PolarArmOffsetY, len = Math.Sqrt(ps.PolarArmOffsetX * ps.PolarArmOffsetX + ps.PolarArmOffsetY * ps.PolarArmOffsetY);
            GL.Color3(1f, 0.5f, 0f);
            GL.Vertex3(px, py, 0.0); GL.Vertex3(px - len * Math.Cos(b), py - len * Math.Sin(b), 0.0);
            GL.End();
        }
    }
}
