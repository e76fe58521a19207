// Stand-in camera device for ZalnotraCamera.CameraControl (the capture library it used is served by no
// registry, and no camera is attached here). A device stand-in: it "captures" a generated test pattern
// (colour bars moving one step per frame, with the camera name, frame number and time), and delivers
// frames on request (QueryFrame) or, once started, at a fixed rate through the NewFrame event.
using System;
using System.Drawing;
using System.Threading;

namespace CameraDevice
{
    public class NewFrameEventArgs : EventArgs
    {
        /// <summary>The frame; the handler owns it (and disposes it when done).</summary>
        public Bitmap Frame { get; }

        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class VideoCaptureDevice : IDisposable
    {
        private static readonly Color[] Bars =
        {
            Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black
        };

        private readonly object sync = new object();
        private Timer timer;
        private long frameNumber;
        private int delivering;

        /// <summary>Names of the cameras found: two stand-in cameras, one per camera tab of the program.</summary>
        public static string[] GetDeviceNames()
        {
            return new[] { "Test pattern camera 1", "Test pattern camera 2" };
        }

        /// <summary>Opens the camera with this index in GetDeviceNames.</summary>
        public VideoCaptureDevice(int deviceIndex)
        {
            Name = GetDeviceNames()[deviceIndex];
        }

        public string Name { get; }

        public Size FrameSize { get; set; } = new Size(640, 480);

        /// <summary>Frames per second delivered through NewFrame while running.</summary>
        public int FrameRate { get; set; } = 10;

        public bool IsRunning
        {
            get { lock (sync) return timer != null; }
        }

        /// <summary>Raised on a worker thread for every frame while running.</summary>
        public event NewFrameEventHandler NewFrame;

        public void Start()
        {
            lock (sync)
            {
                if (timer != null) return;
                int period = 1000 / Math.Max(1, FrameRate);
                timer = new Timer(Tick, null, 0, period);
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                if (timer == null) return;
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>Captures one frame now; the caller owns the bitmap.</summary>
        public Bitmap QueryFrame()
        {
            long n = Interlocked.Increment(ref frameNumber);
            Size size = FrameSize;
            var bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                float barWidth = size.Width / (float)Bars.Length;
                for (int i = 0; i < Bars.Length; i++)
                {
                    using (var brush = new SolidBrush(Bars[(int)((i + n) % Bars.Length)]))
                        g.FillRectangle(brush, i * barWidth, 0, barWidth + 1, size.Height);
                }
                string caption = Name + "  frame " + n + "  " + DateTime.Now.ToString("HH:mm:ss.fff");
                using (var font = new Font(FontFamily.GenericSansSerif, 12f))
                {
                    g.FillRectangle(Brushes.Black, 0, size.Height - 24, size.Width, 24);
                    g.DrawString(caption, font, Brushes.White, 4, size.Height - 22);
                }
            }
            return bmp;
        }

        private void Tick(object state)
        {
            NewFrameEventHandler handler = NewFrame;
            if (handler == null || !IsRunning) return;
            // A frame that comes while the previous one is still being handled is skipped.
            if (Interlocked.Exchange(ref delivering, 1) == 1) return;
            try
            {
                handler(this, new NewFrameEventArgs(QueryFrame()));
            }
            finally
            {
                Interlocked.Exchange(ref delivering, 0);
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
