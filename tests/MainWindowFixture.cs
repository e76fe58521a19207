// The one "Main window" fixture: Main.main is static, so one main window per test process, started as
// Program starts it, shared by the main-window, serial, print-panel and printer-settings tests.
// Needs the stand-in printer built (make -C stubs/FakePrinter), LD_PRELOAD=<repo>/stubs/FakePrinter/bin/ptyshim.so
// and MONO_IOMAP=all in the test process (see .ci/run); runs as root so the stand-in can link its pty under /dev.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Repetrel;
using Xunit;

// Mono's WinForms is not safe to drive from several threads at once: test collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

[CollectionDefinition("Main window", DisableParallelization = true)]
public class MainWindowCollection : ICollectionFixture<MainWindow> { }

/// <summary>
/// Prepares the folders the program uses, starts two stand-in printers (the main port, and a device on the
/// aux port that sends what is written to its stdin) and runs Program.Main (instance lock, Main, message
/// loop) on its own UI thread.
/// </summary>
public sealed class MainWindow : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "mainwin-" + Guid.NewGuid().ToString("N"));
    public readonly string Port, AuxPort, Root;
    public readonly Process Printer, Aux;
    public Main Main;

    public MainWindow()
    {
        Directory.CreateDirectory(Dir);
        Root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "Repetrel.sln"))) Root = Path.GetDirectoryName(Root.TrimEnd('/'));
        Prepare(".", Root);
        File.WriteAllText("C:/Repetrel/Args.txt", "");   // a first start on a fresh machine: the file is there but holds nothing
        string exe = Path.Combine(Root, "stubs/FakePrinter/bin/fake_printer");
        int n = 6000 + Process.GetCurrentProcess().Id % 1000;
        Port = "/dev/ttyUSB" + n;
        AuxPort = "/dev/ttyUSB" + (n + 1000);
        Printer = Start(exe, $"--link {Port} --log {Dir}/printer.log --rt-interval 1");
        Aux = Start(exe, $"--link {AuxPort} --log {Dir}/aux.log --rt-interval 0 --hello-delay -1 --heads none --stdin");
        Thread ui = new Thread(() => typeof(Main).Assembly.GetType("Repetrel.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Stopwatch sw = Stopwatch.StartNew();
        while ((Main.main == null || !Main.main.IsHandleCreated) && sw.ElapsedMilliseconds < 60000) Thread.Sleep(50);
        Main = Main.main;
        // Mono posts every WinForms synchronization context's work through one control, made on the first thread that
        // used WinForms; when that was another test's thread (no message loop), the job worker's events never arrive.
        Ui(() => typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, Main));
    }

    static Process Start(string exe, string args)
    {
        var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        p.StandardOutput.ReadLine();   // the first line names the port: the link exists now
        new Thread(() => p.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();   // the rest is read, or a full pipe stops the stand-in
        return p;
    }

    /// <summary>
    /// The README's start command in folder dir: C:\Repetrel with the shipped translation, and the links for the
    /// code's lower-case names (c:\, c:\repetrel). The Windows path stand-in (LD_PRELOAD) folds the backslashes.
    /// </summary>
    public static void Prepare(string dir, string root)
    {
        Directory.CreateDirectory(Path.Combine(dir, "C:/Repetrel/data/translations"));
        File.Copy(Path.Combine(root, "Repetrel/data/translations/English.txt"), Path.Combine(dir, "C:/Repetrel/data/translations/English.txt"), true);
        Process.Start("sh", $"-c \"cd '{dir}' && {{ [ -e c: ] || ln -s C: c:; }} && {{ [ -e C:/repetrel ] || ln -s Repetrel C:/repetrel; }}\"").WaitForExit();
    }

    bool blocked;
    /// <summary>Runs f on the window's thread; fails (no hang) if that thread does not answer within a minute.</summary>
    public T Ui<T>(Func<T> f)
    {
        Assert.False(blocked, "the main window's thread stopped answering earlier");
        IAsyncResult r = Main.BeginInvoke(f);
        blocked = !r.AsyncWaitHandle.WaitOne(60000);
        Assert.False(blocked, "the main window's thread does not answer (a modal dialog, or another test host running: NumberOfInstances)");
        return (T)Main.EndInvoke(r);
    }
    public void Ui(Action a) => Ui<object>(() => { a(); return null; });
    public bool Wait(Func<bool> cond, int ms = 15000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < ms) { if (Ui(cond)) return true; Thread.Sleep(20); }
        return false;
    }
    /// <summary>Clicks item (or runs click), which opens a modal window, and answers that window (on the window's thread).</summary>
    public void Modal(ToolStripItem item, Action<Form> answer) => Modal(item.PerformClick, answer);
    public void Modal(Action click, Action<Form> answer)
    {
        IAsyncResult r = Main.BeginInvoke(click);
        Form f = null;
        Wait(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.Visible)) != null || r.IsCompleted);
        if (f == null) { if (r.IsCompleted) Main.EndInvoke(r); Assert.Fail("no modal window"); }   // EndInvoke throws what the click threw
        Ui(() => answer(f));
        Assert.True(r.AsyncWaitHandle.WaitOne(60000), "the window stays modal");
        Main.EndInvoke(r);
    }
    /// <summary>Answers Mono's file dialog as the user does: the file name typed in, then Open/Save.</summary>
    public static Action<Form> FileName(string file) => f =>
    {
        object dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
    };
    public string Log(string name = "printer.log")
    {
        using (var fs = new FileStream(Path.Combine(Dir, name), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            return new StreamReader(fs).ReadToEnd();
    }
    public static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    public void Call(string method, params object[] args) =>
        Ui(() => { typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Main, args); });

    /// <summary>The user's way: COM menu → port, BAUD menu → rate, Apply.</summary>
    public void Apply(SerialCommTool tool, string port, string baudItem)
    {
        Ui(() =>
        {
            tool.loadAvailableSerialPorts();
            Field<ToolStripMenuItem>(tool, "COMToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == port).PerformClick();
            Field<ToolStripMenuItem>(tool, baudItem).PerformClick();
            Field<ToolStripMenuItem>(tool, "applyToolStripMenuItem").PerformClick();
        });
    }

    /// <summary>Opens the stand-in printer's port as the user does and waits for its hello.</summary>
    public SerialCommTool Connect()
    {
        SerialCommTool tool = Main.serialCommTool1;
        if (!Ui(() => tool.serialPort1.IsOpen)) Apply(tool, Port, "TSMI_115200_Baud");
        Assert.True(Wait(() => tool.connected), "no hello from the stand-in printer (LD_PRELOAD ptyshim.so?)");
        Assert.True(JobEnded());
        return tool;
    }
    /// <summary>No job of an earlier step still going: its park moves sent and the printer's M30 back (or killed).</summary>
    public bool JobEnded()
    {
        Func<bool> ended = () => Main.serialCommTool1.acknowledgeCounter == 0 && Main.HotInjectCommands.Count == 0 && Main.WarmInjectCommands.Count == 0
            && !Main.printPanel.BGWPrintBigJob.IsBusy && !Main.toolKillJob.Enabled;
        if (!Wait(ended)) return false;
        Thread.Sleep(200);   // the M30 answer follows its acknowledgement
        return Wait(ended);
    }

    public IEnumerable<ActionObjectTreeNode> Nodes()
    {
        var all = new List<ActionObjectTreeNode>();
        void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { if (n is ActionObjectTreeNode a) all.Add(a); Walk(n.Nodes); } }
        Walk(Main.ProjectComposerControl1.treeViewActionObjects.Nodes);
        return all;
    }

    public string Write(string name, string text)
    {
        string file = Path.Combine(Dir, name);
        File.WriteAllText(file, text);
        return file;
    }

    public string Cube(string name)
    {
        var sb = new System.Text.StringBuilder("solid cube\n");
        float[][] v = { new float[] { 0, 0, 0 }, new float[] { 10, 0, 0 }, new float[] { 10, 10, 0 }, new float[] { 0, 10, 0 },
                        new float[] { 0, 0, 10 }, new float[] { 10, 0, 10 }, new float[] { 10, 10, 10 }, new float[] { 0, 10, 10 } };
        int[][] faces = { new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                          new[] { 1, 2, 6 }, new[] { 1, 6, 5 }, new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 } };
        foreach (int[] f in faces)
        {
            sb.Append("facet normal 0 0 0\nouter loop\n");
            foreach (int i in f) sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "vertex {0} {1} {2}\n", v[i][0], v[i][1], v[i][2]);
            sb.Append("endloop\nendfacet\n");
        }
        return Write(name, sb.Append("endsolid cube\n").ToString());
    }

    public void Dispose()
    {
        try { if (!blocked) Main.BeginInvoke((Action)(() => Main.Close())).AsyncWaitHandle.WaitOne(10000); } catch { }
        foreach (var p in new[] { Printer, Aux }) { try { p.Kill(); p.WaitForExit(5000); } catch { } }
    }
}
