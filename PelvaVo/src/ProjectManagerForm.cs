using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// The project manager window. Main only holds a field of this type; nothing in the tree opens
	/// or fills it.
	/// </summary>
	public class ProjectManagerForm : Form
	{
	}
}
