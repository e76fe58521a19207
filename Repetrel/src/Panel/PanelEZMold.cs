using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace Repetrel.Panel
{
    /// <summary>EZ mold: a box mould around the selected object, with a wall thickness; previewed as a wire box in the 3D view.</summary>
    public class PanelEZMold : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NUDWallThickness = PanelLayout.Nud(0, 100, 5, 2);
        public CheckBox cbPreview = new CheckBox { Text = "Preview" };

        public PanelEZMold()
        {
            PanelLayout.Row(this, "Wall (mm)", NUDWallThickness).ValueChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.Row(this, "", cbPreview).CheckedChanged += (s, e) => projectComposer?.RequestReDraw3D();
            PanelLayout.NameFields(this);
        }

        /// <summary>Draws the mould box (the selected object's box grown by the wall) when the preview is on.</summary>
        public void Draw3D()
        {
            ActionObject ao = projectComposer?.GetSelectedActionObject();
            if (!cbPreview.Checked || ao == null) return;
            Rect3D r = ao.GetRect(true);
            float w = (float)NUDWallThickness.Value;
            float x0 = r.MinX - w, y0 = r.MinY - w, z0 = r.MinZ, x1 = r.MaxX + w, y1 = r.MaxY + w, z1 = r.MaxZ + w;
            GL.Color3(0.8f, 0.8f, 0.2f);
            GL.Begin(PrimitiveType.Lines);
            float[][] c = { new[] { x0, y0 }, new[] { x1, y0 }, new[] { x1, y1 }, new[] { x0, y1 } };
            for (int i = 0; i < 4; i++)
            {
                float[] p = c[i], q = c[(i + 1) % 4];
                GL.Vertex3(p[0], p[1], z0); GL.Vertex3(q[0], q[1], z0);
                GL.Vertex3(p[0], p[1], z1); GL.Vertex3(q[0], q[1], z1);
                GL.Vertex3(p[0], p[1], z0); GL.Vertex3(p[0], p[1], z1);
            }
            GL.End();
        }
    }
}
