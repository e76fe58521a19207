// Print panel jobs against the stand-in printer; fixture: tests/MainWindowFixture.cs.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Repetrel;
using Repetrel.view;
using Repetrel.view.utils;
using Xunit;

/// <summary>
/// Tests in this collection share one MainWindow fixture and run one after another, so panel state
/// left by one test is seen by the next.
/// </summary>
[Collection("Main window")]
public class PrintPanelTests
{
    readonly MainWindow s;
    readonly PrintPanel p;
    /// <summary>
    /// Connects to the printer before every test and takes the panel on the UI thread.
    /// </summary>
    public PrintPanelTests(MainWindow s) { this.s = s; s.Connect(); p = s.Ui(() => Main.main.printPanel); }

    /// <summary>
    /// Reads a named field of the print panel, including private designer controls.
    /// </summary>
    T C<T>(string name) => MainWindow.Field<T>(p, name);
    // The stand-in logs a received TAB (hot lines) as the two characters \t.
    bool Sent(string line) => s.Wait(() => s.Log().Contains("<- " + line + "\n") || s.Log().Contains("<- \\t" + line + "\n"));
    // A click as the user makes it; PerformClick would do nothing on a page that is not shown.
    static void OnClick(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    /// <summary>
    /// Runs the click on the UI thread, since the panel's controls belong to it.
    /// </summary>
    void Click(string name) => s.Ui(() => OnClick(C<Control>(name)));

    // A real click: the step band under the mouse is picked on mouse-up, then Click runs.
    void ClickArrow(string name, float along)
    {
        s.Ui(() =>
        {
            ArrowButton b = C<ArrowButton>(name);
            // At 0° or 180° the bands run across the width, so along sets x; otherwise they run
            // down the height and along sets y, with the other coordinate at the centre.
            Point pt = b.Rotation % 180 == 0 ? new Point((int)(b.Width * along), b.Height / 2) : new Point(b.Width / 2, (int)(b.Height * along));
            // Mouse-up must come before the click, because it is what chooses the band that the
            // click then uses.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0) });
            OnClick(b);
        });
    }

    [Fact]
    public void JogEachAxisByTheChosenStepAndHome()
    {
        ClickArrow("arrowButtonXPlus", 0.9f);          // far band of "1;10;100"
        // A jog is sent in relative mode and returns to absolute mode after it.
        Assert.True(Sent("G91") && Sent("G0 X100") && Sent("G90"));
        ClickArrow("arrowButtonYMinus", 0.5f);
        Assert.True(Sent("G0 Y-10"));
        ClickArrow("arrowButtonZPlus", 0.1f);          // 90°: band counted from the top, "0.1;1;10"
        Assert.True(Sent("G0 Z0.1"));
        // The relative readout follows the jog, so X=100 after the 100 mm step.
        Assert.Equal("X=100", s.Ui(() => C<Label>("labelRelativeX").Text));
        Click("buttonHomeX");
        Assert.True(Sent("G28 X0"));
        Assert.Equal("X=0", s.Ui(() => C<Label>("labelRelativeX").Text));
        Click("buttonHomeAll");
        // Homing all also sets the current point as the XY zero and moves there.
        Assert.True(Sent("G28 X0 Y0") && Sent("G92 X0 Y0") && Sent("G0 X0 Y0"));
    }

    [Fact]
    public void FineMoveScalesTheStepAndInchModeDividesIt()
    {
        // With fine move off, the step is taken from the arrow's band without scaling.
        s.Ui(() => C<CheckBox>("CBFineMove").Checked = false);
        Click("TBMMInch");                              // STATE true: inches
        Assert.True(Sent("G20 ;switch to INCH MODE"));
        // In inch mode the 10 mm step is divided by 25.4: 10 / 25.4 ≈ 0.3937008.
        ClickArrow("arrowButtonAPlus", 0.5f);            // 10 mm → 10/25.4
        Assert.True(Sent("G0 A0.3937008"));
        // Clicking again returns the printer to millimetres for the tests that follow.
        Click("TBMMInch");
        Assert.True(Sent("G21 ;switch to metric mm MODE"));
    }

    [Fact]
    public void SetZeroAndZ()
    {
        Click("button1");                                // SET XY ZERO
        Assert.True(Sent("G92 X0 Y0 ;set artificial xy zero offset to current position"));
        Click("buttonSET_Z_Zero");
        Assert.True(Sent("G0 Z0"));
    }

    [Fact]
    public void OutputsSwitchOnAndOff()
    {
        // Each toggle is clicked twice: first on at S100, then off at S0, so it ends where it
        // began.
        foreach (var (name, code) in new[] { ("TBVacuumExhaust", "M605"), ("TB_CuttingAir", "M610"), ("TB_XHairs", "M608"), ("TB_ChamberFan", "M606") })
        {
            Click(name); Assert.True(Sent(code + " S100"));
            Click(name); Assert.True(Sent(code + " S0"));
        }
        Click("TBM7"); Assert.True(Sent("M7 ; turn on flood coolant"));
        Click("TBM7"); Assert.True(Sent("M9 ; turn Off Aux Outputs"));
        s.Ui(() => C<CheckBox>("CBToggleBottomCameraLightOnOff").Checked = true);
        // Checking the camera light box sends M7 with a power value, unlike the coolant toggle
        // above.
        Assert.True(Sent("M7 S100"));
        s.Ui(() => C<CheckBox>("checkBox6").Checked = true);      // ODrain1
        Assert.True(Sent("M609 S100"));
    }

    [Fact]
    public void HeadIsEnabledHeatedAndReportsItsTemperature()
    {
        FDMExtruder head = s.Ui(() => p.Extruders[0]);          // address 11, registered by the printer's >RG:011
        Assert.True(s.Wait(() => head.Enabled));
        // The target temperature is set before the heater is enabled, so the enable command
        // carries S200.
        s.Ui(() => { head.NudDesiredFushionTemp.Value = 200; OnClick(head.TBFusionChamberHeaterEnable); });
        Assert.True(Sent("M104 T11 S200"));
        // The reading is parsed with the invariant culture, and the test waits up to 15 s for it
        // to rise past 30.
        Assert.True(s.Wait(() => float.Parse(head.labelActualTemperature.Text, System.Globalization.CultureInfo.InvariantCulture) > 30, 15000));
    }

    [Fact]
    public void EachHeadAddressReachesItsOwnPanel()
    {
        FDMExtruder u1 = s.Ui(() => p.Extruders[10]), optical = s.Ui(() => p.Extruders[11]), bed = s.Ui(() => p.HotBed1);
        s.Ui(() =>
        {
            // Registering and reporting heads by message drives the same paths that printer
            // replies take.
            p.ProcessZalnotraMessage(">RG:091");
            p.ProcessZalnotraMessage(">RG:041");
            p.ProcessZalnotraMessage(">BL:016");                   // address 16: the panel in slot 10
            p.ProcessZalnotraMessage(">MC:M106:T41:S300");         // above the fan's maximum: full speed
        });
        // u1 is the panel reached by the >BL message for address 16.
        Assert.Equal("No Firmware", s.Ui(() => u1.groupMkFamily.Text));
        Assert.True(s.Ui(() => optical.TBFanControl.STATE));
        // The M103 message addressed to T10 clears the optical head's heater state, as the
        // assertion below shows.
        s.Ui(() => { optical.TBFusionChamberHeaterEnable.STATE = true; p.ProcessZalnotraMessage(">MC:M103:T10"); });
        Assert.False(s.Ui(() => optical.TBFusionChamberHeaterEnable.STATE));
        // Removing the head at 41 disables its panel while the bed's panel stays enabled.
        s.Ui(() => p.ProcessZalnotraMessage(">RM:041"));
        Assert.False(s.Ui(() => optical.Enabled));
        Assert.True(s.Ui(() => bed.Enabled));
        // "Settings from project" on the head at 16 reads that head's part of the project's settings.
        decimal saved = s.Ui(() => u1.NudDesiredFushionTemp.Value);
        s.Ui(() =>
        {
            // The settings are taken from the current panel values, the value is then raised by
            // one, and loading for address 16 must bring back the saved value.
            Main.main.hotHeadSettings = p.GetCurrentMachineSoapStringConfig();
            u1.NudDesiredFushionTemp.Value = saved + 1;
            typeof(Main).GetMethod("loadSettingsFromProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main.main, new object[] { 16 });
        });
        Assert.Equal(saved, s.Ui(() => u1.NudDesiredFushionTemp.Value));
        // Removing the heads registered above leaves the panel as it was for the other tests.
        s.Ui(() => { p.ProcessZalnotraMessage(">RM:091"); p.ProcessZalnotraMessage(">RM:016"); });
    }

    [Fact]
    public void RunPauseResumeAndAbortAJob()
    {
        // Counts the park commands already in the printer log, so only commands from this job are
        // compared.
        int parks = System.Text.RegularExpressions.Regex.Matches(s.Log("printer.log"), "M103 T10").Count;
        s.Ui(() => Main.main.StartZalnotraPrintJob(string.Join("\n", Enumerable.Range(0, 400).Select(i => "G1 X" + (i % 50) + " F3000"))));
        // STATE is reset first so that the first click always means run and the second means
        // pause.
        s.Ui(() => p.TBRunPause.STATE = false);          // as a fresh panel, whatever the printer's last pause or resume left
        Click("TBRunPause");                              // STATE true: run
        Click("TBRunPause");                              // STATE false: pause at end of move
        Assert.True(s.Wait(() => C<GroupBox>("groupBoxPrintControl").Text == "Paused on end of move"));
        Click("TBRunPause");
        Assert.True(s.Wait(() => C<GroupBox>("groupBoxPrintControl").Text == "Printing"));
        Click("buttonKillJob");
        // Killing disables the kill menu item at once, while the background job finishes on its
        // own.
        Assert.False(s.Ui(() => Main.main.toolKillJob.Enabled));
        Assert.True(s.Wait(() => !p.BGWPrintBigJob.IsBusy));
        // The pause gives any late commands time to reach the log before the count is taken.
        System.Threading.Thread.Sleep(300);
        Assert.Equal(parks, System.Text.RegularExpressions.Regex.Matches(s.Log("printer.log"), "M103 T10").Count);   // a killed job does not park
    }

    [Fact]
    public void AFinishedJobParksTheHead()
    {
        s.Ui(() => Main.main.StartZalnotraPrintJob("G1 X1\nG1 X2"));
        // A finished job lifts Z by 10 mm in relative mode, parks the head, returns to absolute
        // mode, homes XY and ends with M30.
        Assert.True(Sent("G91 Z10.0") && Sent("M103 T10") && Sent("G90") && Sent("G28 X0 Y0 ") && Sent("M30 "));
        Assert.True(s.Wait(() => !p.BGWPrintBigJob.IsBusy));
        // The flag stays false, so the park sequence is not skipped for the next job.
        Assert.False(p.FlashPrintHeadFirmwareFlag);       // the next job parks as well
    }

    [Fact]
    public void ZCalibrationSendsM682AndLoadsTheFiveStops()
    {
        Click("buttonCalibrateZAxis");
        Assert.True(Sent("M682"));
        // Sends Z1 to Z5 stops of 11.25 to 15.25; Z5 gives 10 + 5 + .25 = 15.25, which lands in
        // NUDZHome5.
        s.Ui(() => { for (int i = 1; i <= 5; i++) p.ProcessZalnotraMessage(">Z" + i + ":" + (10 + i) + ".25"); });
        Assert.Equal(15.25m, s.Ui(() => C<NumericUpDown>("NUDZHome5").Value));
    }

    [Fact]
    public void ZOverRideIsCappedAtOneMillimetreWithoutBigMoves()
    {
        // With big Z moves off, even the 10 mm band is limited to 1 mm.
        s.Ui(() => { C<CheckBox>("CBEnableZOverRide").Checked = true; C<CheckBox>("checkBoxEnableBigZMove").Checked = false; });
        ClickArrow("arrowButtonZOverRideUp", 0.1f);     // 270°: the band at the top is "10"
        // "Up" is sent as a negative Z to G928, and its size is capped at 1.
        Assert.True(Sent("G928 Z-1"));
    }

    [Fact]
    public void DeviceTablesAreReadAndWrittenToTheSelectedDevice()
    {
        s.Ui(() => C<ToolStripMenuItem>("hotBed1ToolStripMenuItem").PerformClick());    // enabled by the printer's >RG:091
        s.Ui(() => C<ToolStripMenuItem>("rTD1TableToolStripMenuItem").PerformClick());
        // Reading the table addresses the selected device at 91 with M741.
        Assert.True(Sent("M741 T91S1"));
        s.Ui(() => { p.RTBRawData.Text = "100 3200"; C<ToolStripMenuItem>("WriteLedTable").PerformClick(); });
        // Writing sends M743 first, then each table line as an M742 with the text after a
        // semicolon.
        Assert.True(Sent("M743 T91S2") && Sent("M742 T91 S5 ;100 3200"));
        // Firmware records reach the device whole while the link strips comments (its default).
        s.Modal(C<ToolStripMenuItem>("loadFirmwareHexFileToolStripMenuItem"), MainWindow.FileName(s.Write("head.hex", ":10000000AABBCCDD\n:00000001FF\n")));
        s.Ui(() => C<ToolStripMenuItem>("updateDeviceFirmwareToolStripMenuItem").PerformClick());
        // Each record of the hex file goes out as its own M748 line, unchanged.
        Assert.True(Sent("M748 T91 :10000000AABBCCDD") && Sent("M748 T91 :00000001FF"));
        // Selecting yoke1 moves the device choice off hotBed1 once the test is done.
        s.Ui(() => C<ToolStripMenuItem>("yoke1ToolStripMenuItem").PerformClick());
    }

    [Fact]
    public void PickAndPlaceTakesTheNextFeederPartAndPlacesItOnTheBoard()
    {
        s.Ui(() =>
        {
            p.DGVPickNPlacePCB.Rows.Clear(); p.DGVPickNPlaceFeeder.Rows.Clear();
            p.DGVPickNPlacePCB.Rows.Add("R1", "True", "10", "20", "Top", "0", "0603", "P1");
            // Column 12 holds the feeder's count of parts, here 3; column 4 holds X2:Y0 and column
            // 14 the enable flag.
            p.DGVPickNPlaceFeeder.Rows.Add("True", "F1", "100", "50", "X2:Y0", "0", "0603", "P1", "", "", "", "", "3", "Static:3", "true");
            C<RadioButton>("UseLeftHeadOffset").Checked = true;
            C<NumericUpDown>("NUDPnPHeadAddress").Value = 1;
            p.DGVPickNPlacePCB.CurrentCell = p.DGVPickNPlacePCB.Rows[0].Cells[0];
            // The button picks from the feeder, turns on the left nozzle's vacuum at head address
            // 11 and moves to the board part.
            OnClick(C<Button>("button12"));                // PICK
        });
        Assert.True(Sent("G0 X100 Y50") && Sent("M601 T11 S1 ;left nozzle vacuum on") && Sent("G0 X10 Y20"));
        // A pick takes one part, so the count drops from 3 to 2.
        Assert.Equal("2", s.Ui(() => p.DGVPickNPlaceFeeder.Rows[0].Cells[12].Value.ToString()));
        // A board row without a rotation and a feeder row without an enable flag still place.
        s.Ui(() =>
        {
            p.DGVPickNPlacePCB.Rows.Add("R2", "True", "30", "40", "Top", null, "0603", "P1");
            // The empty enable cell and the row with no rotation must still be placed.
            p.DGVPickNPlaceFeeder.Rows[0].Cells[14].Value = null;
            p.DGVPickNPlacePCB.CurrentCell = p.DGVPickNPlacePCB.Rows[1].Cells[0];
            OnClick(C<Button>("button12"));
        });
        // The next pick is at X102, 2 past the first, which matches the feeder's X2:Y0 column with
        // one part already taken.
        Assert.True(Sent("G0 X102 Y50") && Sent("G0 X30 Y40"));
    }

    [Fact]
    public void LiveCoordinatesAreSwitchedOnAndShownFromThePrintersReport()
    {
        s.Ui(() => p.CBShowLiveCoordinates.Checked = true);
        // Checking the box asks the printer to start sending live coordinates.
        Assert.True(Sent("M154 S1 ;live coordinates on"));
        s.Ui(() => p.ProcessZalnotraMessage(">PO:X12.3456:Y-4:Z0.5:F3000"));
        // The absolute X is shown with three decimals, 12.3456 rounding to 12.346, and a whole
        // number is shown without decimals.
        Assert.Equal("12.346", s.Ui(() => C<Label>("labelAbsoluteX").Text));
        Assert.Equal("-4", s.Ui(() => C<Label>("labelAbsoluteY").Text));
    }

    [Fact]
    public void EachTemperatureSampleIsTakenAfresh()
    {
        // Each read of currentTemperatureData returns a new sample stamped with the time it was
        // taken.
        var a = s.Ui(() => p.currentTemperatureData);
        System.Threading.Thread.Sleep(20);
        var b = s.Ui(() => p.currentTemperatureData);
        Assert.NotSame(a, b);
        Assert.True(b.time > a.time);
    }

    [Fact]
    public void TemperatureViewDrawsTheTracesOfEnabledHeads()
    {
        FDMExtruder head = s.Ui(() => p.Extruders[0]);   // reports every second from the stand-in printer
        // The wait lasts up to 30 s, enough for more than five reports at about one per second.
        Assert.True(s.Wait(() => head.Enabled && head.LogDataHistory.Count > 5, 30000));
        int traced = s.Ui(() =>
        {
            TemperatureView v = Main.main.tempView;
            Bitmap b = new Bitmap(v.Width, v.Height);
            // The user's way: wheel up zooms in to the finest level, "Goto Last Time" shows the latest reports.
            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(v, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120) });
            v.DrawToBitmap(b, new Rectangle(0, 0, v.Width, v.Height));
            MainWindow.Field<ToolStripMenuItem>(v, "gotoLastTimeToolStripMenuItem").PerformClick();
            v.DrawToBitmap(b, new Rectangle(0, 0, v.Width, v.Height));
            // Trace pixels are those exactly in the head's material colour, the colour its line is
            // drawn in.
            int n = 0, colour = head.buttonMaterialColor.BackColor.ToArgb();
            for (int x = 60; x < b.Width - 60; x++)        // inside the plot: the axes and their labels left out
                for (int y = 10; y < b.Height - 30; y++)
                    if (b.GetPixel(x, y).ToArgb() == colour) n++;
            return n;
        });
        // More than 100 such pixels inside the plot shows that a trace was drawn.
        Assert.True(traced > 100, traced + " trace pixels");
    }
}
