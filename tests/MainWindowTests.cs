// The program's jobs through the main window as Program starts it; fixture: tests/MainWindowFixture.cs.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Repetrel;
using Utils;
using Xunit;

/// <summary>
/// All tests in this collection share the one main-window fixture. Each test therefore sees the
/// tree, settings and printer connection left by earlier ones and must not expect an empty project.
/// </summary>
[Collection("Main window")]
public class MainWindowTests
{
    readonly MainWindow w;
    /// <summary>
    /// xUnit passes in the shared collection fixture.
    /// </summary>
    public MainWindowTests(MainWindow w) { this.w = w; }

    [Fact]
    public void SecondInstanceHandsItsFileToTheRunningWindow()
    {
        // Written into the fixture's folder, so the full path is known for the check on Args.txt.
        string stl = w.Cube("handed.stl");
        // The running window holds the instance lock, so this second start only passes its argument on.
        string exe = new Uri(typeof(Main).Assembly.CodeBase).LocalPath;   // CodeBase: the runner may run a shadow copy
        // Runs the program under mono with the STL path as its only argument.
        var second = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{stl}\"") { UseShellExecute = false });
        // The second start must end by itself within a minute, having only handed its argument on.
        Assert.True(second.WaitForExit(60000));
        // The handover goes through Args.txt, which holds the full path.
        Assert.Equal(stl, File.ReadAllText("C:/Repetrel/Args.txt").Trim());
        // Polls on the window's thread for up to 15 s until a node for handed.stl appears.
        Assert.True(w.Wait(() => w.Nodes().Any(n => n.ACTIONOBJECT != null && Path.GetFileName(n.ACTIONOBJECT.fullFileName ?? "") == "handed.stl")));
    }

    [Fact]
    public void ProjectSavedAsHyprojOpensAgainWithItsObjects()
    {
        string gcode = w.Write("bracket.gcode", "G1 X10 Y10 F1200\nG1 X20\n");
        string project = Path.Combine(w.Dir, "job1.hyproj");
        // One UI call, so the save sees both the opened file and the project location.
        w.Ui(() =>
        {
            w.Main.ProjectComposerControl1.OpenandSaveRecent(gcode);
            w.Main.projectLocation = project;
            w.Main.saveToolStripMenuItem.PerformClick();
        });
        Assert.True(File.Exists(project));
        // Saving copies each object's file into a folder named after the project under
        // C:/RepetrelProjects and writes the combined Project.Gcode there.
        Assert.True(File.Exists("C:/RepetrelProjects/job1/bracket.gcode"));
        Assert.Contains("G1 X20", File.ReadAllText("C:/RepetrelProjects/job1/Project.Gcode"));
        // Emptying the tree first means any node found below can only come from the reopened
        // project.
        w.Ui(() => { w.Main.ProjectComposerControl1.treeViewActionObjects.Nodes.Clear(); w.Main.OpenandLoadProject(project); });
        // Single also proves the file came back exactly once. FULLFILENAME keeps the original
        // path, not the copy in the project folder.
        GcodeActionObject reopened = w.Ui(() => w.Nodes().Select(n => n.ACTIONOBJECT).OfType<GcodeActionObject>().Single(g => g.FULLFILENAME == gcode));
        Assert.Contains("G1 X20", reopened.GcodeEditor.Text);
    }

    [Fact]
    public void PickAndPlaceTablesOpenIntoThePrintPanelsGrids()
    {
        // The centres span X 10.5..30 and Y 5.25..20, the bounds asserted below.
        string centres = w.Write("board.csv", "Designator,Footprint,Mid X,Mid Y,Rotation\nR1,0603,10.5,20,90\nC1,0805,30,5.25,0\n");
        string feeders = w.Write("reelsSOURCE.csv", "Feeder,Part,X,Y\nF1,0603,100,10\nF2,0805,100,20\nF3,1206,100,30\n");
        ProjectComposer pc = w.Main.ProjectComposerControl1;
        // Counts data rows only, leaving out the grid's blank new-entry row.
        Func<DataGridView, int> rows = g => w.Ui(() => g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        w.Ui(() => pc.OpenandSaveRecent(centres));   // a file named on the command line or by a second start
        // Last is used because earlier tests may leave other objects in the shared tree.
        PickPlaceActionObject board = w.Ui(() => w.Nodes().Select(n => n.ACTIONOBJECT).OfType<PickPlaceActionObject>().Last());
        Assert.Equal((10.5f, 30f, 5.25f, 20f), (board.XMin, board.XMax, board.YMin, board.YMax));
        Assert.Equal(2, rows(w.Main.printPanel.DGVPickNPlacePCB));

        // The menu's OPEN CSV takes the feeder file; its history then reopens the centres.
        ToolStripMenuItem pnp = w.Ui(() => pc.TSMIEdit_AddObjects.DropDownItems.Find("pickAndPlaceGridToolStripMenuItem", true).OfType<ToolStripMenuItem>().Single());
        // The private hover handler builds the drop-down with the OPEN NEW.CSV entry and the file
        // history.
        Action hover = () => typeof(ProjectComposer).GetMethod("pickAndPlaceGridToolStripMenuItem_MouseHover", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(pc, new object[] { pnp, EventArgs.Empty });
        w.Ui(hover);
        // Modal clicks the entry on the window's thread and types the feeder file into the open
        // dialog.
        w.Modal(w.Ui(() => pnp.DropDownItems["OPEN NEW.CSV"]), MainWindow.FileName(feeders));
        Assert.Equal(3, rows(w.Main.printPanel.DGVPickNPlaceFeeder));
        // Hovering again rebuilds the history list, which now holds board.csv, and that entry
        // reopens it.
        w.Ui(() => { hover(); pnp.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.Contains("board.csv")).PerformClick(); });
        // The reopen adds a second node for the same centres file.
        Assert.Equal(2, w.Ui(() => w.Nodes().Count(n => n.ACTIONOBJECT is PickPlaceActionObject && n.ACTIONOBJECT.FULLFILENAME == centres)));
        // The board grid is refilled, not appended to: still 2 rows, not 4.
        Assert.Equal(2, rows(w.Main.printPanel.DGVPickNPlacePCB));
    }

    [Fact]
    public void GcodeFilePrintsToTheStandInPrinterWithProgress()
    {
        // Opens the printer port if needed and waits until no earlier job is running.
        w.Connect();
        // Thirty moves, X1 through X30, so progress can pass halfway while being sampled.
        string gcode = w.Write("print.gcode", string.Join("\n", Enumerable.Range(1, 30).Select(i => $"G1 X{i} F3000")) + "\n");
        w.Ui(() =>
        {
            w.Main.ProjectComposerControl1.OpenandSaveRecent(gcode);
            w.Main.toolRunJob.PerformClick();
        });
        float progress = 0;
        // "<- " marks a line the printer received. Progress is sampled on every poll, because the
        // bar returns to 0 afterwards.
        Assert.True(w.Wait(() => { progress = Math.Max(progress, (float)w.Main.ProgressBarPrintJob.Value); return w.Log().Contains("<- G1 X30 F3000"); }));
        Assert.True(w.Wait(() => { progress = Math.Max(progress, (float)w.Main.ProgressBarPrintJob.Value); return !w.Main.serialCommTool1.PrintJobRunning(); }));
        Assert.InRange(progress, 50f, 100f);   // the worker puts the bar back to 0 after the job
        Assert.True(w.Wait(() => w.Main.toolAction.Text == "Idle"));   // after the printer's M30, in the shipped translation

        // Text selected in the composer's editor goes to the printer as a job, and without one.
        Repetrel.GcodeClasses.GcodeEditor editor = w.Ui(() => w.Nodes().Last(n => n.ACTIONOBJECT is GcodeActionObject).ACTIONOBJECT.GcodeEditor);
        // Select(0, 12) covers exactly "G1 X41 F3000"; menu item 0 sends the selection as a job.
        w.Ui(() => { editor.Text = "G1 X41 F3000\nG1 X42 F3000\n"; editor.Select(0, 12); editor.ContextMenuStrip.Items[0].PerformClick(); });
        Assert.True(w.Wait(() => w.Log().Contains("<- G1 X41 F3000")));
        // Position 13 is the start of the second line, after the newline at 12. Menu item 1 sends
        // the selection without a job.
        w.Ui(() => { editor.Select(13, 12); editor.ContextMenuStrip.Items[1].PerformClick(); });
        Assert.True(w.Wait(() => w.Log().Contains("G1 X42 F3000\n")));
        // The finished job's code is also kept in the print history file.
        Assert.Contains("G1 X30 F3000", File.ReadAllText("C:/PrintHistory/HyrelPrintFile.Gcode"));
    }

    [Fact]
    public void MenuPrinterCommandsGoStraightToThePrinter()
    {
        w.Connect();
        w.Ui(() =>
        {
            w.Main.toolStripMenuItem18.PerformClick();                 // work light function 1
            w.Main.m7TurnOnAUXOUTPUTToolStripMenuItem.PerformClick();  // aux output 1
            w.Main.readSettingsToolStripMenuItem.PerformClick();       // controller flash settings
            w.Main.dUMPCrashDataToolStripMenuItem.PerformClick();      // crash dump
        });
        Assert.True(w.Wait(() =>
        {
            string log = w.Log();
            // The "\\t" strings match a literal backslash-t that the printer log shows before
            // these commands.
            return log.Contains("<- \\tM672 O1") && log.Contains("<- \\tM7") && log.Contains("<- \\tM761 P1 S1") && log.Contains("<- M777 S1");
        }));
    }

    [Fact]
    public void CncProgramSplitsIntoToolBlocksInTheEditor()
    {
        // A numbered program with two tool changes, ending in M17.
        string cnc = w.Write("part.cnc", "N10 M6 T1\nN20 G1 X5\nN30 M6 T2\nN40 G1 Y5\nN50 M17\n");
        w.Ui(() => w.Main.LoadDataFromFile(cnc));
        // N words are dropped. The first tool's block lands at index 1, and the block ending in
        // M17 goes to the subroutine list.
        Assert.Equal("M6 T1\nG1 X5\n", w.Ui(() => w.Main.ToolpathStrings[1]));
        Assert.Equal("M6 T2\nG1 Y5\nM17\n", w.Ui(() => w.Main.subroutinesStrings[0]));
        // The editor shows the whole program in order.
        Assert.StartsWith("M6 T1\nG1 X5\nM6 T2", w.Ui(() => w.Main.RTBGCodeEditor.Text));

        // The block after the last tool change is kept too.
        w.Ui(() => w.Main.LoadDataFromFile(w.Write("last.cnc", "N10 M6 T1\nN20 G1 X5\nN30 M6 T2\nN40 G1 Y5")));
        // Without M17, the T2 block stays a tool path, and its last line gains a line break.
        Assert.Equal("M6 T2\nG1 Y5\n", w.Ui(() => w.Main.ToolpathStrings.Last()));
    }

    [Fact]
    public void PcbCamGcodeIsImportedThroughTheEditorIntoTheProject()
    {
        // The -TOP suffix in the name decides the colour asserted below.
        string cam = w.Write("board-TOP.gcode", "G00 X1Y2\nG01 X3Y4\nM03\nM05\n");
        // FileName answers the dialog this menu item opens.
        w.Modal(w.Main.fLATCAMFILEToolStripMenuItem, MainWindow.FileName(cam));
        string converted = Path.Combine(w.Dir, "board-TOP.Repetrel.Gcode");
        // Each command loses its leading zero, coordinates get spaces between them, and G1 moves
        // gain "E.1 " before them. The result is written beside the source as .Repetrel.Gcode.
        Assert.Equal("G0 X1 Y2\nG1 E.1  X3 Y4\nM3\nM5\n", File.ReadAllText(converted));
        ActionObjectTreeNode node = w.Ui(() => w.Nodes().Last(n => n.ACTIONOBJECT is GcodeActionObject));
        Assert.Equal(Color.Red, node.ACTIONOBJECT.COLOR);   // TOP copper
        Assert.StartsWith("G0 X1 Y2", w.Ui(() => w.Main.ProjectComposerControl1.FCTBGCODEEditor.Text));
    }

    [Fact]
    public void GcodeEditorTextIsSavedToTheChosenFile()
    {
        string file = Path.Combine(w.Dir, "edited.gcode");
        w.Ui(() =>
        {
            w.Main.RTBGCodeEditor.Text = "G28\nG1 X5 F600";
            // A mouse-down marks this editor as the one the save menu acts on.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(w.Main.RTBGCodeEditor, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });   // the editor in use
        });
        w.Modal(w.Main.TSMISaveGCode, MainWindow.FileName(file));
        // The file may be written with CRLF, so line endings are normalised before comparing.
        Assert.Equal("G28\nG1 X5 F600", File.ReadAllText(file).Replace("\r\n", "\n"));
        // The saved file becomes the last G-code file opened.
        Assert.Equal(file, w.Ui(() => w.Main.LastGcodeFileOpened));
    }

    [Fact]
    public void RepetrelFolderIsZippedForTheSupportMail()
    {
        // A marker file that must show up inside the archive.
        File.WriteAllText("C:/Repetrel/support-note.txt", "ticket 7");
        string zip = "C:/Repetrel Rev " + w.Main.ShortVersion + ".zip";
        // Deleting the zip first means the archive read below is the one this click made; a
        // missing file is no error for File.Delete.
        File.Delete(zip);
        Form mail = null;
        // The mail form is modal. The answer keeps a reference to it and closes it.
        w.Modal(w.Main.rEPETRELToolStripMenuItem1, f => (mail = f).Close());
        Assert.Single(Assert.IsType<EmailForm>(mail).attachments);   // the mail form opens with the zip attached, not a message
        using (var archive = System.IO.Compression.ZipFile.OpenRead(zip))
            Assert.Contains(archive.Entries, e => e.FullName == "support-note.txt");
    }

    [Fact]
    public void FileNamedOnTheCommandLineOpensAtStart()
    {
        // Its own folders, user (registry, settings) and temporary folder, so it neither meets the running window's lock nor its printer.
        string run = Path.Combine(w.Dir, "cmdline"), home = Path.Combine(run, "home");
        Directory.CreateDirectory(home);
        MainWindow.Prepare(run, w.Root);
        string stl = w.Cube("cmdline.stl"), sms = w.Write("note.smstxt", "not an object"), shell = w.Write("run.shelltxt", "ls");
        // The two files that are not objects come first, so the STL is reached only if the start
        // gets past them.
        var info = new ProcessStartInfo("mono", $"\"{new Uri(typeof(Main).Assembly.CodeBase).LocalPath}\" \"{sms}\" \"{shell}\" \"{stl}\"") { UseShellExecute = false, WorkingDirectory = run, RedirectStandardError = true };
        // Mono keeps its user registry under HOME, so the values file checked below belongs to
        // this run alone.
        info.EnvironmentVariables["HOME"] = info.EnvironmentVariables["TMPDIR"] = home;
        using (Process program = Process.Start(info))
        {
            string values = Path.Combine(home, ".mono/registry/CurrentUser/software/repetrel/values.xml");
            Func<bool> opened = () => File.Exists(values) && File.ReadAllText(values).Contains(">" + w.Dir + "<");   // the STL folder, noted on opening
            // Waits up to a minute, or stops early if the program exits.
            w.Wait(() => opened() || program.HasExited, 60000);
            if (!program.HasExited) program.Kill();
            // On failure of an exited program, its error output is the assertion message.
            Assert.True(opened(), program.HasExited ? program.StandardError.ReadToEnd() : "");
        }
    }

    [Fact]
    public void SlicedStlComesBackIntoTheProjectAsGcode()
    {
        string stl = w.Cube("sliced.stl");
        string recipe = Path.Combine(w.Dir, "recipe");
        Directory.CreateDirectory(Path.Combine(recipe, "print"));
        // The smallest recipe the test uses: a print profile with a 0.5 mm layer height.
        File.WriteAllText(Path.Combine(recipe, "print", "fine.ini"), "layer_height = 0.5\n");
        // The slicer is a console program placed next to the test assembly.
        BasicConfiguration.basicConf.Slic3rExecutable = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainWindow).Assembly.CodeBase).LocalPath), "slic3r-console.exe");
        w.Ui(() => { Repetrel.view.Slic3r.slic3r.textBoxRecipeFolder.Text = recipe; w.Main.slicer.RunSlice(stl); });
        // Slicing finishes later, so the test waits up to a minute for the G-code node to appear.
        Assert.True(w.Wait(() => w.Nodes().Any(n => n.ACTIONOBJECT is GcodeActionObject g && (g.fullFileName ?? "").ToLower().EndsWith("sliced.gcode")), 60000));
    }

    [Fact]
    public void ScreenshotGoesIntoTheProjectFolder()
    {
        string folder = Path.Combine(w.Dir, "shots");
        Directory.CreateDirectory(folder);
        w.Ui(() =>
        {
            w.Main.WindowState = FormWindowState.Normal;
            w.Main.Bounds = new Rectangle(0, 0, 600, 400);   // inside Xvfb's default 640x480 screen
            // The screenshot is written into this folder as screenshot.bmp.
            w.Main.projectFolderFilesName = folder;
            w.Main.screenShotToProjectFolderToolStripMenuItem.PerformClick();
        });
        using (Image shot = Image.FromFile(Path.Combine(folder, "screenshot.bmp")))
            Assert.Equal(w.Ui(() => w.Main.Bounds.Size), shot.Size);
    }

    [Fact]
    public void PictureFolderIsShownAndTheSlideshowMovesOn()
    {
        string folder = Path.Combine(w.Dir, "pictures");
        Directory.CreateDirectory(folder);
        foreach (string name in new[] { "a.png", "b.png", "c.png" })
            using (var bmp = new Bitmap(8, 8)) bmp.Save(Path.Combine(folder, name));
        w.Ui(() => w.Main.CurrentPictureViewerDirectory = folder);
        w.Call("UpdateFileList");
        // The track bar's maximum equals the number of pictures found, 3.
        Assert.Equal(3, w.Ui(() => w.Main.filesListTrackBar.Maximum));
        Assert.NotNull(w.Ui(() => w.Main.pictureBoxAutoViewer.Image));
        w.Ui(() =>
        {
            w.Main.tabControlView.SelectedTab = w.Main.TPPictureViewer;   // a button clicks only while shown
            w.Main.buttonCloseImage.PerformClick();
            w.Main.SlideShow = 1;   // one picture a second
        });
        // At one picture a second, the track bar reaches 2 well within the 15 s wait.
        Assert.True(w.Wait(() => w.Main.filesListTrackBar.Value == 2));
        w.Ui(() => w.Main.button2.PerformClick());
        // button2 stops the slideshow, leaving SlideShow at 0.
        Assert.Equal(0, w.Ui(() => w.Main.SlideShow));
    }

    [Fact]
    public void PartsManagerFindsAPartAndShowsItsFolder()
    {
        string components = Path.Combine(w.Dir, "components");
        Directory.CreateDirectory(Path.Combine(components, "P1001"));
        // The description is quoted because it contains a comma. The lowercase search "bracket"
        // still matches "Bracket, blue".
        File.WriteAllText(Path.Combine(components, "PartsList.csv"), "GEPart#,Description\nP1001,\"Bracket, blue\"\nP1002,Knob\n");
        using (var bmp = new Bitmap(8, 8)) bmp.Save(Path.Combine(components, "P1001", "DefaultLabelImage.jpg"));
        // The parts root is read from the Hydra subkey of the printer's registry key.
        var hydra = w.Ui(() => w.Main.printPanel.printerKey.CreateSubKey("Hydra"));
        hydra.SetValue("textBoxSurferbuddyRootDirectory", components);
        w.Ui(() =>
        {
            w.Main.LoadPartsList();
            MainWindow.Field<ToolStripComboBox>(w.Main, "ComboBoxSearchItem").Text = "bracket";
            w.Main.TSBFindPart.PerformClick();
        });
        Assert.Equal("P1001", w.Ui(() => w.Main.DGVSearchResults.Rows[0].Cells[0].Value));
        // Only one row matches, so P1002 "Knob" is left out.
        Assert.Equal(1, w.Ui(() => w.Main.DGVSearchResults.Rows.Count));
        w.Ui(() => w.Main.DGVSearchResults.CurrentCell = w.Main.DGVSearchResults.Rows[0].Cells[0]);
        // A click on the result is expected to show the part's folder in the tree and its label
        // image.
        w.Call("DGVSearchResults_CellClick", null, new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(1, w.Ui(() => w.Main.fileSystemTreeViewPartData.Nodes.Count));
        Assert.NotNull(w.Ui(() => w.Main.pictureBoxPart.Image));
        hydra.DeleteValue("textBoxSurferbuddyRootDirectory");   // a later start would load this list again
    }

    [Fact]
    public void ExternalToolPathsAreAppliedToTheConfiguration()
    {
        // Empty files suffice, since only the paths are applied.
        string slicerExe = w.Write("slicer.exe", "");
        string cad = w.Write("cad.exe", "");
        w.Ui(() =>
        {
            w.Main.ecosystemLineItemSlic3rEXE.EXELOCATION = slicerExe;
            w.Main.ecosystemLineItemFreeCAD.EXELOCATION = cad;
            w.Main.tabControlView.SelectedTab = w.Main.TPEcosystem;
            // The tab is selected first, because the button clicks only while it is shown.
            w.Main.buttonApplySettings.PerformClick();
        });
        Assert.Equal(slicerExe, BasicConfiguration.basicConf.Slic3rExecutable);
        // The fourth line of EcosystemFileNames holds the CAD path before its '<'.
        Assert.Equal(cad, EcosystemConfiguration.ecosystemConf.EcosystemFileNames.Split('\n')[3].Split('<')[0]);
        // The path is looked up by the executable's file name.
        Assert.Equal(cad, w.Ui(() => w.Main.FindEcoSystemExecutablePath("cad.exe")));
    }

    [Fact]
    public void PdfWebHelpAndMediaOpenOnTheirTabs()
    {
        string pdf = w.Write("manual.pdf", "%PDF-1.4\n");
        w.Ui(() => w.Main.loadPDFFile(pdf));
        // Each open switches the view to its own tab.
        Assert.Same(w.Main.TP_PDFVIewer, w.Ui(() => w.Main.tabControlView.SelectedTab));
        w.Ui(() => w.Main.NavigateToURL("http://printer-maker.example/wiki"));
        Assert.Same(w.Main.TPWebBrowser, w.Ui(() => w.Main.tabControlView.SelectedTab));
        Directory.CreateDirectory("C:/Repetrel/Manuals");
        File.WriteAllText("C:/Repetrel/Manuals/guide.pdf", "%PDF-1.4\n");
        // Hovering lists the PDFs in C:/Repetrel/Manuals by name, without the extension.
        w.Call("pDFTutorialsToolStripMenuItem_MouseHover", w.Main.pDFTutorialsToolStripMenuItem, EventArgs.Empty);   // the Help menu lists the folder
        w.Ui(() => w.Main.pDFTutorialsToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "guide").PerformClick());
        Assert.Same(w.Main.TPHelp, w.Ui(() => w.Main.tabControlView.SelectedTab));
        string clip = w.Write("howto.wav", "RIFF");
        w.Modal(w.Main.openMediaFileToolStripMenuItem, MainWindow.FileName(clip));
        // The media file chosen in the dialog becomes the player's URL.
        Assert.Equal(clip, w.Ui(() => w.Main.axWindowsMediaPlayer1.URL));
    }

    [Fact]
    public void WindowPlaceIsStoredWhenItCloses()
    {
        FormClosingEventHandler keepOpen = (sender, e) => e.Cancel = true;   // the other tests share the window
        RegMemory.SetString("mainWindow", "");   // nothing stored from an earlier run
        w.Ui(() =>
        {
            w.Main.WindowState = FormWindowState.Normal;
            w.Main.Bounds = new Rectangle(40, 30, 500, 350);
            // The handler is attached only around this Close, so closing still runs and stores the
            // window's place but leaves the shared window open.
            w.Main.FormClosing += keepOpen;
            w.Main.Close();
            w.Main.FormClosing -= keepOpen;
        });
        var next = new Form();   // the next start restores it as Main does
        RegMemory.RestoreWindowPos("mainWindow", next);
        // The restored bounds match the ones set before closing.
        Assert.Equal(new Rectangle(40, 30, 500, 350), next.DesktopBounds);
    }

    [Fact]
    public void LogBoxToolbarFormatsColouredLinesAndSavesThemAsHtml()
    {
        PelvaVo.LogMasterRichTextBox log = w.Main.LogBox;
        var rtb = log.Rtb;
        // The private toolbar click handler is called with the button's own field, as a real click
        // would be.
        void Click(string button) => typeof(ToolBar).GetMethod("OnButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(MainWindow.Field<ToolBar>(log, "tb1"), new object[] { new ToolBarButtonClickEventArgs(MainWindow.Field<ToolBarButton>(log, button)) });
        bool bold = false, after = false;   // in one call: the printer's reports are logged in between
        w.Ui(() =>
        {
            log.addColorText("Zalnotra Project Loaded Name=s1", Color.Lime);   // a line without its line break
            log.addDataLogTD("toolbar line", Color.Red);                      // then one that starts with it
            Click("tbbBold");                                                 // the caret at the end, where every append leaves it
            rtb.Select(rtb.Text.IndexOf("toolbar line"), "toolbar".Length);
            bold = rtb.SelectionFont.Bold;
            Click("tbbBold");
            after = rtb.SelectionFont.Bold;
        });
        // Two Bold clicks toggle, so the second undoes the first.
        Assert.Equal(!bold, after);
        // Puts the caret at the end with no selection before the colour is chosen.
        w.Ui(() => rtb.Select(rtb.TextLength, 0));
        // Accepts the colour dialog with OK.
        w.Modal(() => Click("tbbColor"), f => f.DialogResult = DialogResult.OK);
        string html = Path.Combine(w.Dir, "log.html");
        w.Modal(() => Click("tbbSave"), MainWindow.FileName(html));
        // With the font tags stripped, the bold markup expected around "toolbar" depends on which
        // state the first click left.
        Assert.Contains(bold ? "</b>toolbar<b>" : "<b>toolbar</b>", System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(html), "</?font[^>]*>", ""));
    }
}
