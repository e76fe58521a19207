/*
 * Draws a jog arrow and turns a mouse release into one of a list of steps. Steps splits the active
 * semicolon list. On release, BandAt maps the point to a band counted from the arrow's base, and
 * OnMouseUp stores that step and raises ValueChanged. OnPaint cuts the drawn arrow into the same
 * number of equal bands along its length, so the shaded band matches the one a click picked. The
 * picked band is kept in selectedBand between the click and the redraw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Repetrel.view.utils
{
    /// <summary>
    /// An arrow-shaped jog button. The arrow is cut into one band per step of PossibleValues
    /// (PossibleFineValues when FineAdjust is set), the smallest at its base and the largest at
    /// its tip; a click picks the band under the mouse as CurrentValueF before the Click handlers
    /// run. Rotation turns the arrow: 0 points right, 90 down, 180 left, 270 up.
    /// </summary>
    public class ArrowButton : Button
    {
        /// <summary>
        /// Share of the arrow's breadth used for the shaft; 0.6 on a 40-pixel breadth gives a shaft
        /// 24 pixels thick.
        /// </summary>
        public float ArrowBaseHeight { get; set; } = 0.6F;
        /// <summary>
        /// Length in pixels of the head along the arrow, measured back from the tip.
        /// </summary>
        public int ArrowHeadWidth { get; set; } = 25;
        public bool Clicked { get; set; }
        public bool FineAdjust { get; set; }
        public Color GradientStartColor { get; set; } = Color.WhiteSmoke;
        public Color GradientEndColor { get; set; } = Color.SkyBlue;
        public Color HighGradientStartColor { get; set; } = Color.LightGray;
        public Color HighGradientEndColor { get; set; } = Color.RoyalBlue;
        public string PossibleValues { get; set; } = "1;10;100";
        public string PossibleFineValues { get; set; } = "0.05;0.5;5.0";
        public int Rotation { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Arial", 12F, FontStyle.Bold);

        /// <summary>
        /// The step picked by the last click.
        /// </summary>
        public float CurrentValueF { get; private set; }

        /// <summary>
        /// Raised with the picked step as text when a click picks one.
        /// </summary>
        public event ArrowValueChanged ValueChanged;

        /// <summary>
        /// -1 until a click picks a band, and then no band is shaded.
        /// </summary>
        private int selectedBand = -1;

        private string[] Steps()
        {
            // Empty entries are dropped, so "1;;10;" gives two steps.
            return (FineAdjust ? PossibleFineValues : PossibleValues).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The band under a point, counted from the arrow's base.
        /// </summary>
        private int BandAt(Point p, int bands)
        {
            float along;
            // Folds any rotation into 0 to 359, so -90 acts as 270; angles that are not a right
            // angle are measured along X.
            switch (((Rotation % 360) + 360) % 360)
            {
                case 90: along = (float)p.Y / Height; break;
                case 180: along = 1F - (float)p.X / Width; break;
                case 270: along = 1F - (float)p.Y / Height; break;
                default: along = (float)p.X / Width; break;
            }
            // With Width 90 and three steps, X 45 gives along 0.5 and band 1; X 90 would give 3,
            // which the clamp turns into the last band, 2.
            return Math.Max(0, Math.Min(bands - 1, (int)(along * bands)));
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            string[] steps = Steps();
            // A release outside the button, or with no steps, picks nothing.
            if (steps.Length > 0 && ClientRectangle.Contains(mevent.Location))
            {
                selectedBand = BandAt(mevent.Location, steps.Length);
                string value = steps[selectedBand].Trim();
                // The invariant culture reads "0.05" with a point whatever the system locale is;
                // text that is not a number throws here.
                CurrentValueF = float.Parse(value, CultureInfo.InvariantCulture);
                Clicked = true;
                ValueChanged?.Invoke(this, value);
                Invalidate();
            }
            // The base call raises Click, so CurrentValueF is already set when the Click handlers
            // run.
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Parent != null ? Parent.BackColor : BackColor);
            // Length is the size along the arrow; at 90 or 270 degrees that is Height.
            bool vertical = Rotation % 180 != 0;
            float length = vertical ? Height : Width;
            float breadth = vertical ? Width : Height;
            g.TranslateTransform(Width / 2F, Height / 2F);
            // The arrow is drawn along X around the centre and then rotated, so one set of points
            // serves every rotation.
            g.RotateTransform(Rotation);
            // Width 100 and Height 40 give half 50, shaft 12 and head 25, so the head runs from x
            // 25 to the tip at 50.
            float half = length / 2F, shaft = breadth * ArrowBaseHeight / 2F, head = Math.Max(0, half - ArrowHeadWidth);
            PointF[] arrow =
            {
                new PointF(-half, -shaft), new PointF(head, -shaft), new PointF(head, -breadth / 2F),
                new PointF(half, 0), new PointF(head, breadth / 2F), new PointF(head, shaft), new PointF(-half, shaft)
            };
            string[] steps = Steps();
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(arrow);
                RectangleF box = new RectangleF(-half, -breadth / 2F, length, breadth);
                using (LinearGradientBrush brush = new LinearGradientBrush(box, GradientStartColor, GradientEndColor, 0F))
                    g.FillPath(brush, path);
                // The range check matters if the step list has shrunk since the click, for
                // instance after FineAdjust changed.
                if (Clicked && selectedBand >= 0 && selectedBand < steps.Length)
                {
                    // the picked band is shaded with the high colours
                    float bandLength = length / steps.Length;
                    // Band 0 begins at -half, the base, matching BandAt's count.
                    RectangleF band = new RectangleF(-half + selectedBand * bandLength, -breadth / 2F, bandLength, breadth);
                    g.SetClip(path);
                    using (LinearGradientBrush brush = new LinearGradientBrush(band, HighGradientStartColor, HighGradientEndColor, 0F))
                        g.FillRectangle(brush, band);
                    g.ResetClip();
                }
                g.DrawPath(Pens.DimGray, path);
            }
            // The text is drawn unrotated over the whole control.
            g.ResetTransform();
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(Title, TitleFont, textBrush, ClientRectangle, centre);
                if (Clicked && selectedBand >= 0 && selectedBand < steps.Length)
                    g.DrawString(steps[selectedBand], Font, textBrush, new RectangleF(0, Height * 2 / 3F, Width, Height / 3F), centre);
            }
        }
    }
}
