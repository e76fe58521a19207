/*
 * Drives the shell thumbnail handlers the same way the shell host does. Each test writes a file
 * into a per-instance temp folder, opens it as a stream, passes the stream to Initialize and then
 * asks GetThumbnail for 96 pixels. G-code files, and properties files without a usable picture,
 * get the bundled 256 by 256 icon. A properties file with a base64 PNG in PrintedScreenBitmap gets
 * that image back at its own size. The STL test reaches the private extractVector method through
 * reflection, so it can check number parsing without a 3D model.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using FileThumbnailLib;
using SharpShell.SharpThumbnailHandler;
using Xunit;

#pragma warning disable 612 // StlThumbnailProvider is marked [Obsolete]

namespace Repetrel.Tests
{
    // The shell thumbnail handlers of 003, driven the way the host hands them a file and asks for a thumbnail.
    public class ThumbnailTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test instance in a separate folder, and Dispose removes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "thumbnail-" + Guid.NewGuid().ToString("N"));

        public ThumbnailTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        Bitmap Thumbnail(SharpThumbnailHandler handler, string fileName, string content)
        {
            string path = Path.Combine(dir, fileName);
            File.WriteAllText(path, content);
            using (FileStream file = File.OpenRead(path))
            {
                // Initialize must come before GetThumbnail, and the stream is closed as soon as
                // the bitmap is returned.
                handler.Initialize(file);
                // The requested size is 96, but the results asserted below are 256 by 256 or the
                // stored image's own size.
                return handler.GetThumbnail(96);
            }
        }

        [Fact]
        public void GcodeFileGetsTheBundledIcon()
        {
            Bitmap icon = Thumbnail(new GcodeThumbnailProvider(), "part.gcode", "G28\nG1 X10 Y10 F1200\n");
            Assert.Equal(new Size(256, 256), icon.Size);
        }

        [Fact]
        public void PropertiesFileShowsTheBitmapStoredInIt()
        {
            string base64;
            // The image is 3 by 2 with a single red pixel at (2, 1), so both the size and the
            // pixel contents of the result can be checked.
            using (var shot = new Bitmap(3, 2))
            using (var png = new MemoryStream())
            {
                shot.SetPixel(2, 1, Color.Red);
                shot.Save(png, ImageFormat.Png);
                base64 = Convert.ToBase64String(png.ToArray());
            }
            Bitmap thumbnail = Thumbnail(new ZalnotraPropertiesThumbnailProvider(), "job.Properties",
                "<PrintHistoryInformation><PartId>7</PartId><PrintedScreenBitmap>" + base64 + "</PrintedScreenBitmap></PrintHistoryInformation>");
            Assert.Equal(new Size(3, 2), thumbnail.Size);
            Assert.Equal(Color.Red.ToArgb(), thumbnail.GetPixel(2, 1).ToArgb());
        }

        [Theory]
        [InlineData("<PrintHistoryInformation><PartId>7</PartId></PrintHistoryInformation>")]   // no bitmap element
        [InlineData("<PrintedScreenBitmap>AAAA</PrintedScreenBitmap>")]                           // base64, but no image
        public void PropertiesFileWithoutAUsableBitmapGetsTheIcon(string content)
        {
            Bitmap thumbnail = Thumbnail(new ZalnotraPropertiesThumbnailProvider(), "job.Properties", content);
            // Either way the handler falls back to the bundled icon rather than throwing.
            Assert.Equal(new Size(256, 256), thumbnail.Size);
        }

        // Mono has no WPF (PresentationCore), so the STL model build and render cannot run here; the
        // number reading of the text (ASCII) branch can.
        [Fact]
        public void StlTextNumbersReadAlikeInEveryCultureAndShortLinesFail()
        {
            MethodInfo extractVector = typeof(StlThumbnailProvider).GetMethod("extractVector", BindingFlags.NonPublic | BindingFlags.Instance);
            var handler = new StlThumbnailProvider();
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                // German culture uses a comma as its decimal separator, so "1.5" would be misread
                // if the parse followed the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                // Invoke writes the method's three float results back into args[1] to args[3];
                // "3e1" is exponent notation and must read as 30.
                object[] args = { " 1.5 -2 3e1 ", 0f, 0f, 0f };
                extractVector.Invoke(handler, args);
                Assert.Equal(new object[] { 1.5f, -2f, 30f }, new[] { args[1], args[2], args[3] });
            }
            finally
            {
                // The thread's culture is restored so later tests are not affected.
                CultureInfo.CurrentCulture = saved;
            }
            // A line with only two numbers makes the method throw; reflection wraps that exception
            // in a TargetInvocationException, so the message is read from InnerException.
            var error = Assert.Throws<TargetInvocationException>(() => extractVector.Invoke(handler, new object[] { "1 2", 0f, 0f, 0f }));
            Assert.Equal("Format error", error.InnerException.Message);
        }
    }
}
