/*
 * Loads a picture file into workingBitMap and sets the object's extent in mm from its pixel size
 * divided by DPmm. It draws the picture itself on the 2D GDI canvas, but only an outline rectangle
 * in the 3D GL view. Both draw methods do nothing until a load has set workingBitMap.
 */
using System;
using System.Drawing;
using System.IO;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// A picture (BMP, JPEG, PNG) placed on the bed: workingBitMap holds it, DPmm dots make one
    /// mm, and it is drawn at the object's offsets (its lower left corner).
    /// </summary>
    [Serializable]
    public class BitmapActionObject : ActionObject
    {
        public BitmapActionObject()
        {
            actionType = ActionType.BitMap;
        }

        public void loadFile(string filename)
        {
            LoadFile(filename, false);
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            // If the base load fails or the file is gone, the method returns false and leaves the
            // previous bitmap and extent as they were.
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            // A copy, so the file is not kept locked.
            using (Image img = Image.FromFile(filename))
                workingBitMap = new Bitmap(img);
            XMin = YMin = 0;
            // The extent is in unscaled mm with the origin at 0,0; for example, 600 pixels at 10
            // dots per mm gives 60 mm. scaleX and scaleY are applied only when drawing.
            XMax = workingBitMap.Width / DPmm;
            YMax = workingBitMap.Height / DPmm;
            if (RTBRawTextDisplay != null)
                RTBRawTextDisplay.Text = Path.GetFileName(filename) + ": " + workingBitMap.Width + " x " + workingBitMap.Height + " pixels, "
                    + XMax.ToString("0.##") + " x " + YMax.ToString("0.##") + " mm";
            return true;
        }

        public override void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            if (workingBitMap == null) return;
            float w = workingBitMap.Width / DPmm * scaleX, h = workingBitMap.Height / DPmm * scaleY;
            // The bed point passed in is the picture's top edge (yOffset + h), because DrawImage
            // places the picture from its top-left corner while the offsets mark its lower left.
            PointF s = BedToScreen(xOffset, yOffset + h, topleft, bedHeight, hRate, vRate);
            // The size in mm is turned into screen units with hRate and vRate, the same factors
            // used to position the picture.
            g.DrawImage(workingBitMap, s.X, s.Y, w * hRate, h * vRate);
            if (ISSELECTED)
                using (Pen pen = new Pen(SelectedColor))
                    g.DrawRectangle(pen, s.X, s.Y, w * hRate, h * vRate);
        }

        /// <summary>
        /// The outline is placed at the XOffset and YOffset arguments rather than at the object's
        /// own xOffset and yOffset, at height zOffset.
        /// </summary>
        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            if (workingBitMap == null) return;
            float w = workingBitMap.Width / DPmm * scaleX, h = workingBitMap.Height / DPmm * scaleY;
            Color c = ISSELECTED ? SelectedColor : COLOR;
            GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(XOffset, YOffset, zOffset);
            GL.Vertex3(XOffset + w, YOffset, zOffset);
            GL.Vertex3(XOffset + w, YOffset + h, zOffset);
            GL.Vertex3(XOffset, YOffset + h, zOffset);
            GL.End();
        }
    }
}
