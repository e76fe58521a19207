/*
 * Checks RegMemory's static persistence helpers: recent-file histories per ActionFileTypes value,
 * the last folder per type, typed preferences, saved window bounds, and menus filled from a
 * history or from a folder. The stored values are kept between tests, so each test uses fresh temp
 * files and its own utilsTest key names. The shared "Utils windows" collection keeps these tests
 * from running alongside the capture tests. Menu items built by RegMemory carry a Dictionary in
 * Tag whose "path" entry holds the full file path, and PathOf reads that entry back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Utils;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>
    /// RegMemory: recent files, last folders, preferences and window places, kept in Mono's
    /// emulated registry and the user settings file.
    /// </summary>
    [Collection("Utils windows")]
    public class UtilsRegMemoryTests
    {
        /// <summary>
        /// Each call gives a new, empty folder. It is not deleted afterwards.
        /// </summary>
        static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "utils-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The casts throw if an item's Tag is not that dictionary. The duplicate count below
        /// therefore skips the OPEN NEW.GCODE item before calling this.
        /// </summary>
        static string PathOf(ToolStripItem item)
        {
            return (string)((Dictionary<string, object>)item.Tag)["path"];
        }

        [Fact]
        public void OpenedFilesAreListedNewestFirstInTheirRecentMenu()
        {
            string dir = NewTempDir();
            string a = Path.Combine(dir, "a.gcode");
            string b = Path.Combine(dir, "b.gcode");
            File.WriteAllText(a, "G1 X1");
            File.WriteAllText(b, "G1 X2");
            // Menus are built with this static click handler, which is set to do nothing here.
            RegMemory.OpenRecentFileHandler = (s, e) => { };

            Assert.True(RegMemory.RegisterFileToOpen(a, ActionFileTypes.GCODE));
            Assert.True(RegMemory.RegisterFileToOpen(b, ActionFileTypes.GCODE));
            // Registering a again moves it back to the front rather than adding a second entry.
            // The expected order is a, then b.
            Assert.True(RegMemory.RegisterFileToOpen(a, ActionFileTypes.GCODE));

            var menu = new ToolStripMenuItem();
            RegMemory.PopulateTSMIWithRecentFiles(menu, RegMemory.GCODEFileHistory, ActionFileTypes.GCODE);
            // Closing the drop-down leaves no menu window open on the test display.
            menu.DropDown.Close();

            // The first item is the OPEN NEW.GCODE entry, so history entries start at index 1.
            Assert.Equal("OPEN NEW.GCODE", menu.DropDownItems[0].Name);
            Assert.Equal(a, PathOf(menu.DropDownItems[1]));
            // The item text is the file name only. The full path is kept in Tag.
            Assert.Equal("a.gcode", menu.DropDownItems[1].Text);
            Assert.Equal(b, PathOf(menu.DropDownItems[2]));
            int copiesOfA = 0;
            foreach (ToolStripItem item in menu.DropDownItems)
                if (item.Name != "OPEN NEW.GCODE" && PathOf(item) == a) copiesOfA++;
            // Exactly one item points at a, proving it was not listed twice.
            Assert.Equal(1, copiesOfA);
        }

        [Fact]
        public void EveryFileTypeReadsBackTheListItSaves()
        {
            string dir = NewTempDir();
            // Each enum value's name doubles as the history key passed to GetFilesHistoryList. The
            // First node is the most recently registered file.
            foreach (ActionFileTypes type in Enum.GetValues(typeof(ActionFileTypes)))
            {
                string file = Path.Combine(dir, "part-" + type);
                File.WriteAllText(file, "x");
                Assert.True(RegMemory.RegisterFileToOpen(file, type));
                var list = new RegMemory.GetFilesHistoryList(type.ToString(), 25);
                Assert.Equal(file, list.fileHistoryList.First.Value.file);
            }

            // A picture registered with its extension's type is listed in the picture history.
            string picture = Path.Combine(dir, "photo.png");
            File.WriteAllText(picture, "x");
            // ".png" maps to IMG. That file is then found at the front of the history read under
            // the key "BMP".
            Assert.True(RegMemory.RegisterFileToOpen(picture, RegMemory.GetActionFileTypeWithExtension(".png")));
            Assert.Equal(picture, new RegMemory.GetFilesHistoryList("BMP", 25).fileHistoryList.First.Value.file);
        }

        [Fact]
        public void MissingFileIsNotRegistered()
        {
            // A path that does not exist is refused.
            Assert.False(RegMemory.RegisterFileToOpen(Path.Combine(NewTempDir(), "gone.stl"), ActionFileTypes.STL));
        }

        [Fact]
        public void LastFolderIsKeptPerFileType()
        {
            string stepDir = NewTempDir();
            string part = Path.Combine(stepDir, "part.stp");
            File.WriteAllText(part, "ISO-10303-21;");
            string imageFolder = NewTempDir();

            // ".stp" maps to STEP, as the extension test below also asserts.
            RegMemory.RegisterFileToOpen(part, RegMemory.GetActionFileTypeWithExtension(".stp"));
            RegMemory.RegisterFileToOpen(imageFolder, ActionFileTypes.IMGFOLDER);

            // A file stores its folder, a folder stores itself.
            Assert.Equal(stepDir, RegMemory.GetLastdirectoryUsed(ActionFileTypes.STEP));
            Assert.Equal(imageFolder, RegMemory.GetLastdirectoryUsed(ActionFileTypes.IMGFOLDER));
        }

        [Fact]
        public void PreferencesAreTypedValuesUnderTheWindowKey()
        {
            RegMemory.SetInt("utilsTestInt", 42);
            // 5000000000 is above int.MaxValue (2147483647), so reading it back shows the value
            // was not cut to 32 bits.
            RegMemory.SetLong("utilsTestLong", 5000000000L);
            RegMemory.SetBool("utilsTestBool", true);
            RegMemory.SetColor("utilsTestColor", Color.FromArgb(255, 10, 20, 30));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Doubles are stored with '.' whatever the user's locale.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                RegMemory.SetDouble("utilsTestDouble", 1.5);
                Assert.Equal(1.5, RegMemory.GetDouble("utilsTestDouble", 0));
            }
            finally
            {
                // The thread's culture is restored in finally so later code on this thread is
                // unaffected, even if the assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(42, RegMemory.GetInt("utilsTestInt", 0));
            Assert.Equal(5000000000L, RegMemory.GetLong("utilsTestLong", 0));
            Assert.True(RegMemory.GetBool("utilsTestBool", false));
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), RegMemory.GetColor("utilsTestColor", Color.Black).ToArgb());
            // A key that was never written returns the given default.
            Assert.Equal(7, RegMemory.GetInt("utilsTestNeverSet", 7));
            // Preferences are stored as strings in the "window" subkey of Custom.BaseKey.
            Assert.Equal("1.5", Custom.BaseKey.OpenSubKey("window").GetValue("utilsTestDouble"));
        }

        [Fact]
        public void WindowPlaceIsStoredAndRestored()
        {
            var place = new Rectangle(40, 50, 320, 240);
            using (var stored = new Form())
            {
                stored.StartPosition = FormStartPosition.Manual;
                stored.DesktopBounds = place;
                // The first form is disposed before the second reads the place back, so only the
                // stored value links the two.
                RegMemory.StoreWindowPos("utilsTestWindow", stored, true, false);
            }
            using (var restored = new Form())
            {
                RegMemory.RestoreWindowPos("utilsTestWindow", restored);
                Assert.Equal(place, restored.DesktopBounds);
            }
        }

        [Fact]
        public void WindowPlaceOffEveryScreenIsNotRestored()
        {
            // The stored place starts at -9000,-9000, which lies on no screen, so restoring it
            // must leave the form where it was.
            RegMemory.SetString("utilsTestLostWindow", "-9000|-9000|300|200|Normal");
            using (var form = new Form())
            {
                Rectangle before = form.DesktopBounds;
                RegMemory.RestoreWindowPos("utilsTestLostWindow", form);
                Assert.Equal(before, form.DesktopBounds);
            }
        }

        [Fact]
        public void FileTypeFollowsTheExtension()
        {
            Assert.Equal(ActionFileTypes.STL, RegMemory.GetActionFileTypeWithExtension(".stl"));
            // The extension is matched without a leading dot and regardless of case.
            Assert.Equal(ActionFileTypes.STEP, RegMemory.GetActionFileTypeWithExtension("STP"));
            Assert.Equal(ActionFileTypes.IMG, RegMemory.GetActionFileTypeWithExtension(".png"));
            Assert.Equal(ActionFileTypes.HYPROJ, RegMemory.GetActionFileTypeWithExtension(".hyproj"));
            // An unknown extension maps to NONE.
            Assert.Equal(ActionFileTypes.NONE, RegMemory.GetActionFileTypeWithExtension(".xyz"));
        }

        [Fact]
        public void FolderMenuListsTheFolderFiles()
        {
            string dir = NewTempDir();
            File.WriteAllText(Path.Combine(dir, "manual.pdf"), "%PDF");
            File.WriteAllText(Path.Combine(dir, "guide.pdf"), "%PDF");
            var menu = new ToolStripMenuItem();

            RegMemory.PopulateTSMIWithFilesInFolder(menu, dir, ActionFileTypes.PDF, (s, e) => { });
            menu.DropDown.Close();

            var byText = new Dictionary<string, string>();
            // Item text is the file name without its extension, and each item's Tag holds the full
            // path.
            foreach (ToolStripItem item in menu.DropDownItems) byText[item.Text] = PathOf(item);
            Assert.Equal(2, byText.Count);
            Assert.Equal(Path.Combine(dir, "manual.pdf"), byText["manual"]);
            Assert.Equal(Path.Combine(dir, "guide.pdf"), byText["guide"]);

            // A missing folder leaves the menu empty.
            RegMemory.PopulateTSMIWithFilesInFolder(menu, Path.Combine(dir, "missing"), ActionFileTypes.PDF, (s, e) => { });
            // The earlier two items are gone, so populating clears the menu before listing, even
            // when the folder is missing.
            Assert.Empty(menu.DropDownItems);
        }
    }
}
