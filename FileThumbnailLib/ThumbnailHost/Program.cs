// Example host: does the part Windows Explorer plays for a thumbnail handler. It opens a file, hands
// its stream to a handler, asks for a thumbnail and saves the returned bitmap as PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SharpShell.SharpThumbnailHandler;

namespace ThumbnailHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ThumbnailHost.exe gcode|stl|properties <file> <out.png> [width]");
                return 2;
            }
            SharpThumbnailHandler handler = CreateHandler(args[0]);
            uint width = args.Length > 3 ? uint.Parse(args[3]) : 256;
            using (FileStream file = File.OpenRead(args[1]))
            {
                handler.Initialize(file);
                Bitmap thumbnail = handler.GetThumbnail(width);
                thumbnail.Save(args[2], ImageFormat.Png);
                Console.WriteLine("{0}: {1}x{2} thumbnail saved to {3}", args[1], thumbnail.Width, thumbnail.Height, args[2]);
            }
            return 0;
        }

        static SharpThumbnailHandler CreateHandler(string kind)
        {
            switch (kind)
            {
                case "gcode": return new FileThumbnailLib.GcodeThumbnailProvider();
#pragma warning disable 612
                case "stl": return new FileThumbnailLib.StlThumbnailProvider();
#pragma warning restore 612
                case "properties": return new FileThumbnailLib.ZalnotraPropertiesThumbnailProvider();
                default: throw new ArgumentException("unknown handler: " + kind);
            }
        }
    }
}
