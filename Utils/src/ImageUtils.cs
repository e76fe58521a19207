/*
 * Captures a tab page, a top-level window found by title, or a whole monitor, and resizes images,
 * using Win32 calls for window lookup, rendering and DPI. The Capture methods save a JPEG to a
 * path, optionally stamped with red text, and report success with a bool, while the MakeSnap
 * methods return the Bitmap itself. CaptureTabPage relies on GetFontScalesForAllMonitors to turn
 * the page's logical size into physical pixels on the monitor it sits on. A window-title lookup
 * that finds nothing shows a message box before returning false or null.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Utils
{
    public class ImageUtils
    {
        /// <summary>
        /// GetDeviceCaps index for logical pixels per inch along the screen width; 96 is the 100%
        /// baseline used in every scale division below.
        /// </summary>
        private const int LOGPIXELSX = 88;
        /// <summary>
        /// GetDpiForMonitor type requesting the effective DPI, which includes the user's scaling
        /// setting.
        /// </summary>
        private const int MDT_EFFECTIVE_DPI = 0;

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

        private delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdcMonitor, ref RECT lprcMonitor, IntPtr dwData);

        /// <summary>
        /// Mirrors the Win32 RECT layout, so the field order must stay Left, Top, Right, Bottom for
        /// marshaling to work.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        private static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern bool PrintWindow(IntPtr hWnd, IntPtr hdcBlt, int nFlags);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Stretches the whole source image to exactly width by height, without keeping the aspect
        /// ratio; the caller owns and must dispose the returned Bitmap.
        /// </summary>
        public static Image ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Keeps the source's DPI metadata so the resized image reports the same physical
            // resolution.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy overwrites destination pixels, alpha included, instead of blending
                // them over the empty bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // Mirrored tiling gives the bicubic filter real edge pixels to sample beyond
                    // the border, avoiding a faint transparent halo along the edges.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        /// <summary>
        /// Returns one scale per entry in Screen.AllScreens, filled in the order
        /// EnumDisplayMonitors reports monitors; a scale is DPI over 96, so 144 DPI gives 1.5, and
        /// entries for monitors not reached stay 0.
        /// </summary>
        public static float[] GetFontScalesForAllMonitors( )
        {
            var dpiScales = new float[Screen.AllScreens.Length];
            var monitorNames = new string[Screen.AllScreens.Length];
            int monitorIndex = 0;

            EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, delegate(IntPtr hMonitor, IntPtr hdcMonitor, ref RECT lprcMonitor,
                    IntPtr dwData)
                {
                    // Skips any monitor reported beyond the count Screen.AllScreens gave when the
                    // array was sized.
                    if (monitorIndex < dpiScales.Length)
                    {
                        uint dpiX, dpiY;

                        int result = GetDpiForMonitor(hMonitor, MDT_EFFECTIVE_DPI, out dpiX, out dpiY);
                        // Zero is S_OK; on any other result the scale falls back to the device
                        // context's pixels-per-inch reading.
                        if (result == 0)
                        {
                            dpiScales[monitorIndex] = (float)dpiX / 96;
                        }
                        else
                        {
                            using (var g = Graphics.FromHdc(hdcMonitor))
                            {
                                IntPtr desktop = g.GetHdc();
                                int LogicalScreenHeight = GetDeviceCaps(desktop, LOGPIXELSX);

                                g.ReleaseHdc(desktop);
                                dpiScales[monitorIndex] = LogicalScreenHeight / (float)96;
                            }
                        }

                        monitorNames[monitorIndex] = Screen.AllScreens[monitorIndex].DeviceName;
                        monitorIndex++;
                    }

                    // Returning true tells EnumDisplayMonitors to go on to the next monitor.
                    return true;
                },
                IntPtr.Zero);

            return dpiScales;
        }


        /// <summary>
        /// Saves the tab page as a JPEG at physical-pixel size, selecting it for the capture; any
        /// exception, including a page whose parent is not a TabControl, makes it return false.
        /// </summary>
        public static bool CaptureTabPage( TabPage tabPage, string filePath, string writeStringOnImage = "" )
        {

            try
            {
                var tabControl = tabPage.Parent as TabControl;
                var prevSelectedTab = tabControl.SelectedTab;
                Rectangle tabPageBounds;
                Rectangle screenBounds;

                // The page must be selected and repainted so its pixels are actually on screen
                // before CopyFromScreen reads them.
                tabControl.SelectedTab = tabPage;
                tabControl.Refresh();
                tabPageBounds = tabPage.ClientRectangle;
                Point pointToScreen = tabPage.PointToScreen(Point.Empty);

                float[] dpiScales = GetFontScalesForAllMonitors( );

                int targetMonitorIndex = 0;
                int idx = 0;

                // find dpi of actual screen.
                foreach (var screen in Screen.AllScreens)
                {
                    // X+1 moves the test point just inside the page; when several working areas
                    // match, the last one wins, and no match keeps monitor 0.
                    if (screen.WorkingArea.Contains(pointToScreen.X + 1, pointToScreen.Y))
                        targetMonitorIndex = idx;
                    idx++;
                }

                float dpiScale = dpiScales[targetMonitorIndex];

                // Logical client size times the monitor scale, e.g. 800x600 at 1.25 becomes
                // 1000x750.
                using (var bitmap = new Bitmap((int)( tabPageBounds.Width * dpiScale ), (int)( tabPageBounds.Height * dpiScale )))
                {
                    // DrawToBitmap fills the bitmap first, then CopyFromScreen overwrites the same
                    // area with what the screen shows, so the screen copy is what gets saved.
                    using (var imageGraphics = Graphics.FromImage(bitmap))
                    {
                        // copy bitmap from offscreen buffer
                        tabPage.DrawToBitmap(bitmap, new Rectangle(0, 0, (int)( tabPage.Width * dpiScale ), (int)( tabPage.Height * dpiScale )));
                        // copy bitmap from screen
                        imageGraphics.CopyFromScreen(
                            pointToScreen.X,
                            pointToScreen.Y,
                            0, //destination x
                            0, //destination y
                            new System.Drawing.Size((int)( tabPageBounds.Size.Width * dpiScale ), (int)( tabPageBounds.Size.Height * dpiScale ))); // size to draw

                        // The label starts 500 pixels left of the right edge and 10 down; on an
                        // image narrower than 500 it starts past the left side.
                        if( writeStringOnImage.Length > 0 )
                            imageGraphics.DrawString(writeStringOnImage, tabPage.Font, Brushes.Red, tabPageBounds.Width * dpiScale - 500, 10);

                    }

                    bitmap.Save(filePath, ImageFormat.Jpeg);
                }

                // Reselects the tab that was active before; this is reached only when capture and
                // save both succeed.
                tabControl.SelectedTab = prevSelectedTab;

            }
            catch (Exception e)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Captures the top-level window whose title equals windowTitle, of any window class, and
        /// saves it as a JPEG the size of its outer rectangle.
        /// </summary>
        public static bool CaptureWindow(string windowTitle, string filePath, string writeStringOnImage = "" )
        {

            var handle = FindWindow(null, windowTitle);
            if (handle == IntPtr.Zero)
            {
                MessageBox.Show("Application does not run.");
                return false;
            }

            RECT rct;
            // GetWindowRect gives screen coordinates, so width is Right minus Left, e.g. 100 to
            // 900 gives 800.
            GetWindowRect(handle, out rct);
            int width = rct.Right - rct.Left;
            int height = rct.Bottom - rct.Top;

            using (var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            using (var font = new Font("Arial", 16))
            {

                using ( var gfxBmp = Graphics.FromImage(bmp) )
                {
                    var hdcBitmap = gfxBmp.GetHdc();

                    // PrintWindow asks the window to paint itself into the bitmap's device
                    // context, so windows overlapping it do not appear in the result.
                    PrintWindow(handle, hdcBitmap, 0);

                    // The HDC must be released before DrawString, because the Graphics object
                    // cannot draw while its HDC is held.
                    gfxBmp.ReleaseHdc(hdcBitmap);

                    if( writeStringOnImage.Length > 0 )
                        gfxBmp.DrawString(writeStringOnImage, font, Brushes.Red, 10, 10);
                }


                bmp.Save(filePath, ImageFormat.Jpeg);
            }

            return true;

        }


        /// <summary>
        /// Divides the screen device context's pixels per inch by 96, e.g. 120 gives 1.25; returns
        /// 1 when no device context is obtained.
        /// </summary>
        private static float GetDpiScalingFactor()
        {
            IntPtr desktop = GetDC(IntPtr.Zero);
            if( desktop == IntPtr.Zero ) return 1;
            int LogicalScreenHeight = GetDeviceCaps(desktop, LOGPIXELSX);

            float ScreenScalingFactor = (float)LogicalScreenHeight / (float)96;
            return ScreenScalingFactor;
        }


        /// <summary>
        /// Copies the full bounds of one monitor, indexed as in Screen.AllScreens, into a JPEG;
        /// returns false for an index at or past the screen count.
        /// </summary>
        public static bool CaptureScreen( int screenIndex, string filePath, string writeStringOnImage = "" )
        {

            if (Screen.AllScreens.Length <= screenIndex)
                return false;

            // get screen information
            var screen = Screen.AllScreens[screenIndex];

            using (var bmp = new Bitmap(screen.Bounds.Width, screen.Bounds.Height, PixelFormat.Format32bppArgb))
            using (var font = new Font("Arial", 16))
            {
                using (var gfxBmp = Graphics.FromImage(bmp))
                {
                    // Bounds are in virtual-screen coordinates, so a monitor left of the primary
                    // has a negative X and is still copied from the right place.
                    gfxBmp.CopyFromScreen(screen.Bounds.X, screen.Bounds.Y, 0, 0, screen.Bounds.Size);

                    if (writeStringOnImage.Length > 0)
                        gfxBmp.DrawString(writeStringOnImage, font, Brushes.Red, 10, 10);
                }

                bmp.Save(filePath, ImageFormat.Jpeg);
            }

            return true;
        }


        /// <summary>
        /// Same capture as CaptureWindow with no label or file; returns null when no window
        /// matches, and the caller owns and must dispose the Bitmap.
        /// </summary>
        public static Bitmap MakeSnapshotWindow( string windowTitle )
        {

            var handle = FindWindow(null, windowTitle);
            if (handle == IntPtr.Zero)
            {
                MessageBox.Show("Application does not run.");
                return null;
            }

            RECT rct;
            GetWindowRect(handle, out rct);
            int width = rct.Right - rct.Left;
            int height = rct.Bottom - rct.Top;

            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var font = new Font("Arial", 16);


            using (var gfxBmp = Graphics.FromImage(bmp))
            {
                var hdcBitmap = gfxBmp.GetHdc();

                PrintWindow(handle, hdcBitmap, 0);

                gfxBmp.ReleaseHdc(hdcBitmap);
            }

            return bmp;

        }


        /// <summary>
        /// Same capture as CaptureScreen, returning the Bitmap for the caller to dispose, or null
        /// for an index at or past the screen count.
        /// </summary>
        public static Bitmap MakeSnapShotScreen( int screenIndex )
        {

            if (Screen.AllScreens.Length <= screenIndex)
                return null;

            // get screen information
            var screen = Screen.AllScreens[screenIndex];

            var bmp = new Bitmap(screen.Bounds.Width, screen.Bounds.Height, PixelFormat.Format32bppArgb);
            var font = new Font("Arial", 16);

            using (var gfxBmp = Graphics.FromImage(bmp))
            {
                gfxBmp.CopyFromScreen(screen.Bounds.X, screen.Bounds.Y, 0, 0, screen.Bounds.Size);
            }

            return bmp;
        }

    }
}
