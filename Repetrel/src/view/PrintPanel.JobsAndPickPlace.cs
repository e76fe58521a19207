/*
 * Drives the print panel's job streaming, manual machine commands and pick-and-place workflow. A
 * BackgroundWorker polls the serial tool's send index to report job progress, then appends an
 * end-of-job G-code sequence unless a firmware flash is flagged. The X/Y/Z delta counters are
 * shared state: SendToXYLocation stores each commanded target in them, and the grab buttons copy
 * them into offset NumericUpDowns that SendToLocationWithPickandPlaceOffsets later adds to part
 * coordinates. The grids are read by column position (X in 2, Y in 3, part number in 7).
 * PlaceCurrentComponent chains feeder lookup, pick, rotation, placement and advance to the next
 * row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using Repetrel;

namespace Repetrel.view
{
    public partial class PrintPanel : UserControl
    {

        private void hexToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reads a page from the currently selected yoke and device, then labels the
            // read-source box so the user can tell which device the displayed hex came from.
            ReadPageFromDevice(2, 10);
            textBoxLastReadSource.Text = "History page 1 Hex Data from Yoke" + selectedYoke + " Device" + selectedDevice;

        }

        private void hexToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Same flow as the previous handler but reads page 3; the source label is built from
            // the same selectedYoke and selectedDevice fields.
            ReadPageFromDevice(3, 10);
            textBoxLastReadSource.Text = "History page 1 Hex Data from Yoke" + selectedYoke + " Device" + selectedDevice;

        }

        /// <summary>
        /// Resets the serial link, then puts every extruder panel and the hot bed into an off,
        /// disabled state in the UI so their controls no longer show settings from before the
        /// reset.
        /// </summary>
        public void HardResetPrinterCommunications()
        {
            // The communications reset runs before the UI changes, so a reset that throws leaves
            // the extruder panels untouched.
            Main.main.serialCommTool1.HardResetPrinterCommunications();
            foreach (FDMExtruder extruder in Extruders)
            {
                extruder.WorkingGroupBoxArray[0].Text = "Reset";
                // Disabling the extruder also removes it from WriteInitialPrintHeadParameters,
                // which only writes for enabled heads.
                extruder.Enabled = false;
                extruder.TBFusionChamberHeaterEnable.STATE = false;
                extruder.TBFanControl.STATE = false;
                // Invalidate forces a repaint so the changed toggle states and the "Reset" caption
                // show at once.
                extruder.Invalidate();
            }
            HotBed1.TBFusionChamberHeaterEnable.STATE = false;
        }

        /// <summary>
        /// Runs on the worker thread. It does not send data itself; it waits while the serial tool
        /// works through JobString and turns the send index into a percentage.
        /// </summary>
        private void BGWPrintBigJob_DoWork(object sender, DoWorkEventArgs e)
        {
            PrintInProgress = true;
            int progress;

            // Loops until every line has been handed out. CancellationPending is checked only
            // after this loop ends, not inside it.
            while (Main.main.serialCommTool1.NextStringToSendIndex < Main.main.serialCommTool1.JobString.Length)
            {

                // Percent of lines sent. Example: index 250 of a 1000-line job gives 100 * 0.25 =
                // 25. The float division keeps the fraction, which integer division would truncate
                // to 0.
                progress = (int)(100f * ((float)Main.main.serialCommTool1.NextStringToSendIndex / (float)Main.main.serialCommTool1.JobString.Length));
                BGWPrintBigJob.ReportProgress(progress);
                // Polls ten times a second, which limits how often ProgressChanged fires on the UI
                // thread.
                System.Threading.Thread.Sleep(100);
            }
            if (BGWPrintBigJob.CancellationPending)
            {
                e.Result = "Job Canceled";
                PrintInProgress = false;
                // Replaces the job with a one-element array, so the next run's while condition
                // compares the index against length 1.
                Main.main.serialCommTool1.JobString = "Empty".Split('\n');
                return;
            }

            // Unless a firmware flash was streamed, appends an end-of-print sequence: relative
            // mode to raise Z by 10, M103 T10, absolute mode, home X and Y, then end of program
            // with M30.
            if (!FlashPrintHeadFirmwareFlag)
            {
                // G91 must come first so Z10.0 is a lift from the current height; G90 restores
                // absolute mode before homing.
                injectManualCommand("G91 Z10.0");
                injectManualCommand("M103 T10");
                injectManualCommand("G90");
                injectManualCommand("G28 X0 Y0 ");
                injectManualCommand("M30 ");
            }
            PrintInProgress = false;
            // Resets the bar to 0 once the job is finished.
            BGWPrintBigJob.ReportProgress(0);
            // The flag is cleared here and again in RunWorkerCompleted, so it applies to one job
            // only.
            FlashPrintHeadFirmwareFlag = false;
            e.Result = "Passed";
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. It clears the firmware flag and the
        /// in-progress flag again, which also covers a DoWork that ended by throwing and never
        /// reached its own resets.
        /// </summary>
        private void BGWPrintBigJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The result is "Passed" or "Job Canceled"; it is read but not shown.
            string result = (string)e.Result;
            FlashPrintHeadFirmwareFlag = false;
            Main.main.printPanel.PrintInProgress = false;
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the worker, which allows the
        /// progress bar to be updated directly.
        /// </summary>
        private void BGWPrintBigJob_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            int progVal = e.ProgressPercentage;
            if (progVal > Main.main.ProgressBarPrintJob.Maximum) progVal = Main.main.ProgressBarPrintJob.Maximum;
            Main.main.ProgressBarPrintJob.Value = e.ProgressPercentage;

        }

        /// <summary>
        /// Clicking a relative-axis label zeroes that axis' delta counter, so later grabs and
        /// relative readouts start from the current position.
        /// </summary>
        private void labelZ_Click(object sender, EventArgs e)
        {
            ZDeltaOffset = 0;
            labelRelativeZ.Text = "Z=" + ZDeltaOffset.ToString();
        }

        private void labelY_Click(object sender, EventArgs e)
        {
            YDeltaOffset = 0;
            labelRelativeY.Text = "Y=" + YDeltaOffset.ToString();
        }

        private void labelX_Click(object sender, EventArgs e)
        {
            XDeltaOffset = 0;
            labelRelativeX.Text = "X=" + XDeltaOffset.ToString();
        }

        /// <summary>
        /// Copies the current X and Y delta counters into the given extruder's offset boxes. The
        /// head is typically jogged onto a reference point first, so the counters hold its offset.
        /// </summary>
        public void AutoUpdateHeadOffsetFromControlPanel(FDMExtruder WorkExtruder)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the counter lies outside
            // the control's Minimum and Maximum.
            WorkExtruder.NudXOffset.Value = (decimal)XDeltaOffset;
            WorkExtruder.NudYOffset.Value = (decimal)YDeltaOffset;

        }

        public void AutoUpdateHeadXOffsetFromControlPanel(FDMExtruder WorkExtruder)
        {
            WorkExtruder.NudXOffset.Value = (decimal)XDeltaOffset;

        }

        public void AutoUpdateHeadYOffsetFromControlPanel(FDMExtruder WorkExtruder)
        {
            WorkExtruder.NudYOffset.Value = (decimal)YDeltaOffset;

        }

        public void AutoUpdateHeadZOffsetFromControlPanel(FDMExtruder WorkExtruder)
        {
            // Z comes from the absolute Z label rather than a counter. Convert.ToDecimal parses
            // with the current culture and throws if the label text is not a number.
            WorkExtruder.NudZOffset.Value = Convert.ToDecimal(labelAbsoluteZ.Text);

        }

        /// <summary>
        /// Zeros only the X and Y counters and their labels; Z is left unchanged.
        /// </summary>
        public void ResetRealitiveMoveOffsetCounters(int headtoUpdateOffsetTo)
        {
            XDeltaOffset = 0;
            labelRelativeX.Text = "X=" + XDeltaOffset.ToString();
            YDeltaOffset = 0;
            labelRelativeY.Text = "Y=" + YDeltaOffset.ToString();
        }

        /// <summary>
        /// Stores the current X/Y counters as the master head location, which label30_Click later
        /// homes and returns to.
        /// </summary>
        public void SetMasterHeadLocation(int headtoUpdateOffsetTo)
        {
            XHeadMasterLocation = XDeltaOffset;
            YHeadMasterLocation = YDeltaOffset;
            labelMHLX.Text = "X=" + XHeadMasterLocation.ToString();
            labelMHLY.Text = "Y=" + YHeadMasterLocation.ToString();

        }

        private void TBRunPause_Click(object sender, EventArgs e)
        {
            RunPause();
        }

        /// <summary>
        /// The toggle's state has already changed by the time this runs. True sends the resume
        /// character, hides the replay button and retitles the group "Printing"; false sends the
        /// pause-at-end-of-move character and leaves the title for PausedOnEndOfMove to set.
        /// </summary>
        public void RunPause()
        {
            if (TBRunPause.STATE)
            {
                Main.main.serialCommTool1.writeToSerialPort(RunResumeGoCharacter.ToString());
                groupBoxPrintControl.Text = "Printing";
                buttonReplayVideo.Visible = false;
            }
            else Main.main.serialCommTool1.writeToSerialPort(PauseAtEndOfMoveCharacter.ToString());

        }

        /// <summary>
        /// Flips the run/pause toggle itself, since this button is not the toggle. Going to paused
        /// sends the end-of-layer pause character instead of the end-of-move one used by RunPause.
        /// </summary>
        private void buttonPauseAtEndOfLayer_Click(object sender, EventArgs e)
        {
            TBRunPause.STATE = !TBRunPause.STATE;
            if (TBRunPause.STATE)
            {
                Main.main.serialCommTool1.writeToSerialPort(RunResumeGoCharacter.ToString());
                groupBoxPrintControl.Text = "Printing";
            }
            else
            {
                groupBoxPrintControl.Text = "Pause at End Of Layer Activated";
                Main.main.serialCommTool1.writeToSerialPort(PauseAtEndOfLayerCharacter.ToString());
            }

        }

        /// <summary>
        /// Sets the toggle to paused and updates the caption without sending anything, so the UI
        /// matches a pause that has already happened.
        /// </summary>
        public void PausedOnEndOfMove()
        {
            TBRunPause.STATE = false;
            groupBoxPrintControl.Text = "Paused on end of move";

        }

        /// <summary>
        /// Sets the toggle back to running and the caption to "Printing", again without writing to
        /// the serial port.
        /// </summary>
        public void ContinueAfterPause()
        {
            TBRunPause.STATE = true;
            groupBoxPrintControl.Text = "Printing";

        }

        public void PausedOnEndOfLayer()
        {
            TBRunPause.STATE = false;
            // CurrentLayer is shown in the caption so the user can see which layer the pause
            // happened on.
            groupBoxPrintControl.Text = "Paused on end of Layer " + CurrentLayer.ToString();

        }

        private void PrintPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Serializes each non-null extruder and joins the results, putting "|" after each one, so
        /// the string always ends with a separator when any extruder exists.
        /// </summary>
        public string GetCurrentMachineSoapStringConfig()
        {
            string SoapStringsSum;
            SoapStringsSum = "";

            foreach (FDMExtruder WorkExtruder in Extruders)
            {
                if (WorkExtruder != null)
                {
                    // serializeTool must run first, because SoapString is read right after it.
                    WorkExtruder.serializeTool();
                    SoapStringsSum += WorkExtruder.SoapString;
                    SoapStringsSum += "|";

                }
            }
            return SoapStringsSum;

        }

        /// <summary>
        /// Splits the saved string and gives each piece to the extruder at the same index. Example:
        /// "a|b|" splits into "a", "b", "" and with three extruders the third gets the empty piece.
        /// </summary>
        public void SetCurrentMachineSoapStringConfig(string SoapStringsSum)
        {
            string[] ssum = SoapStringsSum.Split('|');
            // Both bounds are checked, so a string with fewer or more pieces than Extruders never
            // indexes past either array.
            for (int i = 0; i < ssum.Length && i < Extruders.Length; i++)
            {
                if (Extruders[i] != null) { Extruders[i].SoapString = ssum[i]; Extruders[i].DeSerialize(ssum[i]); }

            }

        }

        /// <summary>
        /// Writes start-of-job setup for enabled heads in two passes: first every head's
        /// parameters, then every head's clone code. All parameters therefore appear in the stream
        /// before any clone code.
        /// </summary>
        public void WriteInitialPrintHeadParameters(System.IO.StreamWriter streamWriter)
        {
            FDMExtruder WorkingEXtruder;
            for (int H = 0; H < Extruders.Length; H++)
            {
                WorkingEXtruder = Extruders[H];
                // Heads whose ADDRESS is above 90 are skipped in both passes.
                if (WorkingEXtruder.ADDRESS > 90) continue;

                if (WorkingEXtruder.Enabled)
                {
                    WorkingEXtruder.WriteInitialPrintHeadParameters(streamWriter);
                }

            }
            // Second pass uses the same filters as the first, so the same heads get clone code as
            // got parameters.
            for (int H = 0; H < Extruders.Length; H++)
            {
                WorkingEXtruder = Extruders[H];
                if (WorkingEXtruder.ADDRESS > 90) continue;

                if (WorkingEXtruder.Enabled)
                {
                    WorkingEXtruder.writeHeadCloneCode(streamWriter);
                }

            }
        }

        private void SendM7_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M7 ; turn on aux output 1");
        }

        private void SendM8_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M8 ; turn on aux output 2");
        }

        private void buttonG92_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("G92 X0 Y0 ;set artificial xy zero offset to current position");
        }

        private void button4_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Homes X and Y, declares that point as X0 Y0, switches to absolute mode, then moves to
        /// the saved master head location. The G92 must come before the move so the master
        /// coordinates are measured from the homed point.
        /// </summary>
        private void label30_Click(object sender, EventArgs e)
        {
            injectManualCommand("G28 X0 Y0");
            injectManualCommand("G92 X0 Y0");
            injectManualCommand("G90");
            ExecuteG0(XHeadMasterLocation, YHeadMasterLocation);
        }

        private void SendM9_Click(object sender, EventArgs e)
        {
            // Clears both aux toggles in the UI to match the M9 that turns the outputs off.
            TBM7.STATE = false;
            TBM8.STATE = false;
            HotInjectManualCommand("M9 ; turn Off Aux Outputs");
        }

        /// <summary>
        /// Applies the fine-move checkbox to all nine arrow buttons and repaints them so each shows
        /// its new mode.
        /// </summary>
        private void CBFineMove_CheckedChanged(object sender, EventArgs e)
        {
            arrowButtonAMinus.FineAdjust = CBFineMove.Checked;
            arrowButtonAPlus.FineAdjust = CBFineMove.Checked;
            arrowButtonXMinus.FineAdjust = CBFineMove.Checked;
            arrowButtonXPlus.FineAdjust = CBFineMove.Checked;
            arrowButtonYMinus.FineAdjust = CBFineMove.Checked;
            arrowButtonYPlus.FineAdjust = CBFineMove.Checked;
            arrowButtonZMinus.FineAdjust = CBFineMove.Checked;
            arrowButtonZPlus.FineAdjust = CBFineMove.Checked;
            arrowButtonZOverRideUp.FineAdjust = CBFineMove.Checked;
            arrowButtonAMinus.Invalidate();
            arrowButtonAPlus.Invalidate();
            arrowButtonXMinus.Invalidate();
            arrowButtonXPlus.Invalidate();
            arrowButtonYMinus.Invalidate();
            arrowButtonYPlus.Invalidate();
            arrowButtonZMinus.Invalidate();
            arrowButtonZPlus.Invalidate();
            arrowButtonZOverRideUp.Invalidate();


        }

        /// <summary>
        /// Sends a feed move and updates the absolute readout. Only X and Y are passed to
        /// UpdateAbsValues, so the Z target is not shown there.
        /// </summary>
        public void ExecuteG1(float targetX, float targetY, float targetZ)
        {
            // Utils.GCode.format sets how numbers appear in the G-code text, independent of the
            // screen formatting used for the labels.
            injectManualCommand("G1 X" + targetX.ToString(Utils.GCode.format) + " Y" + targetY.ToString(Utils.GCode.format) + " Z" + targetZ.ToString(Utils.GCode.format));
            UpdateAbsValues(targetX, targetY);
        }

        public void ExecuteG1(float targetX, float targetY)
        {
            injectManualCommand("G1 X" + targetX.ToString(Utils.GCode.format) + " Y" + targetY.ToString(Utils.GCode.format));
            UpdateAbsValues(targetX, targetY);
        }

        public void ExecuteG0(float targetX, float targetY, float targetZ)
        {
            // Rapid move with the same X/Y-only readout update as ExecuteG1.
            injectManualCommand("G0 X" + targetX.ToString(Utils.GCode.format) + " Y" + targetY.ToString(Utils.GCode.format) + " Z" + targetZ.ToString(Utils.GCode.format));
            UpdateAbsValues(targetX, targetY);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            HotInjectManualCommand("M41 ;Set Motor to Low speed range");
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            HotInjectManualCommand("M42 ;Set Motor to HiGh speed range");
        }

        private void button6_Click_2(object sender, EventArgs e)
        {

            HotInjectManualCommand("M44 ;turn on Motor Spindle Coolant");
        }

        private void button8_Click(object sender, EventArgs e)
        {

            HotInjectManualCommand("M45 ;turn off Motor Spindle Coolant");
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Rapid move to X0 Y0 in whatever coordinate mode is active; the delta counters and
            // labels are not updated.
            injectManualCommand("G0 X0 Y0");

        }

        /// <summary>
        /// Zeros the Z counter, then sends G928 with a Z of -50, or -2 when the mm/inch toggle is
        /// in inch mode, so the value fits the active unit.
        /// </summary>
        private void ButtonSetZandMoveUP50mm_Click(object sender, EventArgs e)
        {
            ZDeltaOffset = 0;
            labelRelativeZ.Text = String.Format("Z={0:0.##}", ZDeltaOffset);


            float targetZ = -50.0f;
            if (TBMMInch.STATE) targetZ = -2.0f;
            injectManualCommand("G928 Z" + targetZ.ToString(Utils.GCode.format));
        }

        /// <summary>
        /// Same sequence as the 50 mm button with -250, or -10 in inch mode.
        /// </summary>
        private void ButtonSetZandMoveUP250mm_Click(object sender, EventArgs e)
        {
            ZDeltaOffset = 0;
            labelRelativeZ.Text = String.Format("Z={0:0.##}", ZDeltaOffset);
            float targetZ = -250.0f;
            if (TBMMInch.STATE) targetZ = -10.0f;
            injectManualCommand("G928 Z" + targetZ.ToString(Utils.GCode.format));
        }

        /// <summary>
        /// Sends G20 for inches or G21 for millimetres to match the toggle. The -2 and -10 values
        /// used by the G928 buttons depend on this mode matching TBMMInch.STATE.
        /// </summary>
        private void TBMMInch_Click(object sender, EventArgs e)
        {
            if (TBMMInch.STATE)
                {injectManualCommand("G20 ;switch to INCH MODE");}
            else
            {
                injectManualCommand("G21 ;switch to metric mm MODE");
            }

        }

        private void button12_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M868");
        }

        private void button13_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M869");
        }

        private void button14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the device connection; any exception is shown in full, stack trace included,
        /// instead of reaching the caller.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                Device.Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Double-clicking the read list clears it.
        /// </summary>
        private void lb_read_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lb_read.Items.Clear();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M671 S1");
        }

        private void button16_Click(object sender, EventArgs e)
        {
            HotInjectManualCommand("M671 S0");
        }

        private void button17_Click(object sender, EventArgs e)
        {

        }

        private void button18_Click(object sender, EventArgs e)
        {

        }

        private void CBEnableXYZeroCalibrate_Click(object sender, EventArgs e)
        {

        }

        private void CBToggleBottomCameraLightOnOff_CheckedChanged(object sender, EventArgs e)
        {

            if (CBToggleBottomCameraLightOnOff.Checked)
            {
                injectManualCommand("M7 S100"); //turn light on
            }
            else
            {
                injectManualCommand("M7 S0"); //turn light off
            }

        }

        private void CBToggleSuctionHead1OnOff_CheckedChanged(object sender, EventArgs e)
        {

            if (CBToggleSuctionHead1OnOff.Checked)
            {
                injectManualCommand("M8 S100"); //turn suction on
            }
            else
            {
                injectManualCommand("M8 S0"); //turn suction off
            }

        }

        private void CBToggleSuctionHead2OnOff_CheckedChanged(object sender, EventArgs e)
        {

            // Sends the same M8 commands as the head 1 checkbox.
            if (CBToggleSuctionHead2OnOff.Checked)
            {
                injectManualCommand("M8 S100"); //turn suction on
            }
            else
            {
                injectManualCommand("M8 S0"); //turn suction off
            }

        }

        /// <summary>
        /// Moves to the selected feeder row's X/Y (columns 2 and 3) adding only the head offsets;
        /// camera offsets are not applied and lastXYLocation is not updated. An empty X or Y cell
        /// ends the call with no move.
        /// </summary>
        public void SendToLocationfromSelectedDGV_DataWithHeadOffsetOnly(DataGridView WorkDGV) //Feeder Only
        {
            int currentPartIndex = WorkDGV.CurrentCell.RowIndex;

            if (WorkDGV.Rows[currentPartIndex].Cells[2].Value == null) return;
            // Convert.ToSingle throws on non-numeric cell text and nothing in this method catches
            // it.
            float PartCenterX = Convert.ToSingle(WorkDGV.Rows[currentPartIndex].Cells[2].Value);
            if (WorkDGV.Rows[currentPartIndex].Cells[3].Value == null) return;
            float PartCenterY = Convert.ToSingle(WorkDGV.Rows[currentPartIndex].Cells[3].Value);

            //deal with head Offset
            if (UseLeftHeadOffset.Checked)
            {
                // Both head offsets are added when both boxes are checked.
                PartCenterX += (float)NUDLeftHeadOffsetX.Value;
                PartCenterY += (float)NUDLeftHeadOffsetY.Value;
            }
            if (UseRightHeadOffset.Checked)
            {
                PartCenterX += (float)NUDRightHeadOffsetX.Value;
                PartCenterY += (float)NUDRightHeadOffsetY.Value;
            }
            SendToXYLocation(PartCenterX, PartCenterY);
        }

        /// <summary>
        /// Convenience overload that always updates the delta counters and labels.
        /// </summary>
        public void SendToXYLocation(float DesiredX, float DesiredY)
        {
            SendToXYLocation(DesiredX, DesiredY, true);
        }

        public void SendToXYLocation(float DesiredX, float DesiredY, bool updatelabels)
        {
            // Rapid move sent through WarmInjectCommand. The trailing newline ends the command
            // line.
            WarmInjectCommand("G0 X" + DesiredX.ToString(Utils.GCode.format) + " Y" + DesiredY.ToString(Utils.GCode.format) + "\n");
            if (!updatelabels) return;
            // The counters hold the last commanded target, not a measured position. The grab
            // buttons copy these values into the offset boxes.
            XDeltaOffset = DesiredX;
            YDeltaOffset = DesiredY;
            labelRelativeX.Text = String.Format("X={0:0.##}", Main.main.printPanel.XDeltaOffset);
            labelRelativeY.Text = String.Format("Y={0:0.##}", Main.main.printPanel.YDeltaOffset);
        }

        /// <summary>
        /// Moves to the selected row of any grid with all pick-and-place offsets applied. The raw
        /// row coordinates are kept in lastXYLocation before offsets are added.
        /// </summary>
        public void SendToLocationfromSelectedDGV_Data(DataGridView WorkDGV)
        {
            int currentPartIndex = 0;
            try
            {
                currentPartIndex = WorkDGV.CurrentCell.RowIndex;

                if (WorkDGV.Rows[currentPartIndex].Cells[2].Value == null) return;
                float partCenterX = Convert.ToSingle(WorkDGV.Rows[currentPartIndex].Cells[2].Value);
                if (WorkDGV.Rows[currentPartIndex].Cells[3].Value == null) return;
                float partCenterY = Convert.ToSingle(WorkDGV.Rows[currentPartIndex].Cells[3].Value);
          
                lastXYLocation = new PointF(partCenterX, partCenterY);
                SendToLocationWithPickandPlaceOffsets(partCenterX,  partCenterY);
 
            }
            catch (Exception e)
            {
                // Any failure in reading, parsing or moving is reported with the grid name and row
                // index; the row index is 0 if CurrentCell itself failed.
                MessageBox.Show("Bad data in DGV " + WorkDGV.Name + " row " + currentPartIndex);
            }


        }
        /// <summary>
        /// Adds each enabled offset to the given point and moves there. Example: part (10, 20),
        /// left head (1, -2) and bottom camera (30, 5) checked gives (41, 23). Passing (0, 0) moves
        /// to the sum of the enabled offsets only.
        /// </summary>
        public void SendToLocationWithPickandPlaceOffsets(float PartCenterX, float PartCenterY)
        {
            //deal with head Offset
            if (UseLeftHeadOffset.Checked)
            {
                PartCenterX += (float)NUDLeftHeadOffsetX.Value;
                PartCenterY += (float)NUDLeftHeadOffsetY.Value;
            }
            if (UseRightHeadOffset.Checked)
            {
                PartCenterX += (float)NUDRightHeadOffsetX.Value;
                PartCenterY += (float)NUDRightHeadOffsetY.Value;
            }

            // Tab index 1 holds the feeder grid, so the microscope offset is added only on the PCB
            // and drill tabs.
            if (GeTabControlPickandPlace.SelectedIndex != 1)// if its the Feedertab
            {
                //deal with head Microscope offset
                if (UseTopCamera.Checked)
                {
                    PartCenterX += (float)NUDMicroscopeOffsetX.Value;
                    PartCenterY += (float)NUDMicroscopeOffsetY.Value;
                }
            }
            //deal with bottom camera offset
            if (UseBottomCamera.Checked)
            {
                PartCenterX += (float)NUDBottomCameraOffsetX.Value;
                PartCenterY += (float)NUDBottomCameraOffsetY.Value;
            }

            SendToXYLocation(PartCenterX, PartCenterY);

        }

        /// <summary>
        /// Tab 1 maps to the feeder grid, tab 2 to drill data, and every other index, 0 included,
        /// to the PCB grid.
        /// </summary>
        public DataGridView GetCurrentDGV()
        {
            if (GeTabControlPickandPlace.SelectedIndex == 1) return DGVPickNPlaceFeeder;
            else if (GeTabControlPickandPlace.SelectedIndex == 2) return DGVDrillData;
            else return DGVPickNPlacePCB;

        }

        /// <summary>
        /// Nudges the selected row's stored X/Y by the jog amounts, writes the new values back into
        /// the grid as strings, then moves with all offsets. Holding Shift multiplies the step by
        /// 10, so 0.02 becomes 0.2.
        /// </summary>
        public void JogCurrentLocation(float JogX, float JogY)
        {
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                JogX = JogX * 10;
                JogY = JogY * 10;
            }

            float PartCenterX, PartCenterY;
            // CurrentCell is assumed non-null here; with no selected cell this throws a
            // NullReferenceException.
            int currentPartIndex = GetCurrentDGV().CurrentCell.RowIndex;

            if (GetCurrentDGV().Rows[currentPartIndex].Cells[2].Value == null) return;
            PartCenterX = Convert.ToSingle(GetCurrentDGV().Rows[currentPartIndex].Cells[2].Value);
            PartCenterX += JogX;
            // X is written back before Y is checked, so an empty Y cell leaves X changed with no
            // move sent.
            GetCurrentDGV().Rows[currentPartIndex].Cells[2].Value = PartCenterX.ToString();


            if (GetCurrentDGV().Rows[currentPartIndex].Cells[3].Value == null) return;
            PartCenterY = Convert.ToSingle(GetCurrentDGV().Rows[currentPartIndex].Cells[3].Value);
            PartCenterY += JogY;
            GetCurrentDGV().Rows[currentPartIndex].Cells[3].Value = PartCenterY.ToString();

            SendToLocationWithPickandPlaceOffsets(PartCenterX, PartCenterY);

        }

        private void button23_Click(object sender, EventArgs e)
        {
            JogCurrentLocation(0, .02f);

        }

        private void button20_Click(object sender, EventArgs e)
        {

            JogCurrentLocation(-0.02f, 0);
        }

        private void button21_Click(object sender, EventArgs e)
        {
            JogCurrentLocation(.02f, 0);
        }

        /// <summary>
        /// Steps the selection up one row (stopping at row 0), sets the part number for
        /// SetSurferBuddyPartNumber from column 7, then moves to that row.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            int currentPartIndex = GetCurrentDGV().CurrentCell.RowIndex;
            if (currentPartIndex < 1) return;
            currentPartIndex--;

            GetCurrentDGV().CurrentCell = GetCurrentDGV().Rows[currentPartIndex].Cells[0];
            string WORKINGPARTNUMBER = GetCurrentDGV().Rows[currentPartIndex].Cells[7].FormattedValue.ToString();
            SetSurferBuddyPartNumber(WORKINGPARTNUMBER);
            SendToLocationfromSelectedDGV_Data(GetCurrentDGV());

        }

        /// <summary>
        /// Reads the part number from column 7 of the grid for the active tab, not always the PCB
        /// grid.
        /// </summary>
        public string GetSelectedPartNumber()
        {
            int currentPartIndex = GetCurrentDGV().CurrentCell.RowIndex;
            string PartNumber = GetCurrentDGV().Rows[currentPartIndex].Cells[7].FormattedValue.ToString();
            return PartNumber;

        }
        /// <summary>
        /// Rotation text comes from column 5 of the active tab's grid; an empty string means no
        /// rotation to the caller.
        /// </summary>
        public string GetSelectedPartRotation()
        {
            int currentPartIndex = GetCurrentDGV().CurrentCell.RowIndex;
            string RotationStr = GetCurrentDGV().Rows[currentPartIndex].Cells[5].FormattedValue.ToString();
            return RotationStr;

        }

        /// <summary>
        /// ////////////////////Feeder   Move 
        /// </summary>
        /// <param name="DesiredPartNumber"></param>
        /// <returns></returns>
        public bool getNextAvailablePart(String DesiredPartNumber)
        {
            int n = 0;
            int PartsNeeded = 0;
            int FeederTotal = 0;
            string Feederoptions = "true";
            string posisiveFeederOffsetDirection = "Static";
            float oldPartCenterX = 0;
            float oldPartCenterY = 0;// keep track of  the offsets

            foreach (DataGridViewRow row in DGVPickNPlaceFeeder.Rows)
            {
                // Rows with no value in column 0 are skipped, which drops the grid's totals row.
                if (row.Cells[0] == null) continue;
                if (row.Cells[0].Value == null) continue; // skip the totalling row
                // Only rows whose column 0 shows exactly "True" are used.
                if ("True" != row.Cells[0].FormattedValue.ToString()) continue; // skip any part that is not in the good selected boxes
                if (DesiredPartNumber == row.Cells[7].FormattedValue.ToString())
                {
                    if (row.Cells[2].Value == null) return false;
                    float PartCenterX = Convert.ToSingle(row.Cells[2].Value);
                    if (row.Cells[3].Value == null) return false;
                    float PartCenterY = Convert.ToSingle(row.Cells[3].Value);

                    Feederoptions = Convert.ToString(row.Cells[14].Value).ToUpper();
                    // Column 14 read as "FALSE" (any case) turns a feeder row off.
                    if (Feederoptions == "FALSE") continue;

                    posisiveFeederOffsetDirection = Convert.ToString(row.Cells[13].Value);
                    // Column 4 holds the pitch between parts, split on ':' into pieces holding X
                    // or Y. getValueFor pulls each piece's number, defaulting to 0.
                    string feederOffsetDirections = Convert.ToString(row.Cells[4].Value);

                    if (feederOffsetDirections != null)
                    {
                        string[] modestrs = feederOffsetDirections.Split(':');

                        foreach (string str in modestrs)
                        {
                            // Each piece is tested for X first, so a piece with both letters sets
                            // only the X pitch.
                            if (str.ToUpper().Contains("X")) oldPartCenterX = getValueFor(str, "X", 0);
                            else if (str.ToUpper().Contains("Y")) oldPartCenterY = getValueFor(str, "Y", 0);

                        }
                    }


                    // Column 13 is a mode and, after ':', the feeder's total part count. Without a
                    // ':' FeederTotal stays 0.
                    string[] parms = posisiveFeederOffsetDirection.Split(':');
                    if (parms.Length == 2)
                    {
                        FeederTotal = Convert.ToInt32(parms[1]);
                    }

                    // Column 12 is the number of parts left in this feeder.
                    PartsNeeded = Convert.ToInt32(row.Cells[12].Value);// right most number is always used
                    {
                        if (PartsNeeded < 1) continue; // 100% used no more parts
                        if (parms[0].ToUpper().StartsWith("STATIC"))
                        { n = FeederTotal - PartsNeeded; } //get offset
                        PartsNeeded--;
                        // One part is consumed before the move, and the grid shows the new count,
                        // here 6.
                        row.Cells[12].Value = PartsNeeded.ToString();

                        PartCenterX = PartCenterX + (n * oldPartCenterX);
                        PartCenterY = PartCenterY + (n * oldPartCenterY);

                        if (UseLeftHeadOffset.Checked)
                        {
                            PartCenterX += (float)NUDLeftHeadOffsetX.Value;
                            PartCenterY += (float)NUDLeftHeadOffsetY.Value;
                        }
                        if (UseRightHeadOffset.Checked)
                        {
                            PartCenterX += (float)NUDRightHeadOffsetX.Value;
                            PartCenterY += (float)NUDRightHeadOffsetY.Value;
                        }

                        // The pick move goes through SendToXYLocation, so the delta counters now
                        // hold the feeder position.
                        SendToXYLocation(PartCenterX, PartCenterY);
                        return true;
                    }
                }
            }
            return false; // did not find a non used part
        }

        private void button12_Click_1(object sender, EventArgs e)
        {
            PlaceCurrentComponent();
        }

        /// <summary>
        /// Places the selected PCB row's part: raise to the run Z, find and move to a feeder part,
        /// pick, rotate, move to the PCB point, place, undo the rotation, then select the next row.
        /// Unchecked rows only beep and advance.
        /// </summary>
        public void PlaceCurrentComponent()
        {
            int currentPartIndex = DGVPickNPlacePCB.CurrentCell.RowIndex;

            // Column 1 of the PCB grid decides whether this part is placed.
            string UseCell1 = DGVPickNPlacePCB.Rows[currentPartIndex].Cells[1].FormattedValue.ToString();
            if (UseCell1 == "True")
            {
                // its good pick and place this part;
                string PartNumber = GetSelectedPartNumber();
                // Z is raised to the run height before the feeder move, so the XY travel happens
                // at that height.
                WarmInjectCommand("G0 Z" + NUDZPicknPlaceRun.Value.ToString());
                // On failure no part was consumed and the selection does not advance, so the same
                // row can be retried.
                if (!getNextAvailablePart(PartNumber))
                {// nope didnt find a part stop
                    MessageBox.Show("Could not Find available Part#" + PartNumber);
                    return;
                }
                // The head address box is 1-based; Extruders is 0-based, so address 1 uses
                // Extruders[0].
                int PickPlaceIndex = (int)NUDPnPHeadAddress.Value;
                PickPlaceIndex--;

                if (UseLeftHeadOffset.Checked) Extruders[PickPlaceIndex].PickUpLeftPart();
                if (UseRightHeadOffset.Checked) Extruders[PickPlaceIndex].PickUpRightPart();

                /////////////////////////////
                //now deal with the rotation of the part
                float totalRotation = 0;

                string roatationStr = GetSelectedPartRotation();
                if (!String.IsNullOrEmpty(roatationStr))
                {
                    // Convert.ToSingle throws here on rotation text that is not a number.
                    totalRotation = Convert.ToSingle(roatationStr);

                }

                if (totalRotation != 0)
                {
                    // Left head rotates with selector 1 and right head with selector 0; the same
                    // pairing is used when the rotation is undone.
                    if (UseLeftHeadOffset.Checked) Extruders[PickPlaceIndex].RotatePart(totalRotation, 1);
                    if (UseRightHeadOffset.Checked) Extruders[PickPlaceIndex].RotatePart(totalRotation, 0);
                    // lastPartRotation keeps the applied angle, 0 when none was applied.
                    lastPartRotation = totalRotation;
                }
                else { lastPartRotation = 0; }
                //////////////////////

                if (CBUseCameraForPartOffsetCalculation.Checked)
                {
                    // Camera mode checks the bottom camera option, moves over the camera and turns
                    // on its light, then returns. The part is left on the head and the selection
                    // stays on this row.
                    UseBottomCamera.Checked = true;
                    SendToLocationWithPickandPlaceOffsets(0, 0);
                    WarmInjectCommand("M7; turn on camera light \n");
                    return;
                }

                currentPartIndex = DGVPickNPlacePCB.CurrentCell.RowIndex;

                if (DGVPickNPlacePCB.Rows[currentPartIndex].Cells[2].Value == null) return;
                float PartCenterX = Convert.ToSingle(DGVPickNPlacePCB.Rows[currentPartIndex].Cells[2].Value);
                if (DGVPickNPlacePCB.Rows[currentPartIndex].Cells[3].Value == null) return;
                float PartCenterY = Convert.ToSingle(DGVPickNPlacePCB.Rows[currentPartIndex].Cells[3].Value);
                // Stores the raw PCB point before offsets, like
                // SendToLocationfromSelectedDGV_Data.
                lastXYLocation = new PointF(PartCenterX, PartCenterY);

                // The camera-to-PCB offset is always added, with no checkbox, followed by the head
                // offsets. The microscope and bottom camera offsets are not used for placement.
                PartCenterX += (float)NUDCameraPcbOffsetX.Value;
                PartCenterY += (float)NUDCameraPcbOffsetY.Value;

                //deal with head Offset
                if (UseLeftHeadOffset.Checked)
                {
                    PartCenterX += (float)NUDLeftHeadOffsetX.Value;
                    PartCenterY += (float)NUDLeftHeadOffsetY.Value;
                }
                if (UseRightHeadOffset.Checked)
                {
                    PartCenterX += (float)NUDRightHeadOffsetX.Value;
                    PartCenterY += (float)NUDRightHeadOffsetY.Value;
                }

                SendToXYLocation(PartCenterX, PartCenterY);
                // Place follows the move; the chicken-mode checkbox is passed through to the
                // extruder.
                if (UseLeftHeadOffset.Checked) Extruders[PickPlaceIndex].PlaceLeftPart(CBChickenMode.Checked);
                if (UseRightHeadOffset.Checked) Extruders[PickPlaceIndex].PlaceRightPart(CBChickenMode.Checked);
                /////////////////////////////

                //now deal with the rotation of the part
                // reset the part Delta rotation
                if (totalRotation != 0)
                {
                    // Rotating by the negated angle returns the head to its starting angle for the
                    // next pick.
                    if (UseLeftHeadOffset.Checked) Extruders[PickPlaceIndex].RotatePart(totalRotation * -1, 1);
                    if (UseRightHeadOffset.Checked) Extruders[PickPlaceIndex].RotatePart(totalRotation * -1, 0);
                }
                /////////////////////////////
            }
            else { SystemSounds.Exclamation.Play(); }

            // Advance runs after both placed and skipped rows, stopping at the last row.
            if (DGVPickNPlacePCB.CurrentCell == null) return;
            currentPartIndex = DGVPickNPlacePCB.CurrentCell.RowIndex;
            currentPartIndex++;
            if (currentPartIndex >= DGVPickNPlacePCB.Rows.Count) return;
            DGVPickNPlacePCB.CurrentCell = DGVPickNPlacePCB.Rows[currentPartIndex].Cells[0];

        }

        /// <summary>
        /// Steps back one PCB row and places it again. PlaceCurrentComponent then advances, so the
        /// selection ends on the row where it started.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            int currentPartIndex = DGVPickNPlacePCB.CurrentCell.RowIndex;
            if (currentPartIndex < 1) return;
            currentPartIndex--;

            DGVPickNPlacePCB.CurrentCell = DGVPickNPlacePCB.Rows[currentPartIndex].Cells[0];
            PlaceCurrentComponent();
        }

        /// <summary>
        /// Selects the next row of the active grid, sets the part number for
        /// SetSurferBuddyPartNumber and moves there with all offsets; it stops at the last row or
        /// when nothing is selected.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (GetCurrentDGV().CurrentCell == null) return;
            int currentPartIndex = GetCurrentDGV().CurrentCell.RowIndex;
            currentPartIndex++;
            if (currentPartIndex >= GetCurrentDGV().Rows.Count) return;
            GetCurrentDGV().CurrentCell = GetCurrentDGV().Rows[currentPartIndex].Cells[0];

            string WORKINGPARTNUMBER = GetCurrentDGV().Rows[currentPartIndex].Cells[7].FormattedValue.ToString();
            SetSurferBuddyPartNumber(WORKINGPARTNUMBER);
            SendToLocationfromSelectedDGV_Data(GetCurrentDGV());
        }

        private void button22_Click(object sender, EventArgs e)
        {
            JogCurrentLocation(0, -.02f);

        }

        /// <summary>
        /// Each grab button copies the current delta counters into an offset box. Example: after
        /// jogging the camera over a hole and reading X=3.2, Y=-1, those become the camera-to-PCB
        /// offset.
        /// </summary>
        private void buttonGrabHole2Offsets_Click(object sender, EventArgs e)
        {
            NUDCameraPcbOffsetX.Value = (decimal)XDeltaOffset;
            NUDCameraPcbOffsetY.Value = (decimal)YDeltaOffset;
        }

        private void buttonGrabHole1Offsets_Click(object sender, EventArgs e)
        {
            // Only the Z counter is grabbed, as the source setup height.
            NUDZSourceSetup.Value = (decimal)ZDeltaOffset;
        }

        private void buttonGrabBottomCameraOffsets_Click(object sender, EventArgs e)
        {
            NUDBottomCameraOffsetX.Value = (decimal)XDeltaOffset;
            NUDBottomCameraOffsetY.Value = (decimal)YDeltaOffset;

        }

        private void buttonGrabMicroScopeOffsets_Click(object sender, EventArgs e)
        {
            NUDMicroscopeOffsetX.Value = (decimal)XDeltaOffset;
            NUDMicroscopeOffsetY.Value = (decimal)YDeltaOffset;

        }



        private void buttonGrabRightOffsets_Click(object sender, EventArgs e)
        {
            NUDRightHeadOffsetX.Value = (decimal)XDeltaOffset;
            NUDRightHeadOffsetY.Value = (decimal)YDeltaOffset;
        }

        private void buttonGrabLeftOffsets_Click(object sender, EventArgs e)
        {
            NUDLeftHeadOffsetX.Value = (decimal)XDeltaOffset;
            NUDLeftHeadOffsetY.Value = (decimal)YDeltaOffset;

        }

        private void button29_Click(object sender, EventArgs e)
        {
            SendToLocationWithPickandPlaceOffsets(0, 0);
        }

        /// <summary>
        /// Moves to the source setup Z and sets the Z counter to match, because injectManualCommand
        /// alone does not update it.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            injectManualCommand("G0 Z" + NUDZSourceSetup.Value.ToString());
            ZDeltaOffset = (float)NUDZSourceSetup.Value;
            labelRelativeZ.Text = String.Format("Z={0:0.##}", Main.main.printPanel.ZDeltaOffset);
        }

        private void button28_Click(object sender, EventArgs e)
        {
            // Checks the bottom camera option first so the move to (0, 0) includes its offset.
            UseBottomCamera.Checked = true;
            SendToLocationWithPickandPlaceOffsets(0, 0);
        }

        private void buttonGo2Z_PicknPlaceRun_Click(object sender, EventArgs e)
        {
            // Same pattern as the source Z button, using the pick-and-place run height.
            injectManualCommand("G0 Z" + NUDZPicknPlaceRun.Value.ToString());
            ZDeltaOffset = (float)NUDZPicknPlaceRun.Value;
            labelRelativeZ.Text = String.Format("Z={0:0.##}", Main.main.printPanel.ZDeltaOffset);

        }

        /// <summary>
        /// Double-clicking a PCB row header moves there with all offsets; on the feeder grid only
        /// head offsets are applied.
        /// </summary>
        private void DGVPickNPlacePCB_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SendToLocationfromSelectedDGV_Data(DGVPickNPlacePCB);
        }

        private void DGVPickNPlaceFeeder_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SendToLocationfromSelectedDGV_DataWithHeadOffsetOnly(DGVPickNPlaceFeeder);
        }
    }

}
