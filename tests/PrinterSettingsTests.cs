/*
 * Tests FormPrinterSettings on the main window's thread: values of every control kind saved under
 * one printer name are read back by a fresh form, while other printers keep their own values. It
 * also checks that loading a printer raises the change event with that printer's registry key,
 * that settings text typed into the G-code editor is applied and saved, and that G0 parameters are
 * sent to the printer. Every form created is tracked, and the shared printer values and the
 * window's own instance are restored in Dispose, which also deletes the test printers' registry
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Repetrel.view;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>
    /// FormPrinterSettings: the machine's settings saved per printer name in (Mono's emulated)
    /// registry under Custom.BaseKey\printer\&lt;name&gt;, read back, applied from settings text,
    /// and the change event. The form reads Main.main, so the tests run on the main window's thread.
    /// </summary>
    [Collection("Main window")]
    public class PrinterSettingsTests : IDisposable
    {
        readonly MainWindow w;
        readonly List<string> printers = new List<string>();
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// A new form replaces FormPrinterSettings.ps, so the window's own instance is kept here
        /// and put back in Dispose.
        /// </summary>
        readonly FormPrinterSettings shown = FormPrinterSettings.ps;   // the window's own instance (a new form takes ps)
        /// <summary>
        /// The head location and printer width are global and are changed by loads, so they are
        /// saved to restore later.
        /// </summary>
        readonly float xHead, width;

        public PrinterSettingsTests(MainWindow w)
        {
            this.w = w;
            xHead = w.Ui(() => Main.main.printPanel.XHeadMasterLocation);
            width = Main.main.printerWidth;
        }

        FormPrinterSettings NewForm()
        {
            FormPrinterSettings f = new FormPrinterSettings();
            forms.Add(f);
            return f;
        }

        /// <summary>
        /// A GUID in the name keeps test printers apart from real ones and from each other, and
        /// every name is recorded for deletion.
        /// </summary>
        string NewPrinter()
        {
            string name = "test-" + Guid.NewGuid().ToString("N");
            printers.Add(name);
            return name;
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // Searches the whole control tree and requires exactly one match, so a renamed or
            // duplicate control fails the test.
            return (T)f.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            w.Ui(() =>
            {
                foreach (Form f in forms) f.Dispose();
                FormPrinterSettings.ps = shown;
                Main.main.printPanel.XHeadMasterLocation = xHead;
                Main.main.printerWidth = width;
            });
            RegistryKey printerKey = Utils.Custom.BaseKey.CreateSubKey("printer");
            // Passing false lets a printer that was never saved be skipped without an exception.
            foreach (string p in printers) printerKey.DeleteSubKeyTree(p, false);
        }

        [Fact]
        public void SettingsOfEveryKindComeBackUnderTheirPrinterNameOnly()
        {
            w.Ui(() =>
            {
                string printer = NewPrinter();
                FormPrinterSettings f = NewForm();
                Find<NumericUpDown>(f, "NUDXG0Speed").Value = 24000.5m;
                Find<NumericUpDown>(f, "NUDG54Xoffset").Value = -123.125m;
                Find<NumericUpDown>(f, "NUDG38YStart").Value = 7m;
                Find<CheckBox>(f, "CBLeftHandXaxis").Checked = true;
                // The indeterminate state is saved and read back as the "None" text checked below.
                f.CBInvertZHomeSense.CheckState = CheckState.Indeterminate;
                Find<ComboBox>(f, "comboBoxProbeType").SelectedIndex = 2;
                f.filament3.BackColor = Color.FromArgb(255, 10, 20, 30);
                // Copies the filament buttons' colours into HeadFilamentColors, which load must
                // also restore.
                f.SetFilamentColors();
                // The head location is saved with the printer as well, so it is reset to 0 before
                // the load to prove that load brings it back.
                Main.main.printPanel.XHeadMasterLocation = 12.5f;
                f.save(printer);

                Main.main.printPanel.XHeadMasterLocation = 0f;
                FormPrinterSettings g = NewForm();
                g.load(printer);

                Assert.Equal(24000.5m, Find<NumericUpDown>(g, "NUDXG0Speed").Value);
                Assert.Equal(-123.125m, Find<NumericUpDown>(g, "NUDG54Xoffset").Value);
                Assert.Equal(7m, Find<NumericUpDown>(g, "NUDG38YStart").Value);
                Assert.True(g.CBLeftHandXaxis.Checked);
                Assert.True(g.LeftHandXaxis);
                Assert.Equal("None", g.CBInvertZHomeSense.Text);
                Assert.Equal("Edge Finder", Find<ComboBox>(g, "comboBoxProbeType").SelectedItem);
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), g.HeadFilamentColors[2].ToArgb());
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), g.filament3.BackColor.ToArgb());
                Assert.Equal(12.5f, Main.main.printPanel.XHeadMasterLocation);

                // Another printer has its own values: a fresh one keeps the form's defaults.
                g.load(NewPrinter());
                Assert.Equal(24000.5m, Find<NumericUpDown>(g, "NUDXG0Speed").Value);
                FormPrinterSettings h = NewForm();
                // A new form loading the empty printer keeps its defaults: 0, not left-handed,
                // "Low".
                h.load(printers[1]);
                Assert.Equal(0m, Find<NumericUpDown>(h, "NUDXG0Speed").Value);
                Assert.False(h.LeftHandXaxis);
                Assert.Equal("Low", h.CBInvertZHomeSense.Text);
            });
        }

        [Fact]
        public void SwitchingPrintersTellsTheSubscriberTheNewPrintersKey()
        {
            w.Ui(() =>
            {
                string printer = NewPrinter();
                FormPrinterSettings f = NewForm();
                RegistryKey seen = null;
                // The event receives the key of the printer that was loaded.
                f.eventPrinterChanged += (key, changed) => seen = key;

                f.load(printer);

                Assert.NotNull(seen);
                Assert.EndsWith("\\" + printer, seen.Name);
                // The key passed to the event is the very object the form keeps as
                // currentPrinterKey.
                Assert.Same(f.currentPrinterKey, seen);
            });
        }

        [Fact]
        public void SettingsTextIsAppliedAndSavedUnderTheCurrentPrinter()
        {
            w.Ui(() =>
            {
                string printer = NewPrinter();
                FormPrinterSettings f = NewForm();
                f.load(printer);
                int raised = 0;
                f.eventPrinterChanged += (key, changed) => raised++;
                // The text mixes CRLF and LF line ends, spaces around "=" or none, values that are
                // not numbers, and a line with no setting; only readable values take effect.
                Main.main.RTBGCodeEditor.Text = "NUDXMaxTravelInMM = 321\r\nNUDYMaxTravelInMM = abc\nXHeadMasterLocation = x\nCBZaxisUP=1\nCBInvertXHomeSense = 1\nnot a setting\n";

                f.laodSettingsFromTextBoxText();
                // Applying pushes the width to Main.main and saves to the current printer, raising
                // the change event once.
                f.applyAndSaveSettings();

                Assert.Equal(321f, f.PrintAreaWidth);
                Assert.True(f.ZaxisUP);
                // The value 1 sets the X home sense to "High".
                Assert.Equal("High", f.CBInvertXHomeSense.Text);
                Assert.Equal(321f, Main.main.printerWidth);
                Assert.Equal(1, raised);
                RegistryKey key = Utils.Custom.BaseKey.CreateSubKey("printer").CreateSubKey(printer);
                // The registry keeps the values as strings, as written in the text.
                Assert.Equal("321", key.GetValue("NUDXMaxTravelInMM"));
                Assert.Equal("1", key.GetValue("CBZaxisUP"));
                Assert.Equal("1", key.GetValue("CBInvertXHomeSense"));
            });
        }

        [Fact]
        public void G0ParametersOfTheSixAxesReachThePrinter()
        {
            // Connects so that the commands have a printer to reach.
            w.Connect();
            w.Ui(() =>
            {
                FormPrinterSettings f = NewForm();
                Find<NumericUpDown>(f, "NUDZG0Speed").Value = 900m;

                f.SendG0ParametersToPrinter();

            });
            // Each axis's parameter goes out as an M762 P666 S1 line with name=value after the
            // semicolon, and unset ones are sent as 0; the log is the failure message.
            Assert.True(w.Wait(() => w.Log().Contains("M762 P666 S1;NUDZG0Speed=900") && w.Log().Contains("M762 P666 S1;NUDCNoRampSpeed=0")), w.Log());
        }
    }
}
