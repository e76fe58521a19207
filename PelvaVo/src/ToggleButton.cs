using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// A button with an on/off STATE. A click flips STATE before the Click handlers run, so a
	/// handler reads the new state. Each state shows its own back colour, text, text colour and
	/// image.
	/// </summary>
	public class ToggleButton : Button
	{
		private bool state;
		private Color checkedColor = Color.Lime;
		private Color uncheckedColor = SystemColors.Control;
		private Color checkedTextColor = SystemColors.ControlText;
		private Color uncheckedTextColor = SystemColors.ControlText;
		private string checkedText = "ON";
		private string uncheckedText = "OFF";
		private Image onImage;
		private Image offImage;

		public bool STATE { get { return state; } set { state = value; ApplyState(); } }
		public Color CheckedColor { get { return checkedColor; } set { checkedColor = value; ApplyState(); } }
		public Color UncheckedColor { get { return uncheckedColor; } set { uncheckedColor = value; ApplyState(); } }
		public Color CheckedTextColor { get { return checkedTextColor; } set { checkedTextColor = value; ApplyState(); } }
		public Color UncheckedTextColor { get { return uncheckedTextColor; } set { uncheckedTextColor = value; ApplyState(); } }
		public string CheckedText { get { return checkedText; } set { checkedText = value; ApplyState(); } }
		public string UncheckedText { get { return uncheckedText; } set { uncheckedText = value; ApplyState(); } }
		public Image ONIMAGE { get { return onImage; } set { onImage = value; ApplyState(); } }
		public Image OFFIMAGE { get { return offImage; } set { offImage = value; ApplyState(); } }

		private void ApplyState()
		{
			BackColor = state ? checkedColor : uncheckedColor;
			ForeColor = state ? checkedTextColor : uncheckedTextColor;
			Text = state ? checkedText : uncheckedText;
			Image = state ? onImage : offImage;
		}

		protected override void OnClick(EventArgs e)
		{
			STATE = !STATE;
			base.OnClick(e);
		}
	}
}
