/*
 * Handles the printer's head and M-code traffic for the print panel. Head register and remove
 * messages arrive as numeric strings; each is mapped to a slot in Extruders, and that slot's
 * controls are switched on or off. processMCodeMessages splits an incoming M-code reply into
 * letter/value fields and then dispatches on the M number to temperature, fan, laser, job-end,
 * logging and camera helpers. Several helpers (SetLaserState, UpdateFanDuty and the M104/M109
 * branches) act on whichever head CurrentToolSelected points at, so a T field must be parsed
 * before the M branch runs. Comment actions queued in M0MessageList and M792ActionList are taken
 * one at a time by ExecuteActionFromList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Drawing;
using System.Speech.Synthesis;
using Microsoft.VisualBasic;
using PelvaVo;
using WMPLib;
using System.Security.Cryptography;
using OpenTK.Graphics.ES20;
using System.Security.Policy;
using System.Linq.Expressions;

namespace Repetrel.view
{
    public partial class PrintPanel : UserControl
    {




        public void RegisterBootLoader(String Valuestring)
        {


            // Convert.ToInt32 throws on text that is not a number or is too large for an int; the
            // catch below logs the raw string instead.
            try
            {
                int Headaddress = Convert.ToInt32(Valuestring);

                // Both plain slot numbers (0-9) and head addresses map to a slot: 11-15 give slots
                // 0-4, 21-25 give 5-9, 16 gives 10, 41 gives 11 and 26 gives 12.
                // GetHeadAddressFromIndex is the reverse of this table. Values not listed do
                // nothing.
                switch (Headaddress)
                {
                    case 0: SetupBootloader(0); break;
                    case 1: SetupBootloader(1); break;
                    case 2: SetupBootloader(2); break;
                    case 3: SetupBootloader(3); break;
                    case 4: SetupBootloader(4); break;
                    case 5: SetupBootloader(5); break;
                    case 6: SetupBootloader(6); break;
                    case 7: SetupBootloader(7); break;
                    case 8: SetupBootloader(8); break;
                    case 9: SetupBootloader(9); break;
                    case 11: SetupBootloader(0); break;
                    case 12: SetupBootloader(1); break;
                    case 13: SetupBootloader(2); break;
                    case 14: SetupBootloader(3); break;
                    case 15: SetupBootloader(4); break;
                    case 16: SetupBootloader(10); break;
                    case 21: SetupBootloader(5); break;
                    case 22: SetupBootloader(6); break;
                    case 23: SetupBootloader(7); break;
                    case 24: SetupBootloader(8); break;
                    case 25: SetupBootloader(9); break;
                    case 26: SetupBootloader(12); break;
                    case 41: SetupBootloader(11); break;
                    // 91 and 92 are not slots; they enable the HotBed1 and HotBed2 controls and
                    // set their caption.
                    case 91: HotBed1.Enabled = true; hotBed1ToolStripMenuItem.Enabled = true; HotBed1.Text = "HotBed"; break;
                    case 92: HotBed2.Enabled = true; HotBed2.Text = "HotBed"; break;
                    case 10: break;
                    case 17: break;
                    case 18: break;
                    case 19: break;
                    case 20: break;
                    case 27: break;
                    case 28: break;
                    case 29: break;
                    case 30: break;
                    case 31: break;
                    case 32: break;
                    case 33: break;
                    case 34: break;
                    case 35: break;
                    case 36: break;
                    case 37: break;
                    case 38: break;
                    case 39: break;
                    case 40: break;

                }
                // This sits outside the switch, so every address that parses reloads a positive
                // wait counter to 50, even one the switch ignored. A counter of 0 is left alone.
                if(Main.main.serialCommTool1.WaitingForBootLoaderToRegisterBeforeStartingfirmwareUpdate > 0)
                {
                    Main.main.serialCommTool1.WaitingForBootLoaderToRegisterBeforeStartingfirmwareUpdate = 50;
                }
            }
            catch
            {
                CanErrorLogBox.addErrorLog("Error from bootloader register head " + Valuestring);

            }

        }
        /// <summary>
        /// Marks a slot as present but without firmware. EnableExtruder runs first so the slot's
        /// controls are active, then the group caption and the yellow material button flag it.
        /// </summary>
        public void SetupBootloader(int DeviceIndex)
        {
            EnableExtruder(DeviceIndex);
            Extruders[DeviceIndex].groupMkFamily.Text = "No Firmware";
            Extruders[DeviceIndex].buttonMaterialColor.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Uses the same address-to-slot table as RegisterBootLoader, but it only enables the head
        /// and does not mark it as lacking firmware. Any value outside the table returns without
        /// action.
        /// </summary>
        public void RegisterExtruder(String ValueString)
        {
            try
            {
                int Headaddress = Convert.ToInt32(ValueString);
                switch (Headaddress)
                {
                    case 0:
                    case 11:
                        EnableExtruder(0);

                        break;
                    case 1:
                    case 12:
                        EnableExtruder(1);
                        break;
                    case 2:
                    case 13:
                        EnableExtruder(2);
                        break;
                    case 3:
                    case 14:
                        EnableExtruder(3);
                        break;
                    case 4:
                    case 15:
                        EnableExtruder(4);
                        break;
                    case 5:
                    case 21:
                        EnableExtruder(5);
                        break;
                    case 6:
                    case 22:
                        EnableExtruder(6);
                        break;
                    case 7:
                    case 23:
                        EnableExtruder(7);
                        break;
                    case 8:
                    case 24:
                        EnableExtruder(8);
                        break;
                    case 9:
                    case 25:
                        EnableExtruder(9);
                        break;
                    case 16:
                        EnableExtruder(10);
                        break;
                    case 26:
                        EnableExtruder(12);
                        break;
                    case 41:
                        EnableExtruder(11);
                        break;
                    case 91:
                        HotBed1.Enabled = true; hotBed1ToolStripMenuItem.Enabled = true;
                        break;
                    // Unlike 91, this leaves the hot bed menu item and the HotBed2 caption
                    // untouched.
                    case 92: HotBed2.Enabled = true;
                        break;
                    default: return;
          

                }
            }
            catch
            {
                CanErrorLogBox.addErrorLog("format error on Register Extruder command " + ValueString);
            }
        }
        /// <summary>
        /// Values 0 to 3 return themselves, 4 returns 7, and every other input, including
        /// negatives, returns 16.
        /// </summary>
        public int GetStepResolutionValue(int IndexToHead)
        {
            int Value = 16;
            switch (IndexToHead)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 3;
                case 4: return 7;
                default:
                    return 16;
            }

        }
        /// <summary>
        /// Reverse of the register table. For example, slot 10 gives 16, and RegisterExtruder("16")
        /// enables slot 10 again. A slot outside 0-12 returns -1.
        /// </summary>
        public int GetHeadAddressFromIndex( int IndexToHead)
        {
            int Value = 0;
            switch (IndexToHead)
            {
                case 0: return 11;
                case 1: return 12;
                case 2: return 13;
                case 3: return 14;
                case 4: return 15;
                case 5: return 21;
                case 6: return 22;
                case 7: return 23;
                case 8: return 24;
                case 9: return 25;
                case 10: return 16;
                case 11: return 41;
                case 12: return 26;
                default:
                    return -1;
            }

        }
        /// <summary>
        /// Indexes at or past the end of Extruders report false instead of throwing. A slot counts
        /// as registered only while its control's Enabled flag is set.
        /// </summary>
        public bool IsHeadRegistered(int extruderIndex)
        {
            if(extruderIndex < Extruders.Length)
            {
                if(Extruders[extruderIndex].Enabled)
                return true;

            }
            return false;
        }

        /// <summary>
        /// Mirrors RegisterExtruder with the same address table, but disables. Addresses 91 and 92
        /// turn the hot bed controls off again.
        /// </summary>
        public void RemoveExtruder(String ValueString)
        {


            try
            {
                int Headaddress = Convert.ToInt32(ValueString);


                switch (Headaddress)
                {
                    case 0:
                    case 11:
                        DisableExtruder(0);

                        break;
                    case 1:
                    case 12:
                        DisableExtruder(1);

                        break;
                    case 2:
                    case 13:
                        DisableExtruder(2);

                        break;
                    case 3:
                    case 14:
                        DisableExtruder(3);
                        break;
                    case 4:
                    case 15:
                        DisableExtruder(4);

                        break;
                    case 5:
                    case 21:
                        DisableExtruder(5);

                        break;
                    case 6:
                    case 22:
                        DisableExtruder(6);

                        break;
                    case 7:
                    case 23:
                        DisableExtruder(7);

                        break;
                    case 8:
                    case 24:
                        DisableExtruder(8);

                        break;
                    case 9:
                    case 25:
                        DisableExtruder(9);

                        break;
                    case 16:
                        DisableExtruder(10);
                        break;
                    case 26:
                        DisableExtruder(12);
                        break;
                    case 41:
                        DisableExtruder(11);
                        break;
                    case 91: HotBed1.Enabled = false; hotBed1ToolStripMenuItem.Enabled = false; break;
                    case 92: HotBed2.Enabled = false; break;
                    case 10: break;
                    case 17: break;
                    case 18: break;
                    case 19: break;
                    case 20: break;
                    case 27: break;
                    case 28: break;
                    case 29: break;
                    case 30: break;
                    case 31: break;
                    case 32: break;
                    case 33: break;
                    case 34: break;
                    case 35: break;
                    case 36: break;
                    case 37: break;
                    case 38: break;
                    case 39: break;
                    case 40: break;

                }
            }
            catch
            {
                CanErrorLogBox.addErrorLog("format error on Remove Extruder command " + ValueString);
            }
        }
        /// <summary>
        /// Only indexes above 14 are rejected here, with a log entry.
        /// </summary>
        public void DisableExtruder(int extruderIndex)
        {

            if (extruderIndex > 14)
            {
                Main.main.LogBox.addErrorLog("Request on Invalid Extruder #" + extruderIndex.ToString());
                return;
            }

            // Each toggle is greyed, shows "---" and has STATE cleared, so a removed head shows no
            // motor, fan or heater as running.
            Extruders[extruderIndex].TBExtruderMotorEnable.UncheckedColor = Color.DimGray;
            Extruders[extruderIndex].TBExtruderMotorEnable.Text = "---";
            Extruders[extruderIndex].TBExtruderMotorEnable.STATE = false;

            Extruders[extruderIndex].TBFanControl.UncheckedColor = Color.DimGray;
            Extruders[extruderIndex].TBFanControl.Text = "---";
            Extruders[extruderIndex].TBFanControl.STATE = false;

            Extruders[extruderIndex].labelActualTemperature.Text = "---";

            Extruders[extruderIndex].TBFusionChamberHeaterEnable.UncheckedColor = Color.DimGray;
            Extruders[extruderIndex].TBFusionChamberHeaterEnable.Text = "---";
            Extruders[extruderIndex].TBFusionChamberHeaterEnable.STATE = false;
            // Disabling the control last is what IsHeadRegistered and the laser and fan helpers
            // later test.
            Extruders[extruderIndex].Enabled = false;

        }



        public void LogRequestforIllegalExtruderAddress(int desiredExtruderADDress)
        {
            Main.main.LogBox.addErrorLog("Request on Invalid Extruder #" + desiredExtruderADDress.ToString());
        }
        /// <summary>
        /// Same range test as DisableExtruder.
        /// </summary>
        public void EnableExtruder(int extruderIndex)
        {
            if (extruderIndex > 14)
            {
                Main.main.LogBox.addErrorLog("Request on Invalid Extruder #" + extruderIndex.ToString());
                return;
            }

            Extruders[extruderIndex].TBExtruderMotorEnable.UncheckedColor = Color.Lime;
            // The motor button caption shows the head's extrude speed setting, and the heater
            // button further down shows its desired fusion temperature. All three toggles stay
            // off, so registering a head never starts anything.
            Extruders[extruderIndex].TBExtruderMotorEnable.Text = Extruders[extruderIndex].NudExtrudeSpeed.Value.ToString();
            Extruders[extruderIndex].TBExtruderMotorEnable.STATE = false;

            Extruders[extruderIndex].TBFanControl.UncheckedColor = Color.Lime;
            Extruders[extruderIndex].TBFanControl.Text = "---";
            Extruders[extruderIndex].TBFanControl.STATE = false;

            Extruders[extruderIndex].TBFusionChamberHeaterEnable.UncheckedColor = Color.Lime;
            Extruders[extruderIndex].TBFusionChamberHeaterEnable.Text = Extruders[extruderIndex].NudDesiredFushionTemp.Value.ToString();
            Extruders[extruderIndex].TBFusionChamberHeaterEnable.STATE = false;
            Extruders[extruderIndex].Enabled = true;
            // SetHeadCurrent runs only after Enabled is set.
            Extruders[extruderIndex].SetHeadCurrent();
            // Any registered head turns on the yoke menu item; DisableExtruder never turns it off
            // again.
            yoke1ToolStripMenuItem.Enabled = true;
           

        }

        /// <summary>
        /// Parses a colon-separated reply. For example, "M104: T0: S210" gives the fields "M104",
        /// "T0" and "S210", so MCodeValue is 104, Toolnumberz is 0 and SValue is 210. The M104
        /// branch then selects tool 0 and calls UpdateHHTempChange(210). A message with no colon is
        /// logged as an error and goes no further.
        /// </summary>
        public void processMCodeMessages( string Message)
        {
            string[] Splitstrings = Message.Split(new char[] { ':' });
            if(Splitstrings.Length < 2)
            {
                Main.main.LogBox.addErrorLog(Message);
                return;
            }

            // -1 marks a field that was absent. A reply with no M field leaves MVALUE at -1, which
            // matches no case below.
            float xmovePos = -1;
            float ymovePos = -1;
            float zmovePos = -1;
            float Toolnumberz = -1;
            float SValue = -1;
            float TemperatureValue = -1;
            float MCodeValue = -1;
            float OValue = -1;
            float PValue = -1;

            string onechar = "";
            string Valstring = "";
            string StringPart = "";

            double ParseValueDouble = 0;
            int parseValueInt = 0;

            try
            {
                foreach (string s in Splitstrings)
                {

                    onechar = s.Replace(" ",string.Empty);
                    onechar = s.Trim();
                    // Fields shorter than two characters (a bare letter or an empty piece) are
                    // skipped; the first character picks the field and the rest is its number.
                    if (onechar.Length < 2) continue;
                    StringPart = onechar.Substring(0, 1);
                    Valstring = onechar.Substring(1);
                    
                    switch (StringPart)
                    {
                        case "X":
                            {
                                labelRelativeX.Text = s;
                                xmovePos = float.Parse(Valstring);
                                break;
                            }
                        case "Y":
                            {
                                labelRelativeY.Text = s;
                                ymovePos = float.Parse(Valstring);
                                break;
                            }

                        case "Z":
                            {
                                labelRelativeZ.Text = s;
                                zmovePos = float.Parse(Valstring);
                                break;
                            }

                        case "O":
                            {
                                labelRelativeZ.Text = s;
                                OValue = float.Parse(Valstring);
                                break;
                            }
                        case "T": Toolnumberz = float.Parse(Valstring); break;

                        case "S":
                            {
                                SValue = float.Parse(Valstring);
                                break;
                            }
                        case "M":

                            // Every M field clears a pending head-temperature wait before the
                            // branch runs. M109 sets the wait again in its own branch below.
                            UnsetWaitTimer();
                            MCodeValue = float.Parse(Valstring);
                            break;
                        default:
                            break;
                    }


                }
            }
            catch
            {
                // Any field with an unparsable number abandons the whole message, so no M action
                // runs and the message is not echoed to the event log.
                Main.main.LogBox.addErrorLog("InValid Parameter" + Message);
                return;

            }



            int MVALUE = (int)MCodeValue;
            switch (MVALUE)
            {
                case 0: // we have a req for pause fromt the printer
                    Pause();
                    break;
                case 1: // next part on the pick and place machine.
                    if(geTabcontrol1.SelectedTab == TPPick_Place)
                    {
                        Main.main.TALK("Next Part");
                        PlaceCurrentComponent();
                    }
                  
                    break;
                case 3: //toolhead on
                    // A T field, when present, updates CurrentToolSelected before the action.
                    // Without one, the previously selected tool is reused.
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    MotorON();
                    break;
                case 5: //toolhead off
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    MotorOff();
                    break;
                case 6:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    break;
                case 30:
                    // End of job: the kill button is disabled, the status goes idle and the send
                    // index is pushed far ahead. The job temperature history is then written to
                    // its file.
                    Main.main.toolKillJob.Enabled = false;
                    Main.main.toolAction.Text = model.Trans.T("L_IDLE");
                    Main.main.serialCommTool1.NextStringToSendIndex = 99999999;
                    Main.main.tempView.temperatureDataSetJobView.WriteTemperatureDataSetTofile(Main.main.GCodePrintTemperatureHistoryFileName, Main.main.tempView.temperatureDataSetJobView);
                    Main.main.TALK("Job Finished"); 
                    // When acknowledgeCounter is above 1, the method returns here. The print stays
                    // flagged as in progress, the file reader stays open, and the message is not
                    // echoed to the event log.
                    if (acknowledgeCounter > 1) return;
                    PrintInProgress = false;
                    Main.main.serialCommTool1.PrintingFromFile = false;
                    // The null-conditional covers jobs that were not streamed from a file, where
                    // the reader may be absent.
                    Main.main.serialCommTool1.BigJobStreamReader?.Close();
                    Main.main.IncrementSerialNumbers();
                    Main.main.serialCommTool1.InitializeDataLogFile();
                    groupBoxPrintControl.Text = "Job Finished";
                    break;
                case 103:
                    TurnOffAllExtruders();

                    break;

                case 104:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    // M104 and M109 both pass S to UpdateHHTempChange and record a temperature
                    // sample. M109 also starts the head-temperature wait first.
                    UpdateHHTempChange(SValue);
                    Main.main.tempView.temperatureDataSetJobView.addNotify(Main.main.printPanel.currentTemperatureData);
                    break;

                case 106:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    UpdateFanDuty(SValue);
                    Main.main.tempView.temperatureDataSetJobView.addNotify(Main.main.printPanel.currentTemperatureData);
                    break;
                case 107:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    // M107 sends a zero duty, which UpdateExtruderFanDuty treats as fan off even
                    // for a disabled head.
                    UpdateFanDuty(0);
                    break;
                case 109:
                    
                    SetUPWaitTimer();
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    UpdateHHTempChange(SValue);
                    Main.main.tempView.temperatureDataSetJobView.addNotify(Main.main.printPanel.currentTemperatureData);
                    break;





                case 140:
                    SetHotBedProgrammedTemperature(SValue);
                    break;
                case 141:
                    SetChamberProgrammedTemperature(SValue);
                    break;
                case 190:
                    // M190 is handled exactly like M140 here. Unlike M109, it sets no wait flag.
                    SetHotBedProgrammedTemperature(SValue);
                    break;



                case 620:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    SetLaserState(SValue);
                    // now puts laser on or off
                    break;
                case 629:
                    // Only an S of exactly 0 disables logging. A missing S (-1) or any other value
                    // starts the file log dump.
                    if (SValue == 0) // turn off the logView
                    {
                        Main.main.LogBox.DisableALLLogging();
                    }
                    else
                    {
                        Main.main.StartFileLogDump();
                    }
                    break;
                case 670:
                    // A missing S (-1) counts as off.
                    Main.main.SetBuildPlatFormLightIcon(SValue > 0);
                    Main.main.DDlightStatus = SValue > 0;
                    break;
                case 686:
                    // These branches copy the third entry of ResponeParameters, not a field parsed
                    // from Message, into the printer settings text boxes.
                    Main.printerSettings.textBoxFirmwareSeedString.Text = ResponeParameters[2];
                    break;
                case 687:
                    Main.printerSettings.textBoxFirmwareKey.Text = ResponeParameters[2];
                    if (Main.printerSettings.textBoxFirmwareKey.Text.ToUpper().Contains("INVALID")) Main.main.TALK("Invalid Firmware Key");
                    break;
                case 723:
                    if (Toolnumberz >= 0) CurrentToolSelected = Toolnumberz;
                    SetHeadMotorState(SValue);
                    break;
                case 762:
                    // Queues the stored properties for the firmware; see sendPropertiesToFlash.
                    sendPropertiesToFlash();
                    break;




                case 790: // Layer Change
                    ProcessLayerChange();
                    break;

                case 791: // Image snap if apropriate
                    // Snaps one picture into the directory of the first action object in the
                    // project tree.
                    snapPictureandSave(Main.main.ProjectComposerControl1.GetDirectoryNameOfFirstActionObjectInTreeView());
                    break;
                case 792: // Snap Picture Action
                    // Runs and removes only the next queued M792 action; each M792 consumes one
                    // entry.
                    ExecuteActionFromList(Main.main.serialCommTool1.M792ActionList);
                    break;
                case 793:
                    break;
                case 794:

                    break;
                case 795:

                    break;
                case 674:
                    break;
                case 7734:/// we are at the end of a QC run so report the results
                    // Logging is disabled on both branches. S is reported as the error count, and
                    // 0 adds the pass announcement.
                    if (SValue == 0) // turn off the logView
                    {
                        Main.main.LogBox.DisableALLLogging();
                        Main.main.TALK("Auto QC Complete, Wahoo, Board Passed");
                    }
                    else
                    {
                        Main.main.LogBox.DisableALLLogging();
                    }
                    Main.main.TALK("Auto QC Complete,,,");
                    Main.main.TALK("Oh My GOD!!!,,");
                    Main.main.TALK("There were " + SValue.ToString()+ " Errors");
                    Main.main.TALK("Perhaps it is not to late to get a carear in fast food");

                    break;
            }
            // Echoes the raw message only when the checkbox is ticked and the method reached this
            // point.
            if (CBShowMcodesRcvd.Checked) Main.main.LogBox.addEventData(Message);

        }
        /// <summary>
        /// A disabled head is left unchanged. Any positive power switches the laser toggle on, and
        /// zero or negative switches it off.
        /// </summary>
        public void SetLaserState(int extruderIndex, float LaserPower)
        {
            if (!Extruders[extruderIndex].Enabled)
                return;
            if (LaserPower > 0)
            {
                Extruders[extruderIndex].TBLaserControl.STATE = true;
            }
            else
            {
                Extruders[extruderIndex].TBLaserControl.STATE = false;
            }

        }
        public void SetLaserState(float S)
        {
            // The flag is set here and is not cleared in this method.
            supressnotification = true;
            // Uses the same address table as RegisterBootLoader on the truncated
            // CurrentToolSelected. In addition, 10 applies S to slots 0-4 and 20 applies it to
            // slots 5-9. Unlisted tool numbers do nothing.
            switch ((int)CurrentToolSelected)
            {
                case 0: SetLaserState(0, S); break;
                case 1: SetLaserState(1, S); break;
                case 2: SetLaserState(2, S); break;
                case 3: SetLaserState(3, S); break;
                case 4: SetLaserState(4, S); break;
                case 5: SetLaserState(5, S); break;
                case 6: SetLaserState(6, S); break;
                case 7: SetLaserState(7, S); break;
                case 8: SetLaserState(8, S); break;
                case 9: SetLaserState(9, S); break;
                case 11: SetLaserState(0, S); break;
                case 12: SetLaserState(1, S); break;
                case 13: SetLaserState(2, S); break;
                case 14: SetLaserState(3, S); break;
                case 15: SetLaserState(4, S); break;
                case 16: SetLaserState(10, S); break;
                case 21: SetLaserState(5, S); break;
                case 22: SetLaserState(6, S); break;
                case 23: SetLaserState(7, S); break;
                case 24: SetLaserState(8, S); break;
                case 25: SetLaserState(9, S); break;
                case 26: SetLaserState(12, S); break;
                case 41: SetLaserState(11, S); break;
                case 10:
                    SetLaserState(0, S);
                    SetLaserState(1, S);
                    SetLaserState(2, S);
                    SetLaserState(3, S);
                    SetLaserState(4, S);
                    break;
                case 20:
                    SetLaserState(5, S);
                    SetLaserState(6, S);
                    SetLaserState(7, S);
                    SetLaserState(8, S);
                    SetLaserState(9, S);
                    break;

            }

        }



        /// <summary>
        /// Reads every value under a child key of printerKey and queues one command line per value
        /// onto HotInjectCommands. The key is created first if it does not exist, and an empty key
        /// queues nothing.
        /// </summary>
        public void sendPropertiesToFlash()
        {
            // handle the prihter Hyrdra stuff
            RegistryKey TKey;
            TKey = printerKey.CreateSubKey("Hydra");

            String substr;
            foreach (string knownValue in TKey.GetValueNames())
            {
                // The line is the fixed M762 prefix, a semicolon, then name=value. For example, a
                // value Speed holding 40 becomes "M762 P666 S1;Speed=40".
                substr = "M762 P666 S1;" + knownValue + "=" + TKey.GetValue(knownValue).ToString();
                Main.main.HotInjectCommands.AddLast(substr);
            }
        }
        /// <summary>
        /// Returns everything after the first space, with leading spaces removed. For example,
        /// "SNAP1  part3" gives "part3". Text without a space gives an empty string.
        /// </summary>
        public string extractFileNameFromArgument(string CommandArgument)
        {
            string result = "";

            int Index = CommandArgument.IndexOf(" ");
            if (Index < 0)
                return result;
            result = CommandArgument.Substring(Index);
            result = result.TrimStart(new Char[] { ' ' });
            return result;
        }
        /// <summary>
        /// Runs each semicolon-separated command in turn, matched by upper-cased prefix. The first
        /// matching prefix wins, and unknown commands are skipped. A null string does nothing.
        /// </summary>
        public void ExecuteCommentAction(string CommandString)
        {
            string tempstring;
            string dirName = Main.main.ProjectComposerControl1.GetDirectoryNameOfFirstActionObjectInTreeView();
            string NamePostFix = "";
            if (CommandString == null)
                return;
            string[] Commands = CommandString.Split(new char[] { ';' });
            foreach (string s in Commands)
            {
                tempstring = s.ToUpper();
                // SNAP1 and SNAP2 take the name suffix from the original-case text after the first
                // space and pass it to that camera's snap request.
                if (tempstring.StartsWith("SNAP1"))// Pass this command to cam 1
                {
                     NamePostFix = extractFileNameFromArgument(s);
                    Main.main.Cam1.requestSnapPicture(NamePostFix);

                }
                else if (tempstring.StartsWith("SNAP2"))// Pass this command to cam 2
                {
                    NamePostFix = extractFileNameFromArgument(s);
                    Main.main.Cam2.requestSnapPicture(NamePostFix);

                }
                else if (tempstring.StartsWith("PIC"))
                {
                    ShowPicture(s);
                   
                }
                else if (tempstring.StartsWith("VID"))
                {
                    ShowVideo(s);
                    
                }
                else if (tempstring.StartsWith("SAY"))
                {
                    // SAY and SEND use the upper-cased copy, so the spoken text, the group caption
                    // and the sent message are all in capitals. PIC, VID and SHELL receive the
                    // original text.
                    Main.main.TALK(tempstring.Substring(3));
                    groupBoxPrintControl.Text = tempstring.Substring(3);
                }
                else if (tempstring.StartsWith("SEND"))
                {
                    SendAuxMessage(tempstring.Substring(4));
                }
                else if (tempstring.StartsWith("SHELL"))
                {
                    ExecuteShellCommand(s);   
                }
                else if (tempstring.StartsWith("BEEP"))
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                else if(tempstring.StartsWith("TEXTMSG"))
                {
                }
                else if(tempstring.StartsWith("LOG_XYZ_TOFILE"))
                {
                    // The upper-cased text is passed on, so the FILE_NAME given in it ends up
                    // upper-case.
                    logXYZProbeDataToFile(tempstring);
                }
                else if (tempstring.StartsWith("ADD_LOGVIEW_MESSAGE"))
                {
                    AddDataToLogView(tempstring);
                }
            }
        }
        /// <summary>
        /// Appends the text between the first and second colon as one line. For example,
        /// "ADD_LOGVIEW_MESSAGE:HELLO" appends "HELLO". With no colon, only a newline is added.
        /// </summary>
        public void AddDataToLogView(string messages)
        {
            string[] splitString;
            splitString = messages.Split(new char[] { ':' });
            if (splitString.Length < 2)
            {
                Main.main.logMasterRichTextBoxDataPoints.AppendText("\n");
                return;
            }
            Main.main.logMasterRichTextBoxDataPoints.AppendText(splitString[1] + "\n");
        }
        /// <summary>
        /// Appends one CSV row of absolute X, Y and Z plus the chosen head's probe reading to a
        /// file in a folder under the user's documents directory. Options come as space-separated
        /// tokens in ActionString.
        /// </summary>
        public void logXYZProbeDataToFile(string ActionString)
        {
            int Headindex = 0;
            string InfoBlock = "";
            InfoBlock = labelAbsoluteX.Text +","+ labelAbsoluteY.Text + "," + labelAbsoluteZ.Text+",";


            string FilePostfix = "\\metrologyLogFile.csv";
            String[] CommandSplits = ActionString.Split(new char[] { ' ' });
            foreach (string s in CommandSplits)
            {
                if (s.ToUpper().StartsWith("FILE_NAME"))
                {
                    // The name is whatever follows the nine-character prefix. For example,
                    // "FILE_NAMERUN1" gives "\RUN1.csv".
                    FilePostfix = "\\" + s.Substring(9) + ".csv";
                    continue;
                }
                if (s.ToUpper().StartsWith("T1"))
                {
                    // Passes the token without its first character. For example, "T12" sends "12"
                    // to ConvertToHeadIndex. Without a T token, head 0 is used.
                    Headindex = ConvertToHeadIndex(s.Substring(1));
                    continue;
                }
                if (s.ToUpper().StartsWith("T2"))
                {
                    Headindex = ConvertToHeadIndex(s.Substring(1));
                    continue;
                }


            }
            string path;
            string filepath;
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZalnotraDataFiles";


            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);

            }
            filepath = path + FilePostfix;

            // Both paths are made absolute, and the file must lie under the data folder. A name
            // such as "..\x" resolves outside it and is logged and refused.
            string baseFullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fileFullPath = Path.GetFullPath(filepath);
            if (!fileFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
            {
                Main.main.LogBox.addErrorLog("Invalid probe log file name " + FilePostfix);
                return;
            }
            filepath = fileFullPath;

            InfoBlock += Extruders[Headindex].labelProbeUValue.Text;

            // A new file starts with the X,Y,Z,Probe header row. Only appends to an existing file
            // play the beep.
            if (!File.Exists(filepath))
            {
                string Header = "X,Y,Z,Probe\n";
                File.AppendAllText(filepath, Header + InfoBlock + "\n");

            }
            else
            {
                using (StreamWriter sw = File.AppendText(filepath))
                {
                    sw.WriteLine(InfoBlock);
                    sw.Close();
                    sw.Dispose();
                    System.Media.SystemSounds.Beep.Play();
                }

            }

        }

        /// <summary>
        /// If the M0 queue has an entry, that entry is run and removed from the queue. The
        /// run/pause toggle is cleared in every case.
        /// </summary>
        public void Pause()
        {
            String PausedisplayString = "M0 Pause:";

            string ActionParameters ="";
          if (Main.main.serialCommTool1.M0MessageList.Count >0)
            {
                ActionParameters = Main.main.serialCommTool1.M0MessageList.First();
                PausedisplayString += ActionParameters;
                ExecuteActionFromList(Main.main.serialCommTool1.M0MessageList);
            }


                TBRunPause.STATE = false;

        }
        public void MotorON()
        {
        }
        public void MotorOff()
        {
        }

        /// <summary>
        /// Both cameras snap first. Then the layer count rises by one and is copied into every head
        /// so all of them agree on the current layer.
        /// </summary>
        public void ProcessLayerChange()
        {
            string dirName = Main.main.ProjectComposerControl1.GetDirectoryNameOfFirstActionObjectInTreeView();
            Main.main.Cam1.SnapPictureOnLayerChange();
            Main.main.Cam2.SnapPictureOnLayerChange();
            CurrentLayer++;
            labelCurrentLayer.Text = CurrentLayer.ToString();
            foreach(FDMExtruder EX in Extruders)
            {
                EX.CurrentZLayer = CurrentLayer;
            }
        }
        /// <summary>
        /// Takes the first entry off the list and runs it as a comment action. An empty list does
        /// nothing, and each call consumes at most one entry, so queued actions run in order.
        /// </summary>
        public void ExecuteActionFromList( LinkedList<string> ActionList)
        {
            string CommandArgu = "";
            if (ActionList.Count > 0)
            {
                CommandArgu = ActionList.First();
                ActionList.RemoveFirst();
                if (CommandArgu != null)
                    ExecuteCommentAction(CommandArgu);
            }
        }


        /// <summary>
        /// Sets the flag that UnsetWaitTimer checks and shows the waiting caption. The same
        /// timestamp is stored as both the pause start and the job start time.
        /// </summary>
        public void SetUPWaitTimer()
        {
            Main.main.printPanel.groupBoxPrintControl.Text = "Waiting for Head Temp";
            HeadTempWaitFlag = true;
            // Start a timer or stopwatch that measures how long the extruder head takes to heat up.
            Main.main.TALK("Waiting for head to reach print temperature");
            TimePauseStarted = Main.main.DateTimeJobStarted = DateTime.Now;
        }
        /// <summary>
        /// Only acts when a wait is pending, so M-codes that arrive without one leave the caption
        /// alone.
        /// </summary>
        public void UnsetWaitTimer()
        {
            if (!HeadTempWaitFlag)
                return;
            Main.main.printPanel.groupBoxPrintControl.Text = "Job Printing";
            HeadTempWaitFlag = false;
        }

        /// <summary>
        /// Clamps the request into the bed's min/max settings. For example, with a maximum of 120,
        /// a request of 150 becomes 120. The heater toggle reads on only when the clamped value is
        /// above 0, so a request of 0 stays on whenever the minimum is above 0.
        /// </summary>
        public void SetHotBedProgrammedTemperature(float desiredTemperature)
        {
            if (desiredTemperature > (float)HotBed1.NUDMaxHotBedDesiredTEmp.Value) desiredTemperature = (float)HotBed1.NUDMaxHotBedDesiredTEmp.Value;
            if (desiredTemperature < (float)HotBed1.NUDMINHotBedDesiredTEmp.Value) desiredTemperature = (float)HotBed1.NUDMINHotBedDesiredTEmp.Value;
            HotBed1.TBHotBedHeaterEnable.UncheckedText = HotBed1.TBHotBedHeaterEnable.CheckedText = desiredTemperature.ToString();
            HotBed1.TBHotBedHeaterEnable.STATE = (desiredTemperature > 0);
            Main.main.tempView.temperatureDataSetJobView.addNotify(Main.main.printPanel.currentTemperatureData);
        }
        /// <summary>
        /// Same clamping as the bed, using the chamber limits held on HotBed1.
        /// </summary>
        public void SetChamberProgrammedTemperature(float desiredTemperature)
        {
            if (desiredTemperature > (float)HotBed1.NUDChamberMaxTemp.Value) desiredTemperature = (float)HotBed1.NUDChamberMaxTemp.Value;
            if (desiredTemperature < (float)HotBed1.NUDCHamberMinTemp.Value) desiredTemperature = (float)HotBed1.NUDCHamberMinTemp.Value;
            HotBed1.TBChamberHeaterEnable.CheckedText = HotBed1.TBChamberHeaterEnable.UncheckedText = desiredTemperature.ToString();
            HotBed1.TBChamberHeaterEnable.STATE = (desiredTemperature > 0);
            Main.main.tempView.temperatureDataSetJobView.addNotify(Main.main.printPanel.currentTemperatureData);
        }
        /// <summary>
        /// Switches off only the heater toggle of the thirteen named head controls, going to those
        /// fields directly rather than through Extruders. Fans, motors and lasers are untouched.
        /// </summary>
        public void TurnOffAllExtruders()
        {
            fdmExtruder1.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder2.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder3.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder4.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder5.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder6.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder7.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder8.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder9.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder10.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder11.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder12.TBFusionChamberHeaterEnable.STATE = false;
            fdmExtruder13.TBFusionChamberHeaterEnable.STATE = false;
        }

        /// <summary>
        /// Same tool-to-slot table and group codes 10 and 20 as SetLaserState(float).
        /// </summary>
        public void UpdateFanDuty(float Duty)
        {
            switch ((int)CurrentToolSelected)
            {
                case 0: UpdateExtruderFanDuty(0, Duty); break;
                case 1: UpdateExtruderFanDuty(1, Duty); break;
                case 2: UpdateExtruderFanDuty(2, Duty); break;
                case 3: UpdateExtruderFanDuty(3, Duty); break;
                case 4: UpdateExtruderFanDuty(4, Duty); break;
                case 5: UpdateExtruderFanDuty(5, Duty); break;
                case 6: UpdateExtruderFanDuty(6, Duty); break;
                case 7: UpdateExtruderFanDuty(7, Duty); break;
                case 8: UpdateExtruderFanDuty(8, Duty); break;
                case 9: UpdateExtruderFanDuty(9, Duty); break;
                case 11: UpdateExtruderFanDuty(0, Duty); break;
                case 12: UpdateExtruderFanDuty(1, Duty); break;
                case 13: UpdateExtruderFanDuty(2, Duty); break;
                case 14: UpdateExtruderFanDuty(3, Duty); break;
                case 15: UpdateExtruderFanDuty(4, Duty); break;
                case 16: UpdateExtruderFanDuty(10, Duty); break;
                case 21: UpdateExtruderFanDuty(5, Duty); break;
                case 22: UpdateExtruderFanDuty(6, Duty); break;
                case 23: UpdateExtruderFanDuty(7, Duty); break;
                case 24: UpdateExtruderFanDuty(8, Duty); break;
                case 25: UpdateExtruderFanDuty(9, Duty); break;
                case 26: UpdateExtruderFanDuty(12, Duty); break;
                case 41: UpdateExtruderFanDuty(11, Duty); break;
                case 10:
                    UpdateExtruderFanDuty(0, Duty);
                    UpdateExtruderFanDuty(1, Duty);
                    UpdateExtruderFanDuty(2, Duty);
                    UpdateExtruderFanDuty(3, Duty);
                    UpdateExtruderFanDuty(4, Duty);
                    break;
                case 20:
                    UpdateExtruderFanDuty(5, Duty);
                    UpdateExtruderFanDuty(6, Duty);
                    UpdateExtruderFanDuty(7, Duty);
                    UpdateExtruderFanDuty(8, Duty);
                    UpdateExtruderFanDuty(9, Duty);
                    break;

            }
        }
        /// <summary>
        /// A zero duty turns the fan off before the Enabled check, so it always applies. Other
        /// duties are ignored for disabled heads.
        /// </summary>
        public void UpdateExtruderFanDuty(int extruderIndex, float DesiredDuty)
        {
            if (DesiredDuty == 0)
            {
                Extruders[extruderIndex].TBFanControl.STATE = false;
                return;
            }
            if (!Extruders[extruderIndex].Enabled)
                return;

            // Above the maximum, the value is clamped and the fan is switched on. For example,
            // with a maximum of 100, a duty of 150 sets 100 and turns the fan on. Below the
            // minimum, the value is clamped and the on/off state is left as it was.
            if ((decimal)DesiredDuty > Extruders[extruderIndex].NUDFanDutyCycle.Maximum)
            {
                Extruders[extruderIndex].NUDFanDutyCycle.Value = Extruders[extruderIndex].NUDFanDutyCycle.Maximum;
                Extruders[extruderIndex].TBFanControl.STATE = true;
            }
            else if ((decimal)DesiredDuty < Extruders[extruderIndex].NUDFanDutyCycle.Minimum)
            {
                Extruders[extruderIndex].NUDFanDutyCycle.Value = Extruders[extruderIndex].NUDFanDutyCycle.Minimum;
            }
            else
            {
                Extruders[extruderIndex].NUDFanDutyCycle.Value = (decimal)DesiredDuty;
                Extruders[extruderIndex].TBFanControl.STATE = (DesiredDuty > 0);
            }

        }
    
    }
}
