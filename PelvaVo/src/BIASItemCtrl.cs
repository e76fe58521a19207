using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// One bias entry of the composer: a head command, picked from the list the host supplies
	/// through RquestHeadCommandList, and a bias value. GetValues and SetValues carry both as
	/// "command;value" so the host can save and reload them.
	/// </summary>
	public class BIASItemCtrl : UserControl
	{
		public delegate void ChangeValueEventHandler(object sender, EventArgs e);
		public delegate List<string> RequestStringList();

		public event ChangeValueEventHandler ChangedValueEvent;
		public RequestStringList RquestHeadCommandList;

		private readonly ComboBox comboBoxHeadCommand = new ComboBox();
		private readonly NumericUpDown nudBias = new NumericUpDown();

		public BIASItemCtrl()
		{
			comboBoxHeadCommand.Dock = DockStyle.Fill;
			nudBias.Dock = DockStyle.Right;
			nudBias.DecimalPlaces = 2;
			nudBias.Minimum = -1000;
			nudBias.Maximum = 1000;
			Controls.Add(comboBoxHeadCommand);
			Controls.Add(nudBias);
			Height = nudBias.Height;
			// The head list can change while the form is open, so it is asked for on each drop-down.
			comboBoxHeadCommand.DropDown += (s, e) => FillHeadCommands();
			comboBoxHeadCommand.TextChanged += (s, e) => ChangedValueEvent?.Invoke(this, e);
			nudBias.ValueChanged += (s, e) => ChangedValueEvent?.Invoke(this, e);
		}

		private void FillHeadCommands()
		{
			if (RquestHeadCommandList == null)
				return;
			string current = comboBoxHeadCommand.Text;
			comboBoxHeadCommand.Items.Clear();
			foreach (string command in RquestHeadCommandList())
				comboBoxHeadCommand.Items.Add(command);
			comboBoxHeadCommand.Text = current;
		}

		public string GetValues()
		{
			return comboBoxHeadCommand.Text + ";" + nudBias.Value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Takes "command;value". A value that is missing or does not parse leaves the bias as it
		/// is; one outside the range is clamped.
		/// </summary>
		public void SetValues(string values)
		{
			string[] parts = values.Split(';');
			comboBoxHeadCommand.Text = parts[0].Trim();
			decimal bias;
			if (parts.Length > 1 && decimal.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out bias))
				nudBias.Value = Math.Max(nudBias.Minimum, Math.Min(nudBias.Maximum, bias));
		}
	}
}
