using System.Drawing;
using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// A button that shows the colour it holds as its back colour.
	/// </summary>
	public class ColorButton : Button
	{
		public Color CurrentColor
		{
			get { return BackColor; }
			set { BackColor = value; }
		}
	}
}
