using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utils;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>
    /// The Utils tests that open windows and menus run alone, one at a time.
    /// </summary>
    [CollectionDefinition("Utils windows", DisableParallelization = true)]
    public class UtilsWindowsCollection { }

    /// <summary>
    /// ImageUtils under Xvfb: resizing and screen, window and tab captures.
    /// </summary>
    [Collection("Utils windows")]
    public class UtilsImageTests
    {
        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// The test runner runs a shadow copy of Utils.dll, away from the Windows API stand-in
        /// libWin32Display.so built next to it; loading that once by its path lets Mono find it
        /// by name.
        /// </summary>
        static UtilsImageTests()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return;
            string dir = Path.GetDirectoryName(new Uri(typeof(UtilsImageTests).Assembly.CodeBase).LocalPath);
            dlopen(Path.Combine(dir, "libWin32Display.so"), 2);
        }

        static string NewTempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "utils-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void ResizedImageHasTheNewSize()
        {
            using (var source = new Bitmap(40, 20))
            {
                // Mono gives a new bitmap no resolution (Windows gives the screen's).
                source.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(source)) g.Clear(Color.Red);
                var small = (Bitmap)ImageUtils.ResizeImage(source, 10, 5);
                Assert.Equal(new Size(10, 5), small.Size);
                Assert.Equal(Color.Red.ToArgb(), small.GetPixel(5, 2).ToArgb());
            }
        }

        [Fact]
        public void ScreenIsCapturedToJpeg()
        {
            string file = NewTempFile("screen.jpg");
            Assert.True(ImageUtils.CaptureScreen(0, file, "stamp"));
            using (var image = Image.FromFile(file))
                Assert.Equal(Screen.AllScreens[0].Bounds.Size, image.Size);
            Assert.False(ImageUtils.CaptureScreen(Screen.AllScreens.Length, NewTempFile("none.jpg")));
        }

        [Fact]
        public void TabPageIsCapturedAndTheSelectedTabKept()
        {
            string file = NewTempFile("tab.jpg");
            using (var form = new Form())
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                var first = new TabPage("first");
                var second = new TabPage("second") { BackColor = Color.Blue };
                tabs.TabPages.Add(first);
                tabs.TabPages.Add(second);
                form.Controls.Add(tabs);
                form.Show();
                Application.DoEvents();

                Assert.True(ImageUtils.CaptureTabPage(second, file));
                Assert.Same(first, tabs.SelectedTab);
                using (var image = Image.FromFile(file))
                    Assert.Equal(second.ClientRectangle.Size, image.Size);
            }
        }
    
        [Fact]
        public void WindowIsCapturedByItsTitle()
        {
            string file = NewTempFile("window.jpg");
            using (var form = new Form { Text = "Utils capture test " + Guid.NewGuid().ToString("N"), BackColor = Color.Lime })
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(10, 10, 200, 150);
                form.Show();
                for (int i = 0; i < 10; i++) Application.DoEvents();

                Assert.True(ImageUtils.CaptureWindow(form.Text, file, "stamp"));
                using (var image = new Bitmap(file))
                {
                    // Xvfb has no window manager, so the window has no frame: its client area.
                    Assert.Equal(form.ClientSize, image.Size);
                    Color middle = image.GetPixel(image.Width / 2, image.Height / 2);
                    Assert.True(middle.G > 200 && middle.R < 60 && middle.B < 60, middle.ToString());
                }
            }
        }
    }
}
