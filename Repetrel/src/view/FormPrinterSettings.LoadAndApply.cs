using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Repetrel.view
{
    using Panel = System.Windows.Forms.Panel;
    /// <summary>
    /// Signature of FormPrinterSettings.eventPrinterChanged; Main.PrinterChanged has this shape. The
    /// key is the current printer's registry key, changed is true when its settings were replaced.
    /// </summary>
    public delegate void PrinterChanged(RegistryKey key, bool changed);

    public partial class FormPrinterSettings
    {
        /// <summary>
        /// The last form built (set in the constructor).
        /// </summary>
        public static FormPrinterSettings ps;

        /// <summary>
        /// Counterpart of save: reads the printer's subkey (created if missing) into the controls,
        /// one value per control Name in the formats save writes. A value that is not stored leaves
        /// its control as it is, so an empty registry keeps the designer defaults. The key becomes
        /// currentPrinterKey and eventPrinterChanged is raised. An empty name loads nothing.
        /// </summary>
        public void load(string printername)
        {
            if (printername.Length == 0)
                return;
            RegistryKey key = printerKey.CreateSubKey(printername);
            currentPrinterKey = key;
            setValues(delegate (string name)
            {
                object v = key.GetValue(name);
                return v == null ? null : v.ToString();
            });
            // As in save, the travel limits become the main window's printer size.
            Main.main.printerWidth = (float)NUDXMaxTravelInMM.Value;
            Main.main.printerDepth = (float)NUDYMaxTravelInMM.Value;
            Main.main.printerHeight = (float)NUDZMaxTravelInMM.Value;
            if (eventPrinterChanged != null)
                eventPrinterChanged(key, true);
        }

        /// <summary>
        /// Sets every control save writes from read(name); a null answer leaves the control as it is.
        /// Numbers outside a box's range are clamped to it; a number that does not parse and a combo
        /// value not in its list are skipped.
        /// </summary>
        private void setValues(Func<string, string> read)
        {
            string s;
            foreach (TextBox t in new TextBox[] { TextBoxDumpAreaLeft, TextBoxDumpAreaFront, TextBoxDumpAreaWidth, TextBoxDumpAreaDepth,
                TextBoxFilterPath, textBoxSurferbuddyRootDirectory, textBoxQcDumpPath, textBoxFixtureStl1, textBoxFixtureStl2, textBoxFixtureStl3, textBoxFixtureStl4 })
            {
                if ((s = read(t.Name)) != null) t.Text = s;
            }
            // The head master locations belong to the print panel, which does not exist yet when the
            // constructor loads the first time.
            PrintPanel panel = Main.main.printPanel;
            if (panel != null)
            {
                float f;
                if ((s = read("XHeadMasterLocation")) != null && float.TryParse(s, out f)) panel.XHeadMasterLocation = f;
                if ((s = read("YHeadMasterLocation")) != null && float.TryParse(s, out f)) panel.YHeadMasterLocation = f;
                if ((s = read("ZHeadMasterLocation")) != null && float.TryParse(s, out f)) panel.ZHeadMasterLocation = f;
            }
            if ((s = read("BedGridColor")) != null) GridColor.BackColor = ConvertTOColorFrom32Bit(s);
            if ((s = read("BedBackColor")) != null) background.BackColor = ConvertTOColorFrom32Bit(s);
            if ((s = read("SelectedColor")) != null) selectedFilament.BackColor = ConvertTOColorFrom32Bit(s);
            Panel[] filaments = filamentPanels();
            for (int i = 0; i < filaments.Length; i++)
            {
                if ((s = read("filament" + (i + 1) + "Color")) != null) filaments[i].BackColor = ConvertTOColorFrom32Bit(s);
            }

            foreach (NumericUpDown n in SettingsNuds)
            {
                decimal d;
                if (n != null && (s = read(n.Name)) != null && decimal.TryParse(s, out d))
                    n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, d));
            }
            foreach (CheckBox c in settingsCheckBoxes)
            {
                if (c != null && (s = read(c.Name)) != null)
                    c.Checked = s == "1";
            }
            // 0 Low, 1 High, 2 None as save writes them; the CheckStateChanged handler sets the Text.
            foreach (CheckBox t in TriStateBoxes)
            {
                if (t != null && (s = read(t.Name)) != null)
                    t.CheckState = s == "1" ? CheckState.Checked : (s == "2" ? CheckState.Indeterminate : CheckState.Unchecked);
            }
            foreach (ComboBox cb in ComboBoxes)
            {
                if (cb == null || (s = read(cb.Name)) == null)
                    continue;
                int index = cb.FindStringExact(s);
                if (index >= 0) cb.SelectedIndex = index;
            }
            applySettings();
        }

        private Panel[] filamentPanels()
        {
            return new Panel[] { filament1, filament2, filament3, filament4, filament5, filament6, filament7, filament8, filament9, filament10 };
        }

        /// <summary>
        /// Copies the settings the rest of the program reads from fields into those fields.
        /// </summary>
        private void applySettings()
        {
            UpdateDimensions();
            SetFilamentColors();
            LeftHandXaxis = CBLeftHandXaxis.Checked;
            ZaxisUP = CBZaxisUP.Checked;
            CleanHeadsOnJobStart = CBCleanBrushesOnJobStart.Checked;
        }

        /// <summary>
        /// Fills the print area from the X, Y and Z travel (the bed starts at 0,0) and the dump area
        /// from its text boxes; a text that is not a number gives 0.
        /// </summary>
        public void UpdateDimensions()
        {
            PrintAreaWidth = (float)NUDXMaxTravelInMM.Value;
            PrintAreaDepth = (float)NUDYMaxTravelInMM.Value;
            PrintAreaHeight = (float)NUDZMaxTravelInMM.Value;
            XMin = 0;
            XMax = PrintAreaWidth;
            YMin = 0;
            YMax = PrintAreaDepth;
            BedLeft = XMin;
            BedFront = YMin;
            float.TryParse(TextBoxDumpAreaLeft.Text, out DumpAreaLeft);
            float.TryParse(TextBoxDumpAreaFront.Text, out DumpAreaFront);
            float.TryParse(TextBoxDumpAreaWidth.Text, out DumpAreaWidth);
            float.TryParse(TextBoxDumpAreaDepth.Text, out DumpAreaDepth);
        }

        /// <summary>
        /// Takes the swatch colours: filament1..10 into HeadFilamentColors (which save writes) and the
        /// bed grid, bed back and selection swatches into their colour fields.
        /// </summary>
        public void SetFilamentColors()
        {
            Panel[] filaments = filamentPanels();
            for (int i = 0; i < filaments.Length; i++)
                HeadFilamentColors[i] = filaments[i].BackColor;
            BedGridColor = GridColor.BackColor;
            BedBackColor = background.BackColor;
            SelectedColor = selectedFilament.BackColor;
        }

        /// <summary>
        /// Queues the rapid-move parameters of the six axes (acceleration, deceleration, G0 speed and
        /// no-ramp speed) to the controller, as named settings "M762 P666 S1;name=value" with the
        /// registry names and formats (the same form the settings are written to flash in).
        /// </summary>
        public void SendG0ParametersToPrinter()
        {
            for (int i = 60; i < 118; i++)
            {
                if (i == 78) i = 112;
                NumericUpDown n = SettingsNuds[i];
                Main.main.HotInjectCommands.AddLast("M762 P666 S1;" + n.Name + "=" + n.Value.ToString());
            }
        }

        /// <summary>
        /// Reads settings from the main window's editor text: one "name = value" line per setting (as
        /// the settings listing writes them; "name=value" works too), with the names and formats of
        /// the registry values. Settings not in the text keep their value. Nothing is saved.
        /// </summary>
        public void laodSettingsFromTextBoxText()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in Main.main.RTBGCodeEditor.Text.Split('\n'))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            setValues(delegate (string name)
            {
                string v;
                return values.TryGetValue(name, out v) ? v : null;
            });
        }

        /// <summary>
        /// Applies the controls, saves them under the current printer and tells the subscribers.
        /// </summary>
        public void applyAndSaveSettings()
        {
            applySettings();
            save(currentPrinterName());
            if (eventPrinterChanged != null)
                eventPrinterChanged(currentPrinterKey, true);
        }

        /// <summary>
        /// The last part of currentPrinterKey's path, i.e. the printer name it was loaded or saved under.
        /// </summary>
        private string currentPrinterName()
        {
            string name = currentPrinterKey.Name;
            return name.Substring(name.LastIndexOf('\\') + 1);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            applyAndSaveSettings();
            Hide();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            applyAndSaveSettings();
        }

        /// <summary>
        /// Drops the edits by loading the current printer again.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            load(currentPrinterName());
            Hide();
        }

        private void buttonUpDateFromTextBox_Click(object sender, EventArgs e)
        {
            laodSettingsFromTextBoxText();
        }

        /// <summary>
        /// A colour swatch click picks its colour.
        /// </summary>
        private void colorPanel_Click(object sender, EventArgs e)
        {
            Panel swatch = (Panel)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = swatch.BackColor;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                swatch.BackColor = dialog.Color;
            }
            SetFilamentColors();
        }

        /// <summary>
        /// The three states of a tri-state box show as Low (unchecked), High (checked) and None
        /// (indeterminate); save stores that Text.
        /// </summary>
        private void triStateBox_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            box.Text = box.CheckState == CheckState.Checked ? "High" : (box.CheckState == CheckState.Indeterminate ? "None" : "Low");
        }

        /// <summary>
        /// The main window keeps this one form for the program's life, so closing only hides it.
        /// </summary>
        private void FormPrinterSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
        }
    }
}
