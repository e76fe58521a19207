using System.Windows.Forms;

namespace CustomTools
{
	/// <summary>
	/// Plot box of the print panel (field RTDPlotBox). The tree declares the field but never
	/// creates or uses it, so nothing more than the control itself is needed.
	/// </summary>
	public class RainbowBox : PictureBox
	{
	}
}
