// Stand-in for OpenTK's Windows Forms GL window control (OpenTK.GLControl, package OpenTK.GLControl), which no
// registry serves. A renderer stand-in: a plain control that creates no OpenGL context. MakeCurrent and
// SwapBuffers do nothing and Context is null, so the views skip their GL drawing; the control's
// Load/Paint/Resize events are raised as for any control.
using System;
using System.Windows.Forms;
using OpenTK.Graphics;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        public GLControl()
        {
        }

        public GLControl(GraphicsMode mode)
        {
            GraphicsMode = mode;
        }

        /// <summary>The pixel format asked for (null when none was given).</summary>
        public GraphicsMode GraphicsMode { get; }

        /// <summary>The GL context of the control: always null, none exists here.</summary>
        public IGraphicsContext Context
        {
            get { return null; }
        }

        /// <summary>Whether buffer swaps wait for the vertical retrace (kept, no effect without a context).</summary>
        public bool VSync { get; set; }

        /// <summary>Makes the control's context current on this thread; there is none, so nothing happens.</summary>
        public void MakeCurrent()
        {
        }

        /// <summary>Shows the drawn back buffer; nothing is drawn with GL here, so nothing happens.</summary>
        public void SwapBuffers()
        {
        }
    }
}
