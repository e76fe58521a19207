using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CameraDevice;
using Utils;

namespace ZalnotraCamera
{
    /// <summary>
    /// One camera tab: choose a camera, start and stop the live picture, and take snapshots
    /// into a folder — on the Snap button, when a job asks for one (requestSnapPicture, from a
    /// SNAP1/SNAP2 comment) and, when "Snap on layer change" is ticked, at every new layer.
    /// Each snapshot is also shown in CaptureBox1. While the serial link is running slow
    /// (SerialPortIsRunningSLow) live frames are dropped, so the printer is served first.
    /// </summary>
    public class CameraControl : UserControl
    {
        public delegate bool boolDelegate();
        public boolDelegate SerialPortIsRunningSLow;
        public PictureBox CaptureBox1;
        public int CameraNumber;

        public ComboBox comboBoxCamera;
        public TextBox textBoxSnapFolder;
        public CheckBox checkBoxSnapOnLayer;
        public PictureBox pictureBoxLive;
        public int LayerNumber;

        private VideoCaptureDevice device;

        public CameraControl()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 60 };
            comboBoxCamera = new ComboBox { Location = new Point(5, 5), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBoxCamera.Items.AddRange(VideoCaptureDevice.GetDeviceNames());
            Button start = new Button { Text = "Start", Location = new Point(210, 4) };
            Button stop = new Button { Text = "Stop", Location = new Point(290, 4) };
            Button snap = new Button { Text = "Snap", Location = new Point(370, 4) };
            textBoxSnapFolder = new TextBox { Location = new Point(5, 33), Width = 360, Text = RegMemory.GetString("cameraSnapFolder", "C:\\PrintHistory\\Snapshots") };
            checkBoxSnapOnLayer = new CheckBox { Text = "Snap on layer change", Location = new Point(370, 33), AutoSize = true };
            start.Click += (s, e) => StartCamera();
            stop.Click += (s, e) => StopCamera();
            snap.Click += (s, e) => requestSnapPicture("");
            textBoxSnapFolder.Leave += (s, e) => RegMemory.SetString("cameraSnapFolder", textBoxSnapFolder.Text);
            top.Controls.AddRange(new Control[] { comboBoxCamera, start, stop, snap, textBoxSnapFolder, checkBoxSnapOnLayer });
            pictureBoxLive = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(pictureBoxLive);
            Controls.Add(top);
        }

        /// <summary>The chosen camera, opened when first needed (camera CameraNumber when none is chosen).</summary>
        VideoCaptureDevice Device
        {
            get
            {
                int index = comboBoxCamera.SelectedIndex >= 0 ? comboBoxCamera.SelectedIndex : Math.Max(0, Math.Min(CameraNumber - 1, comboBoxCamera.Items.Count - 1));
                if (device == null || device.Name != (string)comboBoxCamera.Items[index])
                {
                    if (device != null) { device.Stop(); device.NewFrame -= device_NewFrame; }
                    device = new VideoCaptureDevice(index);
                    device.NewFrame += device_NewFrame;
                }
                return device;
            }
        }

        public void StartCamera()
        {
            Device.Start();
        }

        public void StopCamera()
        {
            if (device != null) device.Stop();
        }

        void device_NewFrame(object sender, NewFrameEventArgs e)
        {
            if (SerialPortIsRunningSLow != null && SerialPortIsRunningSLow())
            {
                e.Frame.Dispose();
                return;
            }
            Bitmap frame = e.Frame;
            if (!pictureBoxLive.IsHandleCreated) { frame.Dispose(); return; }
            pictureBoxLive.BeginInvoke((MethodInvoker)(() =>
            {
                Image old = pictureBoxLive.Image;
                pictureBoxLive.Image = frame;
                if (old != null) old.Dispose();
            }));
        }

        /// <summary>
        /// Takes a picture now and saves it as "Cam&lt;n&gt;_&lt;name&gt;_&lt;time&gt;.jpg" in the
        /// snapshot folder (without a name: "Cam&lt;n&gt;_&lt;time&gt;.jpg"); returns the file.
        /// </summary>
        public string requestSnapPicture(string name)
        {
            Bitmap picture = Device.QueryFrame();
            Directory.CreateDirectory(textBoxSnapFolder.Text);
            string file = "Cam" + CameraNumber + "_" + (string.IsNullOrEmpty(name) ? "" : name + "_") + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".jpg";
            file = Path.Combine(textBoxSnapFolder.Text, file);
            picture.Save(file, ImageFormat.Jpeg);
            if (CaptureBox1 != null) CaptureBox1.Image = picture;
            else picture.Dispose();
            return file;
        }

        /// <summary>Counts the layer and, when snapping on layer change is ticked, takes "Layer&lt;n&gt;".</summary>
        public void SnapPictureOnLayerChange()
        {
            LayerNumber++;
            if (checkBoxSnapOnLayer.Checked) requestSnapPicture("Layer" + LayerNumber.ToString("D4"));
        }
    }
}
