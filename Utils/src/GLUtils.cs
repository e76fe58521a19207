using System.Drawing;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Utils
{
    public static class GLUtils
    {
        /// <summary>
        /// Sets the current GL colour and the front/back material to c. With emissive set the
        /// colour is also emitted, so lines and points show it whatever the lights are.
        /// </summary>
        public static void SetGLMaterialColor(Color c, bool emissive)
        {
            Color4 col = new Color4(c.R, c.G, c.B, c.A);
            GL.Color4(col);
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.AmbientAndDiffuse, col);
            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Emission, emissive ? col : new Color4(0, 0, 0, 255));
        }
    }
}
