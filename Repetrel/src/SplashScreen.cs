/*
 * Runs the start-up window on a second STA thread with its own message loop, so it keeps painting
 * while the main thread is busy. ShowSplashScreen blocks until the window is shown or 5 seconds
 * pass, and CloseForm ends it. The two static fields are the only state the two calls share.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SplashScreen
{
    /// <summary>
    /// The start-up window: shown on its own thread while the main window is built, closed at
    /// the end of the main window's constructor.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen splashForm;
        private static Thread splashThread;

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 150);
            BackColor = Color.White;
            Controls.Add(new Label { Text = "Repetrel\nstarting…", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 20F) });
        }

        public static void ShowSplashScreen()
        {
            if (splashForm != null) return;
            ManualResetEvent shown = new ManualResetEvent(false);
            splashThread = new Thread(() =>
            {
                splashForm = new SplashScreen();
                splashForm.Shown += (s, e) => shown.Set();
                Application.Run(splashForm);
            });
            // As a background thread it does not keep the process alive if CloseForm is never
            // reached.
            splashThread.IsBackground = true;
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.Start();
            shown.WaitOne(5000);
        }

        public static void CloseForm()
        {
            SplashScreen form = splashForm;
            if (form == null) return;
            // The window belongs to the splash thread, so Close is marshalled there. Closing ends
            // Application.Run and lets the thread finish before the Join.
            form.Invoke((MethodInvoker)form.Close);
            splashThread.Join(5000);
            splashForm = null;
        }
    }
}
