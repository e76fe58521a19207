/*
 * Shows one image from a folder of bitmap layers on the 2D bed view. LoadFile reads a Properties
 * file of key=value lines for layer count, resolution and image size, then lists the folder's .bmp
 * files in sorted order. When the object is selected, Add2DVectorsToGDI draws the layer given by
 * displayinfo.SingleLayerIndex. It calls changeImage only when that index differs from the cached
 * currentImageIndex. Setting currentImageIndex to 100000 after a load or clone makes the next draw
 * fetch a bitmap for any other layer index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace Repetrel
    {
    [Serializable]
    public class ImageFolderActionObject : ActionObject
        {
        /// <summary>
        /// Full paths of the folder's .bmp files in sorted order; a position in this list is a
        /// layer index.
        /// </summary>
        List<string> fileList = new List<string>();
        public int LayerCount = 0;
        /// <summary>
        /// Read from the Properties file; ImageSize is divided by 1000 / resolution to give
        /// ActualImageSize.
        /// </summary>
        public float resolution = 1.0f;
        float prevAngle = 0;
        float prevScaleX = 1;
        float prevScaleY = 1;
        float dx = 0;
        float dy = 0;
        float dpmm = 0f;
        /// <summary>
        /// Layer whose bitmap workingBitMap currently holds; compared against the requested layer
        /// on each draw.
        /// </summary>
        int currentImageIndex = 0;
        float pitch = 50;
        SizeF ImageSize = new SizeF();
        SizeF ActualImageSize = new SizeF();

        public ImageFolderActionObject()
            {
            actionType = ActionType.ImageFolder;
            }

        public override ActionObject Clone()
            {
            ImageFolderActionObject newObj = new ImageFolderActionObject();
            Type typeOfAO = this.GetType();
            // Private fields are outside the property loop, so they are copied by hand below.
            // fileList gets its own copy, so loading one object leaves the other's list unchanged.
            foreach (PropertyInfo prop in typeOfAO.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                // access to property
                var pname = prop.Name;//get the property name
                var pvalue = (this.GetType().GetProperty(pname)).GetValue(this, null);

                PropertyInfo xzy = newObj.GetType().GetProperty(pname);
                if (xzy != null)
                    {
                    if (xzy.CanWrite == true)
                        newObj.GetType().GetProperty(pname).SetValue(newObj, pvalue);
                    }
                }

            newObj.fileList = new List<string>(fileList);
            newObj.LayerCount = LayerCount;
            newObj.resolution = resolution;
            newObj.ImageSize = ImageSize;
            newObj.ActualImageSize = ActualImageSize;
            // The clone starts with no cached layer, so its first draw loads its own bitmap.
            newObj.currentImageIndex = 100000;
            newObj.actionType = actionType;
            return newObj;
            }

        public override bool LoadFile(string filename, bool IsReload = false)
            {
            // IsReload is not passed on, so the base always sees a first load.
            base.LoadFile(filename, false);
            if (!Directory.Exists(filename))
                return false;

            // The folder must contain a file named Properties; without it the load fails before
            // any images are listed.
            string propfile = filename + "\\Properties";
            if (!File.Exists(propfile))
                {
                return false;
                }

            string[] lines = File.ReadAllLines(propfile);
            float F = 0;
            foreach (string L in lines)
                {
                // Lines without exactly one '=' are skipped, as are unknown keys; e.g.
                // "resolution=50" sets resolution to 50.
                string[] KV = L.Split('=');
                if (KV.Length == 2)
                    {
                    switch (KV[0])
                        {
                        case "layers":
                            int.TryParse(KV[1], out LayerCount);
                            break;
                        case "resolution":
                            // A failed parse sets F to 0, so the field becomes 0 instead of
                            // keeping its old value; LayerCount behaves the same.
                            float.TryParse(KV[1], out F);
                            resolution = F;
                            break;
                        case "ImageWidth":
                            float.TryParse(KV[1], out F);
                            ImageSize.Width = F;
                            break;
                        case "ImageHeight":
                            float.TryParse(KV[1], out F);
                            ImageSize.Height = F;
                            break;
                        }
                    }
                }

            // If no .bmp file is found the load returns false, and fileList keeps its earlier
            // entries.
            string[] fileArray = Directory.GetFiles(filename, "*.bmp");
            if (fileArray?.Length == 0)
                {
                return false;
                }

            // Whole paths are compared as strings, not as numbers, so layer10.bmp sorts before
            // layer2.bmp; zero-padded names keep numeric order.
            Array.Sort(fileArray, (x, y) => x.CompareTo(y));

            fileList.Clear();
            fileList.AddRange(fileArray);

            currentImageIndex = 100000;

            return true;
            }

        /// <summary>
        /// Returns a new bitmap of the given size, owned by the caller, with the source's DPI.
        /// TileFlipXY mirrors pixels past the edges, so bicubic sampling does not blend a border
        /// into the image's rim.
        /// </summary>
        public static Bitmap ResizeImage(Bitmap image, int width, int height)
            {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
                {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                    {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                    }
                }

            return destImage;
            }

        public bool changeImage(int index)
            {
            // The old bitmap is disposed before any check, so a failed change leaves no usable
            // image; Add2DVectorsToGDI then sets the field to null.
            if (workingBitMap != null)
                workingBitMap.Dispose();

            // An index at or past the end fails here; a negative index makes the list indexer
            // throw, and Add2DVectorsToGDI catches that.
            if (fileList.Count <= index)// the layer is invalid
                {
                return false;
                }

            string path = fileList[index];
            if (!File.Exists(path))
                {
                return false;
                }

            string ext = Path.GetExtension(path).ToUpper();
            switch (ext)
                {
                case @".BMP":
                case @".GIF":
                case @".PNG":
                case @".JPG":
                    workingBitMap = (Bitmap)System.Drawing.Image.FromFile(path);
                    break;
                default: break;
                }

            // Example: ImageWidth 2000 with resolution 50 gives 2000 / (1000 / 50) = 100. This
            // runs even when no bitmap was loaded.
            ActualImageSize.Width = ImageSize.Width / (1000 / resolution);
            ActualImageSize.Height = ImageSize.Height / (1000 / resolution);

            if (workingBitMap == null)
                return false;

            return true;
            }

        public override void Add2DVectorsToGDI(System.Drawing.Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
            {
            float dpmm = DPmm;//local dpmm

            if (!ISSELECTED)
                return;

            float pixelsPerInch = 1000 / resolution;

            // The bitmap is reloaded only when the shown layer changes. currentImageIndex is
            // updated even after a failure, so a missing layer is not retried on every redraw.
            if (currentImageIndex != displayinfo.SingleLayerIndex)
                {
                try
                    {
                    if (changeImage(displayinfo.SingleLayerIndex) == false)
                        {
                        workingBitMap = null;
                        }
                    }
                catch (Exception)
                    {
                    workingBitMap = null;
                    }

                currentImageIndex = displayinfo.SingleLayerIndex;
                }

            if (workingBitMap == null) return;

            RectangleF imgRect = new RectangleF();
            imgRect.Width = ActualImageSize.Width * scaleX * hRate;
            imgRect.Height = ActualImageSize.Height * scaleY * vRate;
            imgRect.X = (xOffset * hRate) + topleft.X;
            // Bed Y grows upward and screen Y downward, so the rect's top sits one image height
            // above the flipped offset. With bedHeight 200, yOffset 10, vRate 2 and height 40, Y =
            // 190 * 2 - 40 = 340 plus topleft.Y, putting the bottom edge at 380.
            imgRect.Y = ((bedHeight - yOffset) * vRate) - imgRect.Height + topleft.Y;

            g.DrawImage(workingBitMap, imgRect);
            }
        }
    }
