using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel.view
{
    /// <summary>
    /// The 3D view of the main window: an OpenGL window showing the print bed and the models of
    /// the view handed to it, turned with the left mouse button, moved with the right one and
    /// zoomed with the wheel. Its menu merges the PLY objects (MergePlyObjects, set by the main
    /// window to the composer's). Where the GL window has no context (the GL control stand-in)
    /// the GL drawing is skipped.
    /// </summary>
    public class ThreeDControl : UserControl
    {
        public delegate void simpleDelegate();
        public simpleDelegate MergePlyObjects;

        public bool SHowPrintBed = true;
        public float bedWidth = 200, bedDepth = 200;
        public ThreeDView view;

        /// <summary>The point of the bed the camera looks at, its turn (degrees) and distance.</summary>
        public float centerX = 100, centerY = 100, rotX = -60, rotZ = 20, distance = 400;

        private GLControl gl;
        private Point lastMouse;

        public ThreeDControl()
        {
            gl = new GLControl();
            gl.Dock = DockStyle.Fill;
            gl.Paint += gl_Paint;
            gl.Resize += (s, e) => gl.Invalidate();
            gl.MouseDown += (s, e) => lastMouse = e.Location;
            gl.MouseMove += gl_MouseMove;
            gl.MouseWheel += (s, e) => { distance = Math.Max(10, distance * (e.Delta > 0 ? 0.9f : 1.1f)); UpdateChanges(); };
            gl.KeyDown += (s, e) => OnKeyDown(e);
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Merge PLY objects", null, (s, e) => { if (MergePlyObjects != null) MergePlyObjects(); });
            gl.ContextMenuStrip = menu;
            Controls.Add(gl);
        }

        /// <summary>Shows the models of view from now on.</summary>
        public void SetView(ThreeDView view)
        {
            this.view = view;
            UpdateChanges();
        }

        /// <summary>Moves the camera to look at the bed point (x, y).</summary>
        public void PanViewerToXYLocation(float x, float y)
        {
            centerX = x;
            centerY = y;
            UpdateChanges();
        }

        /// <summary>Redraws the view (after its models or settings changed).</summary>
        public void UpdateChanges()
        {
            gl.Invalidate();
        }

        void gl_MouseMove(object sender, MouseEventArgs e)
        {
            int dx = e.X - lastMouse.X, dy = e.Y - lastMouse.Y;
            lastMouse = e.Location;
            if (e.Button == MouseButtons.Left)
            {
                rotZ += dx * 0.5f;
                rotX = Math.Max(-180, Math.Min(0, rotX + dy * 0.5f));
            }
            else if (e.Button == MouseButtons.Right)
            {
                float scale = distance / Math.Max(1, gl.Height);
                double a = rotZ * Math.PI / 180;
                centerX -= (float)(dx * Math.Cos(a) + dy * Math.Sin(a)) * scale;
                centerY += (float)(dy * Math.Cos(a) - dx * Math.Sin(a)) * scale;
            }
            else return;
            UpdateChanges();
        }

        void gl_Paint(object sender, PaintEventArgs e)
        {
            if (gl.Context == null) return;
            gl.MakeCurrent();
            GL.Viewport(0, 0, gl.Width, gl.Height);
            Color back = ThreeDSettings.BackgroundColor;
            GL.ClearColor(back.R / 255f, back.G / 255f, back.B / 255f, 1f);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            GL.Enable(EnableCap.DepthTest);

            Matrix4 projection = Matrix4.CreatePerspectiveFieldOfView((float)(Math.PI / 4), Math.Max(1, gl.Width) / (float)Math.Max(1, gl.Height), 1f, 10000f);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref projection);
            Matrix4 modelView = Matrix4.CreateTranslation(-centerX, -centerY, 0)
                * Matrix4.CreateRotationZ(rotZ * (float)Math.PI / 180)
                * Matrix4.CreateRotationX(rotX * (float)Math.PI / 180)
                * Matrix4.CreateTranslation(0, 0, -distance);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref modelView);

            if (SHowPrintBed && ThreeDSettings.ShowGrid)
            {
                GL.Color3(0.4f, 0.4f, 0.4f);
                GL.Begin(PrimitiveType.Lines);
                for (float x = 0; x <= bedWidth; x += 10) { GL.Vertex3(x, 0, 0); GL.Vertex3(x, bedDepth, 0); }
                for (float y = 0; y <= bedDepth; y += 10) { GL.Vertex3(0, y, 0); GL.Vertex3(bedWidth, y, 0); }
                GL.End();
            }
            if (view != null)
            {
                foreach (Model model in view.models) model.Paint();
            }
            gl.SwapBuffers();
        }
    }
}
