using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomTools
{
	/// <summary>
	/// Panel that shows a bitmap at a zoom factor and scrolls when the zoomed image is larger than
	/// the panel. GetVisibleBitmap returns the part currently in view, at the shown scale.
	/// </summary>
	public class ScrollableImagePanel : Panel
	{
		private Bitmap image;
		private float zoom = 1f;

		public ScrollableImagePanel()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}

		public Bitmap Image
		{
			get { return image; }
			set { image = value; UpdateScrollSize(); Invalidate(); }
		}

		/// <summary>Scale of the shown image, 1 = actual size. Values of 0 or less are ignored.</summary>
		public float Zoom
		{
			get { return zoom; }
			set
			{
				if (value <= 0)
					return;
				zoom = value;
				UpdateScrollSize();
				Invalidate();
			}
		}

		private void UpdateScrollSize()
		{
			AutoScrollMinSize = image == null ? Size.Empty : new Size((int)(image.Width * zoom), (int)(image.Height * zoom));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (image == null)
				return;
			e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			e.Graphics.ScaleTransform(zoom, zoom);
			e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
		}

		/// <summary>The part of the zoomed image inside the panel's client area, or null without an image.</summary>
		public Bitmap GetVisibleBitmap()
		{
			if (image == null)
				return null;
			int width = System.Math.Max(1, System.Math.Min(ClientSize.Width, AutoScrollMinSize.Width));
			int height = System.Math.Max(1, System.Math.Min(ClientSize.Height, AutoScrollMinSize.Height));
			var visible = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(visible))
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
				g.ScaleTransform(zoom, zoom);
				g.DrawImage(image, 0, 0, image.Width, image.Height);
			}
			return visible;
		}
	}
}
