/*
 * Checks SafeLoader, which puts saved text values and colours into WinForms controls: numbers
 * clamped to the control's range, combo boxes chosen by text, colour buttons given an unsigned
 * ARGB string, toggle buttons set by "True", and RGBA colours parsed from string arrays with
 * Fuchsia as the fallback. Text that cannot be read leaves the control as it was, and the toggle
 * test checks that a click flips the state before the Click handlers run.
 */
using System.Drawing;
using System.Windows.Forms;
using PelvaVo;
using Xunit;

namespace Repetrel.Tests
{
    public class PelvaVoSafeLoaderTests
    {
        /// <summary>
        /// One loader serves every call in a test; nothing it is given here depends on earlier
        /// calls.
        /// </summary>
        readonly SafeLoader loader = new SafeLoader();

        [Fact]
        public void SavedValuesAndColoursLoadIntoControls()
        {
            var nud = new NumericUpDown { Minimum = 0, Maximum = 300, DecimalPlaces = 1 };
            // The colour argument also sets the control's ForeColor.
            loader.Load(nud, "212.5", Color.Red);
            Assert.Equal(212.5m, nud.Value);
            Assert.Equal(Color.Red, nud.ForeColor);

            var combo = new ComboBox();
            combo.Items.AddRange(new object[] { "PLA", "ABS", "PETG" });
            // "abs" selects "ABS", so the match ignores case and gives index 1.
            loader.Load(combo, "abs");
            Assert.Equal(1, combo.SelectedIndex);

            var colorButton = new ColorButton();
            // The ARGB is written as an unsigned decimal: alpha 128 sets the top bit, so the
            // signed int would be negative, and the cast keeps the text positive.
            loader.Load(colorButton, ((uint)Color.FromArgb(128, 10, 20, 30).ToArgb()).ToString());
            Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), colorButton.CurrentColor.ToArgb());

            var toggle = new ToggleButton { CheckedText = "ON", UncheckedText = "OFF" };
            loader.Load(toggle, "True");
            Assert.True(toggle.STATE);
            Assert.Equal("ON", toggle.Text);
        }

        [Fact]
        public void OutOfRangeIsClampedAndUnreadableTextIsIgnored()
        {
            var nud = new NumericUpDown { Minimum = 0, Maximum = 100, Value = 7 };
            // 150 is above Maximum 100, so the value is clamped to 100; -3 below Minimum gives 0.
            loader.Load(nud, "150");
            Assert.Equal(100, nud.Value);
            loader.Load(nud, "-3");
            Assert.Equal(0, nud.Value);
            nud.Value = 7;
            // Text that is not a number changes nothing, so the value stays at 7.
            loader.Load(nud, "hot");
            Assert.Equal(7, nud.Value);

            var colorButton = new ColorButton { CurrentColor = Color.Blue };
            // Neither "-1" nor an empty string is taken as a colour, so Blue remains.
            loader.Load(colorButton, "-1");
            loader.Load(colorButton, "");
            Assert.Equal(Color.Blue, colorButton.CurrentColor);

            var combo = new ComboBox();
            combo.Items.AddRange(new object[] { "PLA", "ABS" });
            // A name missing from the list falls back to the first item, index 0.
            loader.SetSelectedIndexByString(combo, "Nylon");
            Assert.Equal(0, combo.SelectedIndex);
        }

        [Fact]
        public void ParseColorReadsRedGreenBlueAlpha()
        {
            // The fields are read in the order red, green, blue, alpha.
            Color c = loader.ParseColor(new[] { "10", "20", "30", "255" });
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), c.ToArgb());
            // A field that is not a number, or fewer than four fields, gives Fuchsia.
            Assert.Equal(Color.Fuchsia, loader.ParseColor(new[] { "10", "x", "30", "255" }));
            Assert.Equal(Color.Fuchsia, loader.ParseColor(new[] { "10", "20" }));
        }

        [Fact]
        public void ToggleButtonClickFlipsStateBeforeHandlersRun()
        {
            var toggle = new ToggleButton { CheckedColor = Color.Yellow, UncheckedColor = Color.Lime, CheckedText = "Inch", UncheckedText = "MM" };
            bool seen = false;
            // The handler reads STATE while Click runs; seeing true proves the state was flipped
            // first.
            toggle.Click += (s, e) => seen = toggle.STATE;
            toggle.PerformClick();
            Assert.True(seen);
            Assert.Equal("Inch", toggle.Text);
            // The checked state also takes CheckedText and CheckedColor; the second click returns
            // to the unchecked text.
            Assert.Equal(Color.Yellow, toggle.BackColor);
            toggle.PerformClick();
            Assert.False(toggle.STATE);
            Assert.Equal("MM", toggle.Text);
        }
    }
}
