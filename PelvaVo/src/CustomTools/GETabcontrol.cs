/*
 * Switching to owner-draw makes the control call OnDrawItem once per tab. Each call picks the
 * selected or unselected style set by comparing the tab's index with SelectedIndex, fills the tab
 * rectangle, draws the border and then centres the caption in the same rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomTools
{
	/// <summary>
	/// Owner-drawn tab control: the selected tab and the other tabs each have their own border
	/// colour and width, tab colour, text colour and font. FontVertical turns the captions by 90
	/// degrees (for tabs on the left or right).
	/// </summary>
	public class GETabcontrol : TabControl
	{
		public bool FontVertical { get; set; }
		public Color SELECTEDBorderColor { get; set; } = Color.Cyan;
		public int SELECTEDBorderWidth { get; set; } = 3;
		public Color SELECTEDTabColor { get; set; } = Color.Black;
		public Color SELECTEDTextColor { get; set; } = Color.Cyan;
		public Font SELECTEDFont { get; set; } = DefaultFont;
		public Color UnSELECTEDBorderColor { get; set; } = Color.DimGray;
		public int UnSELECTEDBorderWidth { get; set; } = 1;
		public Color UnSELECTEDTabColor { get; set; } = Color.LightGray;
		public Color UnSELECTEDTextColor { get; set; } = Color.Black;
		public Font UnSELECTEDFont { get; set; } = DefaultFont;

		public GETabcontrol()
		{
			// Without OwnerDrawFixed, OnDrawItem is not raised and none of the colour, width or
			// font properties take effect.
			DrawMode = TabDrawMode.OwnerDrawFixed;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			bool selected = e.Index == SelectedIndex;
			Rectangle bounds = GetTabRect(e.Index);
			using (var back = new SolidBrush(selected ? SELECTEDTabColor : UnSELECTEDTabColor))
				e.Graphics.FillRectangle(back, bounds);
			int borderWidth = selected ? SELECTEDBorderWidth : UnSELECTEDBorderWidth;
			// A width of zero or less draws no border at all.
			if (borderWidth > 0)
			{
				using (var border = new Pen(selected ? SELECTEDBorderColor : UnSELECTEDBorderColor, borderWidth))
				{
					// Inset keeps the border inside the tab rectangle, so a wider border narrows
					// the filled area instead of overlapping neighbouring tabs.
					border.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
					e.Graphics.DrawRectangle(border, bounds);
				}
			}
			var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			if (FontVertical)
				format.FormatFlags |= StringFormatFlags.DirectionVertical;
			using (var text = new SolidBrush(selected ? SELECTEDTextColor : UnSELECTEDTextColor))
				e.Graphics.DrawString(TabPages[e.Index].Text, (selected ? SELECTEDFont : UnSELECTEDFont) ?? Font, text, bounds, format);
			// The base call still raises DrawItem for any subscribers, after this painting.
			base.OnDrawItem(e);
		}
	}
}
