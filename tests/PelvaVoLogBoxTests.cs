/*
 * Exercises LogMasterRichTextBox through its public switches, methods and context menu: line
 * colours per category, the show and log flags, day files written under a folder, a settings
 * string read back into a second box, trimming of the display, parsing of stored lines and saving
 * the display. Each test builds its own box. The constructor creates a unique temp folder and
 * Dispose deletes it recursively, so xUnit gives every test a fresh folder.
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
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so concurrent or repeated runs
        /// never share a folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "pelvavo-log-" + Guid.NewGuid().ToString("N"));

        public PelvaVoLogBoxTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Recursive delete also removes the year and month subfolders that logging creates.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Reads the colour at the first occurrence of the text, so each text checked must appear
        /// only once in the box.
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

            // Colours are compared by ARGB because Color equality also compares the known-colour
            // name, so Fuchsia and an equal FromArgb value would differ.
            Assert.Equal(Color.Fuchsia.ToArgb(), ColorOf(box, "motor stall").ToArgb());
            Assert.Equal(Color.Cyan.ToArgb(), ColorOf(box, "homed").ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), ColorOf(box, "ok T0").ToArgb());

            // With SHOW_ERRORS off, an error is not added to the display at all.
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
            box.EnableALLLogging(dir);
            // Logging stays on for every category except events.
            box.LOG_EVENTS = false;
            box.addErrorLog("E42 thermistor open");
            box.addEventLog("homed, shown but not logged");
            box.DisableALLLogging();
            box.addErrorLog("after disable");

            DateTime now = DateTime.Now;
            // The expected path is folder/year/month/day.txt, with month and day not zero-padded,
            // for example dir/2/7.txt under the year folder.
            string file = Path.Combine(dir, now.Year.ToString(), now.Month.ToString(), now.Day + ".txt");
            string logged = File.ReadAllText(file);
            // Each entry is written once, and only for a category whose logging is on.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(logged, "E42 thermistor open"));
            // The event entry still reaches the display, but not the file.
            Assert.DoesNotContain("homed", logged);
            Assert.DoesNotContain("after disable", logged);

            // Starting the file stream again closes the open one first, so the day file reopens.
            ToolStripItem start = box.Rtb.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("Start File Stream"));
            start.PerformClick();
            start.PerformClick();
            // LOG_ERRORS is set back on because DisableALLLogging ran before the restart.
            box.LOG_ERRORS = true;
            box.addErrorLog("E43 after restart");
            // Logging is stopped before the file is read, as in the first half of the test.
            box.DisableALLLogging();
            Assert.Contains("E43 after restart", File.ReadAllText(file));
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
            // The settings string holds comma-separated fields, which the short-string check below
            // relies on.
            string settings = box.serializeTool();

            var other = new LogMasterRichTextBox();
            Assert.True(other.DeSerialize(settings));
            // Equal strings show that every field written by serializeTool is read back by
            // DeSerialize.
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
            // Each added line ends in "\n". The Lines array then includes an empty last line, so
            // up to 12 entries are allowed for a limit of 10.
            box.NudMaxLinesToDisplay.Value = 10;
            for (int i = 0; i < 40; i++)
                box.addEventLog("line " + i + "\n");
            Assert.True(box.Rtb.Lines.Length <= 12, box.Rtb.Lines.Length + " lines kept");
            // The newest line survives, so trimming removes lines from the top.
            Assert.Contains("line 39", box.Rtb.Text);

            // Lines added with their own font are trimmed the same way.
            var fonts = new LogMasterRichTextBox();
            fonts.NudMaxLinesToDisplay.Value = 10;
            for (int i = 0; i < 40; i++)
                fonts.addEventLogTD("font line " + i, Color.White, fonts.Font);
            Assert.True(fonts.Rtb.Lines.Length <= 12, fonts.Rtb.Lines.Length + " lines kept");
            Assert.Contains("font line 39", fonts.Rtb.Text);
        }

        [Fact]
        public void ParseShowsTimeStreamLinesAndDropsOthers()
        {
            var box = new LogMasterRichTextBox();
            // There are three stored lines. The first has the non-numeric id "abcd", the second an
            // empty message and the third a full entry.
            box.Rtb.Text = "abcd;12:00;ERR;Motor;stall\n0123;12:00;ERR;Motor;\n0124;12:01;ERR;Motor;stall";
            box.ParseRtbAndColorize();
            // Parsing drops the id's leading zero (0123 becomes 123), pads ERR to six characters
            // and adds "> " after the source.
            Assert.Contains("123 12:00 ERR   Motor>  ", box.Rtb.Text);
            Assert.Contains("124 12:01 ERR   Motor>  stall", box.Rtb.Text);
            Assert.DoesNotContain("abcd", box.Rtb.Text);
        }

        [Fact]
        public void SaveEntireLogWritesTheDisplayToTheLogFilesFolder()
        {
            var box = new LogMasterRichTextBox();
            // Saving goes under InstallPath in a "Log Files" subfolder. Single() asserts that
            // exactly one file is written there.
            box.InstallPath = dir;
            box.addEventLog("saved line");
            box.Rtb.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("Save To Default File")).PerformClick();

            string saved = Directory.GetFiles(Path.Combine(dir, "Log Files")).Single();
            Assert.StartsWith("User Log ", Path.GetFileName(saved));
            Assert.Contains("saved line", File.ReadAllText(saved));
        }
    }
}
