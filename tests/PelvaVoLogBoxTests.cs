/*
 * Checks the log box: each log category keeps its own colour on screen, show switches hide lines,
 * logging goes to a day file under a chosen folder, settings round-trip through the
 * comma-separated serialized string, the display is trimmed to a line limit, and the context menu
 * saves the display. Each test uses a new box and a per-test temp folder that Dispose deletes with
 * its contents.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelvaVo;
using Xunit;

namespace Repetrel.Tests
{
    public class PelvaVoLogBoxTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pelvavo-log-" + Guid.NewGuid().ToString("N"));

        public PelvaVoLogBoxTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Selects the first match of text in the rich text box and reads the selection's colour;
        /// this changes the box's current selection as a side effect.
        /// </summary>
        static Color ColorOf(LogMasterRichTextBox box, string text)
        {
            box.Rtb.Select(box.Rtb.Text.IndexOf(text), text.Length);
            return box.Rtb.SelectionColor;
        }

        [Fact]
        public void LogLinesShowInTheirCategoryColourAndClear()
        {
            var box = new LogMasterRichTextBox();
            box.addErrorLog("motor stall");
            box.addEventLogTD("homed");
            box.addDataLogTD("ok T0", Color.Lime);

            // Colours are compared by ToArgb because Color equality also compares names, so a
            // named colour would not equal the same ARGB read back from the text box.
            Assert.Equal(Color.Fuchsia.ToArgb(), ColorOf(box, "motor stall").ToArgb());
            Assert.Equal(Color.Cyan.ToArgb(), ColorOf(box, "homed").ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), ColorOf(box, "ok T0").ToArgb());

            // With SHOW_ERRORS off, later error lines never reach the display.
            box.SHOW_ERRORS = false;
            box.addErrorLog("hidden error");
            Assert.DoesNotContain("hidden error", box.Rtb.Text);

            box.Clear();
            Assert.Equal("", box.Rtb.Text);
        }

        [Fact]
        public void EnabledLoggingWritesTheDayFileInTheGivenFolder()
        {
            var box = new LogMasterRichTextBox();
            // Logging is switched on only between EnableALLLogging and DisableALLLogging, so the
            // second error must not reach the file.
            box.EnableALLLogging(dir);
            box.addErrorLog("E42 thermistor open");
            box.DisableALLLogging();
            box.addErrorLog("after disable");

            DateTime now = DateTime.Now;
            // The day file is dir/year/month/day.txt with unpadded numbers; for example, March 7
            // gives "3\7.txt" under the year folder.
            string file = Path.Combine(dir, now.Year.ToString(), now.Month.ToString(), now.Day + ".txt");
            string logged = File.ReadAllText(file);
            Assert.Contains("E42 thermistor open", logged);
            Assert.DoesNotContain("after disable", logged);
        }

        [Fact]
        public void SavedSettingsReadBackIntoAnotherBox()
        {
            var box = new LogMasterRichTextBox();
            box.LOG_Directory = dir;
            box.LOG_ERRORS = true;
            box.SHOW_EVENTS = false;
            box.checkBoxWordWrap.Checked = true;
            box.NudMaxLinesToDisplay.Value = 250;
            // serializeTool returns the settings as comma-separated fields, which the truncation
            // below relies on.
            string settings = box.serializeTool();

            var other = new LogMasterRichTextBox();
            Assert.True(other.DeSerialize(settings));
            // Serializing the restored box must give back exactly the same string, so every field
            // round-trips.
            Assert.Equal(settings, other.serializeTool());
            Assert.True(other.LOG_ERRORS);
            Assert.False(other.SHOW_EVENTS);
            Assert.Equal(dir, other.LOG_Directory);

            // A string cut short applies what it has and reports failure.
            Assert.False(new LogMasterRichTextBox().DeSerialize(string.Join(",", settings.Split(',').Take(12))));
        }

        [Fact]
        public void DisplayIsTrimmedPastTheMaximumLineCount()
        {
            var box = new LogMasterRichTextBox();
            // With a limit of 10 and 40 lines written, the bound of 12 leaves slack for a trailing
            // empty line and for trimming that happens in steps.
            box.NudMaxLinesToDisplay.Value = 10;
            for (int i = 0; i < 40; i++)
                box.addEventLog("line " + i + "\n");
            Assert.True(box.Rtb.Lines.Length <= 12, box.Rtb.Lines.Length + " lines kept");
            // Trimming drops the oldest lines, so the newest one is always kept.
            Assert.Contains("line 39", box.Rtb.Text);
        }

        [Fact]
        public void SaveEntireLogWritesTheDisplayToTheLogFilesFolder()
        {
            var box = new LogMasterRichTextBox();
            box.InstallPath = dir;
            box.addEventLog("saved line");
            // The menu item is found by the start of its text and clicked as the user would click
            // it.
            box.Rtb.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("Save To Default File")).PerformClick();

            // The save goes to a "Log Files" folder under InstallPath; Single fails if it wrote
            // none or more than one file.
            string saved = Directory.GetFiles(Path.Combine(dir, "Log Files")).Single();
            Assert.StartsWith("User Log ", Path.GetFileName(saved));
            Assert.Contains("saved line", File.ReadAllText(saved));
        }
    }
}
