// SerialCommTool jobs against the stand-in printers (fixture: tests/MainWindowFixture.cs).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Repetrel;
using Xunit;

[Collection("Main window")]
public class SerialTests
{
    /// <summary>
    /// The shared main-window fixture. It is injected by xUnit because the class is in the "Main
    /// window" collection, which also keeps these tests from running in parallel with each other.
    /// </summary>
    readonly MainWindow s;
    public SerialTests(MainWindow s) { this.s = s; }

    // The saved user setting (Properties.Settings is internal to the program), read back from its file.
    static object Saved(string name)
    {
        var settings = (System.Configuration.ApplicationSettingsBase)typeof(Main).Assembly.GetType("Repetrel.Properties.Settings")
            .GetProperty("Default", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GetValue(null);
        // Reload re-reads the persisted settings, so the assertions check what was written to disk
        // rather than the in-memory values.
        settings.Reload();
        return settings[name];
    }

    [Fact]
    public void ApplyOpensThePortSavesItAndThePrinterHelloConnects()
    {
        var tool = s.Connect();
        Assert.Equal(s.Port, Saved("ComportName"));
        // Connect opens the printer port at 115200 baud, and both the port name and the baud rate
        // must already be saved.
        Assert.Equal("115200", Saved("PrinterBaudRate"));
        Assert.True(s.Ui(() => tool.serialPort1.IsOpen));
    }

    [Fact]
    public void TypedCommandsAreStrippedAndChecksummed()
    {
        var tool = s.Connect();
        s.Ui(() => { Main.main.HotInjectCommand("M105"); Main.main.StartZalnotraPrintJob("M104 S200 ; heat"); });
        // Job lines reach the printer with the comment cut off but the space before it kept. The
        // hot-injected command is logged with a \t prefix.
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("<- M104 S200 \n") && s.Log("printer.log").Contains("<- \\tM105\n")));
        Assert.True(s.JobEnded());   // the first job's M30 would end the next one
        // Turning on CBAddChecksum makes the next job's lines carry a "*" checksum suffix.
        s.Ui(() => { tool.CBAddChecksum.Checked = true; Main.main.StartZalnotraPrintJob("M140 S60 ; bed"); });
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("<- M140 S60 *475\n")));   // sum of "M140 S60 "
        // The checkbox is reset because the fixture is shared with the other tests.
        s.Ui(() => tool.CBAddChecksum.Checked = false);
        Assert.DoesNotContain("does not match", s.Log("printer.log"));
    }

    [Fact]
    public void MemoryJobIsPacedByTheAckWindowAndEndsOnM30()
    {
        var tool = s.Connect();
        // Each of the 400 moves carries F1234, so counting F1234 in the printer log counts the
        // lines that reached the printer; the final M30 ends the job.
        string job = string.Join("\n", Enumerable.Range(1, 400).Select(i => $"G1 X{i} F1234 ; move {i}")) + "\nM30";
        s.Ui(() => tool.serialPort1.Write(new byte[] { 0x02 }, 0, 1));   // the printer holds its acknowledgements
        // The test waits until the printer has logged the 0x02 byte, so acknowledgements are
        // already held before the job starts.
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("<- 0x02")));
        s.Ui(() => Main.main.StartZalnotraPrintJob(job));
        Assert.True(s.Wait(() => tool.acknowledgeCounter == 10));
        System.Threading.Thread.Sleep(300);
        // After 300 ms the counter still stands at 10 and only 10 of the 400 lines have reached
        // the printer, so sending stops after 10 lines that have not been acknowledged.
        Assert.Equal(10, s.Ui(() => tool.acknowledgeCounter));
        Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(s.Log("printer.log"), "F1234").Count);
        s.Ui(() => tool.serialPort1.Write(new byte[] { 0x01 }, 0, 1));   // the held ones, then the rest as acknowledged
        Assert.True(s.Wait(() => !tool.PrintJobRunning()));
        // The printer answers the job's M30 with a report line.
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("-> >MC:M30:S0")));
        Assert.Equal(100f, tool.ProgressBarPrintJobValue);   // the worker puts the bar itself back to 0 after its park moves
    }

    [Fact]
    public void PingSyncStatisticsAndResetReachThePrinter()
    {
        var tool = s.Connect();
        s.Ui(() => tool.sendPing());
        // sendPing returns at once, and the reply sets pingReplyReceived later on the receive
        // side.
        Assert.True(s.Wait(() => tool.pingReplyReceived));
        s.Ui(() => { typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(MainWindow.Field<Button>(tool, "button1"), new object[] { EventArgs.Empty });   // SYNC; PerformClick needs the tab shown
            tool.RequestStatisticsFromMotionController();
            Assert.Equal(0, tool.acknowledgesSent); });   // at once: the next report is acknowledged again
        // Starting a three-line job and hard-resetting in the same UI call must leave no job
        // running afterwards.
        s.Ui(() => { Main.main.StartZalnotraPrintJob("G1 X1\nG1 X2\nG1 X3"); tool.HardResetPrinterCommunications(); });
        Assert.False(s.Ui(() => tool.PrintJobRunning()));
        // These three checks only look for each entry somewhere in the log, so they do not depend
        // on the order the commands reached the printer.
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("<- 0x06 sync") && s.Log("printer.log").Contains("-> >IN:stats") && s.Log("printer.log").Contains("<- 0x08 reset")));
    }

    [Fact]
    public void TrafficIsLoggedToAFile()
    {
        var tool = s.Connect();
        // File logging is switched on before the command is injected, so the command's traffic
        // goes into the log file.
        s.Ui(() => { tool.CBLogToFile.Checked = true; Main.main.HotInjectCommand("M105 ; logged"); });
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("M105 ; logged")));
        s.Ui(() => { tool.InitializeDataLogFile(); tool.CBLogToFile.Checked = false; });   // closes (flushes) the first writer
        // Any MainDataXmitLog file in C:/ComLogFiles may hold the line, and the test passes as
        // long as one of them does.
        Assert.Contains(Directory.GetFiles("C:/ComLogFiles", "MainDataXmitLog*"), f => File.ReadAllText(f).Contains("\tM105 ; logged\n"));
    }

    [Fact]
    public void AuxPortLinesGoToThePrinterAsCommands()
    {
        var tool = s.Connect();
        var ext = Main.main.serialCommToolExternalControl;
        // The external-control tool opens the second (aux) port at 9600 baud through that menu
        // item.
        s.Apply(ext, s.AuxPort, "TSMI_9600_Baud");
        Assert.True(s.Wait(() => ext.serialPort1.IsOpen));
        // A line written to the aux process's standard input must reach the printer as a
        // hot-injected command, which is why the log shows the \t prefix. The aux port name must
        // also be saved under AuxComportName.
        s.Aux.StandardInput.WriteLine("M106 S255");
        s.Aux.StandardInput.Flush();
        Assert.True(s.Wait(() => s.Log("printer.log").Contains("<- \\tM106 S255\n")));
        Assert.Equal(s.AuxPort, Saved("AuxComportName"));
    }
}
