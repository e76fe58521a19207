// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which is
// COM/Windows-only and served by no registry. It plays nothing: it shows the media file it was given,
// and since nothing plays, its play state is "stopped" once a file has been set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Label label = new Label();
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "No media";
            Controls.Add(label);
        }

        /// <summary>The media file; setting it loads the file (playback is not available here).</summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                label.Text = "Media (no playback): " + url;
                playState = url.Length == 0 ? WMPPlayState.wmppsUndefined : WMPPlayState.wmppsStopped;
            }
        }

        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsUndefined;

        // Designer code of ActiveX hosts brackets the property set-up with these.
        public void BeginInit() { }
        public void EndInit() { }
    }
}
