using System;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.view
{
    /// <summary>
    /// An on/off switch: a click flips On, raises OnChange with the switch, then the Click
    /// handlers run. It shows the on or off image, moved down by imageOffset pixels (the
    /// "onOffImageOffset" preference).
    /// </summary>
    public class SwitchButton : Button
    {
        public static int imageOffset;
        public bool On { get; set; }
        public event SwitchEventHandler OnChange;

        protected override void OnClick(EventArgs e)
        {
            On = !On;
            OnChange?.Invoke(this);
            Invalidate();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Image image = On ? Properties.Resources.on_48x48 : Properties.Resources.off_48x48;
            if (image != null) pevent.Graphics.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2 + imageOffset);
        }
    }
}
