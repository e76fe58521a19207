using System;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>
    /// The job progress bar of the status strip: a bar filled to Value of Maximum with the
    /// percentage written on it. A click on the percentage label calls LabelClickDelegate (the
    /// main window opens the on-screen keyboard with it).
    /// </summary>
    public class Pbar : UserControl
    {
        public delegate void simpleDelegate();
        public simpleDelegate LabelClickDelegate;

        private float value;
        private int maximum = 100;
        private Label label;

        public Pbar()
        {
            DoubleBuffered = true;
            label = new Label { Dock = DockStyle.Right, Width = 45, TextAlign = ContentAlignment.MiddleCenter, Text = "0%" };
            label.Click += (s, e) => { if (LabelClickDelegate != null) LabelClickDelegate(); };
            Controls.Add(label);
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = Math.Max(1, value); Value = this.value; }
        }

        /// <summary>
        /// The progress (the serial link hands a float, the other callers an int); values outside
        /// 0…Maximum are shown as the nearest end (the serial link reports a start-up value far
        /// below 0).
        /// </summary>
        public float Value
        {
            get { return value; }
            set
            {
                this.value = Math.Min(maximum, Math.Max(0, value));
                label.Text = (int)(100f * this.value / maximum) + "%";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, ClientSize.Width - label.Width, ClientSize.Height);
            e.Graphics.FillRectangle(Brushes.White, bar);
            e.Graphics.FillRectangle(Brushes.LimeGreen, 0, 0, (int)(bar.Width * value / maximum), bar.Height);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, bar.Width - 1, bar.Height - 1);
        }
    }
}
