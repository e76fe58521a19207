/*
 * Handles the print panel's head controls, controller error reports, saved calibration values,
 * nozzle brushing and transfers of firmware tables and pages. Tool-selection callbacks turn
 * CurrentToolSelected into one or more extruder indices, then update that extruder's buttons and
 * temperature. Error messages arrive as string arrays and are read by position: Parameters[1] may
 * pick a spoken alert, and otherwise Parameters[2] and Parameters[3] pick a two-line entry in
 * CanErrorLogBox. Writes to the device compute an address from selectedYoke and selectedDevice,
 * request a password, wait one second, check LastHHPassword, then write straight to the serial
 * port, while reads go through injectManualCommand.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using static Repetrel.Main;
using Repetrel.Properties;

namespace Repetrel.view
{
    using System.IO.Ports;
    using System.Media;


    public partial class PrintPanel : UserControl
    {
     
        #region GUI Panel Callback

        /// <summary>
        /// Mirrors a motor rate onto one extruder's motor button: the button shows the rate as text
        /// and is on for any nonzero rate. A disabled extruder is left untouched, so the caller
        /// does not need to check Enabled first.
        /// </summary>
        public void SetMotorRate( int extruderIndex, float MotionRate )
        {
            if ( !Extruders[extruderIndex].Enabled )
                return;

            Extruders[ extruderIndex ].TBExtruderMotorEnable.Text = MotionRate.ToString();
            if ( MotionRate == 0 )
            {
                Extruders[ extruderIndex ].TBExtruderMotorEnable.STATE = false;
            } else {
                Extruders[ extruderIndex ].TBExtruderMotorEnable.STATE = true;
            }            
        }

        /// <summary>
        /// Sets supressnotification before updating the buttons, and this method never clears it.
        /// </summary>
        public void SetHeadMotorState( float S )
        {
            supressnotification = true;

            // Tool codes map to extruder indices as follows: 0-9 map straight across, 11-15 map to
            // 0-4, 21-25 map to 5-9, 10 updates all of 0-4 and 20 updates all of 5-9. For example,
            // tool 23 updates extruder 7 only. Any other code, including a fractional tool value
            // that truncates to an unlisted integer, changes nothing.
            switch ((int)CurrentToolSelected)
            {
                case 0: SetMotorRate(0, S); break;
                case 1: SetMotorRate(1, S); break;
                case 2: SetMotorRate(2, S); break;
                case 3: SetMotorRate(3, S); break;
                case 4: SetMotorRate(4, S); break;
                case 5: SetMotorRate(5, S); break;
                case 6: SetMotorRate(6, S); break;
                case 7: SetMotorRate(7, S); break;
                case 8: SetMotorRate(8, S); break;
                case 9: SetMotorRate(9, S); break;

                case 11: SetMotorRate(0, S); break;
                case 12: SetMotorRate(1, S); break;
                case 13: SetMotorRate(2, S); break;
                case 14: SetMotorRate(3, S); break;
                case 15: SetMotorRate(4, S); break;

                case 21: SetMotorRate(5, S); break;
                case 22: SetMotorRate(6, S); break;
                case 23: SetMotorRate(7, S); break;
                case 24: SetMotorRate(8, S); break;
                case 25: SetMotorRate(9, S); break;

                case 10: SetMotorRate(0, S); SetMotorRate(1, S); SetMotorRate(2, S); SetMotorRate(3, S); SetMotorRate(4, S); break;
                case 20: SetMotorRate(5, S); SetMotorRate(6, S); SetMotorRate(7, S); SetMotorRate(8, S); SetMotorRate(9, S); break;
            }           



        }

        /// <summary>
        /// Sends a desired temperature to the extruder or group picked by the current tool. Apart
        /// from code 41, it uses the same code-to-index table as SetHeadMotorState. Like that
        /// method, it sets supressnotification and leaves it set.
        /// </summary>
        public void UpdateHHTempChange(float S)
        {
            supressnotification = true;

            switch ((int)CurrentToolSelected)
            {
                case 0: UpdateExtruderStateAndTemperature(0, S); break;
                case 1: UpdateExtruderStateAndTemperature(1, S); break;
                case 2: UpdateExtruderStateAndTemperature(2, S); break;
                case 3: UpdateExtruderStateAndTemperature(3, S); break;
                case 4: UpdateExtruderStateAndTemperature(4, S); break;
                case 5: UpdateExtruderStateAndTemperature(5, S); break;
                case 6: UpdateExtruderStateAndTemperature(6, S); break;
                case 7: UpdateExtruderStateAndTemperature(7, S); break;
                case 8: UpdateExtruderStateAndTemperature(8, S); break;
                case 9: UpdateExtruderStateAndTemperature(9, S); break;

                case 11: UpdateExtruderStateAndTemperature(0, S); break;
                case 12: UpdateExtruderStateAndTemperature(1, S); break;
                case 13: UpdateExtruderStateAndTemperature(2, S); break;
                case 14: UpdateExtruderStateAndTemperature(3, S); break;
                case 15: UpdateExtruderStateAndTemperature(4, S); break;

                case 21: UpdateExtruderStateAndTemperature(5, S); break;
                case 22: UpdateExtruderStateAndTemperature(6, S); break;
                case 23: UpdateExtruderStateAndTemperature(7, S); break;
                case 24: UpdateExtruderStateAndTemperature(8, S); break;
                case 25: UpdateExtruderStateAndTemperature(9, S); break;

                // Code 41 is the only route in this method to index 11, which still falls under
                // the fusion chamber branch of UpdateExtruderStateAndTemperature.
                case 41: UpdateExtruderStateAndTemperature(11, S); break;

                case 10: UpdateExtruderStateAndTemperature(0, S); UpdateExtruderStateAndTemperature(1, S); UpdateExtruderStateAndTemperature(2, S); UpdateExtruderStateAndTemperature(3, S); UpdateExtruderStateAndTemperature(4, S); break;
                case 20: UpdateExtruderStateAndTemperature(5, S); UpdateExtruderStateAndTemperature(6, S); UpdateExtruderStateAndTemperature(7, S); UpdateExtruderStateAndTemperature(8, S); UpdateExtruderStateAndTemperature(9, S); break;
            }

        }

        /// <summary>
        /// Records the requested temperature, clamps it to the limits of the extruder's
        /// NudDesiredFushionTemp control, and then mirrors it onto a heater button. Only
        /// DesriedTemperature and the button text get the clamped value.
        /// </summary>
        public void UpdateExtruderStateAndTemperature(int extruderIndex, float DesiredTemperature)
        {
            if ( !Extruders[extruderIndex].Enabled)
                return;

            // Stores the value before clamping. LastAdjustedDesiredTemperature keeps what the
            // caller asked for, even if the control's range cuts it down below.
            Extruders[extruderIndex].LastAdjustedDesiredTemperature = DesiredTemperature;
               
            // The limits are compared as decimal because NumericUpDown bounds are decimal. For
            // example, with a Maximum of 300, a request of 350 becomes 300, and a Minimum of 0
            // turns -5 into 0.
            if (  (decimal) DesiredTemperature > (decimal)Extruders[extruderIndex].NudDesiredFushionTemp.Maximum )
            {
                DesiredTemperature = (float)Extruders[extruderIndex].NudDesiredFushionTemp.Maximum;
            }
            else if ( (decimal)DesiredTemperature < (decimal)Extruders[extruderIndex].NudDesiredFushionTemp.Minimum  )
            {               
                DesiredTemperature = (float)Extruders[extruderIndex].NudDesiredFushionTemp.Minimum;
            }

            Extruders[ extruderIndex ].DesriedTemperature = DesiredTemperature;

            // Indices 0-11 drive the fusion chamber heater button, and index 13 drives the hot bed
            // button. Index 12 stores the temperature but updates neither button. A clamped
            // temperature of 0 turns the button off, and any other value turns it on.
            if (extruderIndex < 12)
            {
                Extruders[extruderIndex].TBFusionChamberHeaterEnable.STATE = (DesiredTemperature == 0) ? false : true;
                Extruders[extruderIndex].TBFusionChamberHeaterEnable.Text = DesiredTemperature.ToString();
            }


            if (extruderIndex == 13)
            {
                Extruders[extruderIndex].TBHotBedHeaterEnable.STATE = (DesiredTemperature == 0 ) ? false : true;
                Extruders[extruderIndex].TBHotBedHeaterEnable.Text = DesiredTemperature.ToString();
            }

          
        }


        /// <summary>
        /// Only the exact string "0" is read as an active emergency stop. Any other value,
        /// including "None", announces the return to normal operation, clears the motion fault,
        /// resets the blink count and sets the alarm button back to cyan.
        /// </summary>
        public void NotifyEmoState(string state)
        {
            if ( state == "0")
            {                
                main.TALK("Emergency Stop Activated, Power Disabled ");
                main.MotionFaultDetected = true;
                
            }
            else
            {
                main.TALK("Returned to Normal Operation ");             
                main.MotionFaultDetected = false;
                main.FaultBlinkcount = 0;
                main.TsbAlarm.BackColor = Color.Cyan;
            }
        }


        /// <summary>
        /// Each call plays a sound and sets MotionFaultDetected before any parsing. This holds even
        /// for messages that end up only logging a line or matching nothing. Parameters[2] serves
        /// two roles: it names the axis or device for the spoken alerts, and it selects the error
        /// group for the log path.
        /// </summary>
        public void ProcessCanErrorMsg( string[] Parameters)
        {
            SystemSounds.Question.Play();

            string Device = "None";
            main.MotionFaultDetected = true;

            // When Parameters[2] is missing, Device stays "None". A message that is only {x, "E"}
            // therefore reaches NotifyEmoState with "None" and reports a return to normal
            // operation.
            if (Parameters.Length > 2)
                Device = Parameters[2];

            
            // A single-letter code in Parameters[1] is matched case-sensitively, and when it
            // matches, the method returns. Those messages never reach the group lookup below, so
            // "L", "F", "E", "M" and "H" cannot also be logged to CanErrorLogBox.
            if (Parameters.Length > 1)
            {
                string CommandType = Parameters[1];
                switch (CommandType)
                {
                    case "L":
                        main.TALK("Limit Triggered During Motion on " + Device + " Axis");
                        return;

                    case "F":
                        main.TALK("Motion Fault on "+ Device +" Axis");
                        return;

                    case "E":
                        NotifyEmoState(Device);
                        return;

                    case "M":
                        main.TALK("Motion Requested Outside of valid Range on " + Device + " Axis");
                        return;

                    case "H":
                        main.TALK("Motion Requested on " + Device + " Axis, it has not been Homed yet, Please home first");
                        return;

                }
            }

            // The log path needs at least three fields. The group name is upper-cased, so "c5" and
            // "C5" both match. Example: {x, "?", "c5", "02"} passes over the first switch, picks
            // ProcessC5Error, and that method reads field 3 as "02". Unknown groups are dropped
            // without a message.
            if (Parameters.Length < 3)
                return;


            string MessageProcessCode = Parameters[1];
            string SzErrorString = Parameters[2].ToUpper();

            switch( SzErrorString)
            {
                case "C1":

                    ProcessC1Error(Parameters);
                    break;

                case "C2":

                    ProcessC2Error(Parameters);
                    break;

                case "C3":

                    ProcessC3Error(Parameters);
                    break;

                case "C4":

                    ProcessC4Error(Parameters);
                    break;

                case "C5":

                    ProcessC5Error(Parameters);
                    break;

                case "C6":

                    ProcessC6Error(Parameters);
                    break;

                case "C7":

                    ProcessC7Error(Parameters);
                    break;

                case "C8":

                    ProcessC8Error(Parameters);
                    break;
            }
        }

        /// <summary>
        /// Each ProcessCnError method works the same way. It needs a fourth field, upper-cases it
        /// (so "0a" matches "0A") and logs the unit label with the text matching that code. Codes
        /// with no case, and arrays shorter than four, log nothing.
        /// </summary>
        public void ProcessC1Error( string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "00":
                    LogErrorMessage("Error Can Unit", "Can_Tx_OK");
                    break;

                case "01":
                    LogErrorMessage("Error Can Unit", "WARNING_NOT_INITIALIZED\t");
                    break;

                case "02":
                    LogErrorMessage("Error Can Unit", "WARNING_RX_NO_MSG_WAITING");
                    break;

                case "03":
                    LogErrorMessage("Error Can Unit", "WARNING_TX_NOT_SENT");
                    break;

                case "04":
                    LogErrorMessage("Error Can Unit", "WARNING_TX_WAITING_FOR_ACK");
                    break;

                case "05":
                    LogErrorMessage("Error Can Unit", "WARNING_TX_NO_DEVICE_ID");
                    break;

                case "06":
                    LogErrorMessage("Error Can Unit", "ERROR_SWITCH_MSG_TYPE");
                    break;

                case "07":
                    LogErrorMessage("Error Can Unit", "ERROR_SWITCH_MSG_ID");
                    break;

                case "08":
                    LogErrorMessage("Error Can Unit", "ERROR_BAD_PAGE_NUM");
                    break;

                case "09":
                    LogErrorMessage("Error Can Unit", "ERROR_NUM_BYTES_MISMATCH");
                    break;

                case "0A":
                    LogErrorMessage("Error Can Unit", "Unspecified Error 0xa");
                    break;

                case "0B":
                    LogErrorMessage("Error Can Unit", "ERROR_RX_QUEUE_FULL");
                    break;

                case "0C":
                    LogErrorMessage("Error Can Unit", "ERROR_TX_QUEUE_FULL");
                    break;

                case "0D":
                    LogErrorMessage("Error Can Unit", "ERROR_TX_MAILBOX_FULL");
                    break;

                case "0E":
                    LogErrorMessage("Error Can Unit", "ERROR_ILLEGAL_ACCESS_ADDRESS");
                    break;

            }
        }




        /// <summary>
        /// Handles group C2 in the same way as C1. Codes 01-07 are recognised, and anything else
        /// logs nothing.
        /// </summary>
        public void ProcessC2Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_ADC_NOISE");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_POSITION_CHANGE\t");
                    break;

                case "03":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_LOST_POSITION_RESISTOR");
                    break;

                case "04":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_CANT_DETERMINE_POSITION");
                    break;

                case "05":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_RTD1_RTD2_TEMP_DELTA");
                    break;

                case "06":
                    LogErrorMessage("ERROR_UNIT_ADC", "WARNING_TX_NO_DEVICE_ID");
                    break;

                case "07":
                    LogErrorMessage("ERROR_UNIT_ADC", "ERROR_UNKNOWN_CHAN");
                    break;



            }
        }

        /// <summary>
        /// Handles group C3. Codes 01-04 are recognised, and anything else logs nothing.
        /// </summary>
        public void ProcessC3Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_FLASH", "ERROR_WRONG_PASSWORD");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_FLASH", "ERROR_ERROR_ERASE_PENDING\t");
                    break;

                case "03":
                    LogErrorMessage("ERROR_UNIT_FLASH", "ERROR_ERASE_FAILEDR");
                    break;

                case "04":
                    LogErrorMessage("ERROR_UNIT_FLASH", "ERROR_BAD_ERASE_PAGE_NUM");
                    break;

            }
        }
        /// <summary>
        /// Handles group C4. Only codes 01 and 02 produce a log entry.
        /// </summary>
        public void ProcessC4Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_LOOP_CONTROL", "ERROR_BAD_VECTOR");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_LOOP_CONTROL", "ERROR_SLICE_OVERRUN");
                    break;



            }
        }
        /// <summary>
        /// Handles group C5. Codes 01-04 each log their own limit message.
        /// </summary>
        public void ProcessC5Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_LIMIT", "ERROR_LIMIT1");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_LIMIT", "ERROR_LIMIT2");
                    break;

                case "03":
                    LogErrorMessage("ERROR_UNIT_LIMIT", "ERROR_LIMIT3");
                    break;

                case "04":
                    LogErrorMessage("ERROR_UNIT_LIMIT", "ERROR_LIMIT4");
                    break;


            }
        }

        /// <summary>
        /// Handles group C6. Only code 01 is recognised.
        /// </summary>
        public void ProcessC6Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_HEATER", "ERROR_MATERIAL_OVER_TEMP");
                    break;

            }
        }

        /// <summary>
        /// Handles group C7. Codes 01-06 are recognised, and anything else logs nothing.
        /// </summary>
        public void ProcessC7Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_SIMULATANEOUS_FWD_REV");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_ATTEMPTING_MANUAL_MOVE\t");
                    break;

                case "03":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_MOTOR_OVER_TEMP");
                    break;

                case "04":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_MAX_EXTRUSION_RATE_EXCEEDED");
                    break;

                case "05":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_EXTRUSION_RATE_OVERFLOW");
                    break;

                case "06":
                    LogErrorMessage("ERROR_UNIT_MOTION", "ERROR_EXTRUSION_STEPS_OVERFLOW");
                    break;

            }
        }
        /// <summary>
        /// Handles group C8. Only codes 01 and 02 produce a log entry.
        /// </summary>
        public void ProcessC8Error(string[] ErrorString)
        {
            if (ErrorString.Length < 4)
                return;

            string ErrorCode = ErrorString[3].ToUpper();

            switch (ErrorCode)
            {
                case "01":
                    LogErrorMessage("ERROR_UNIT_HISTORY", "ERROR_BAD_NEW_BANK_ADDR");
                    break;

                case "02":
                    LogErrorMessage("ERROR_UNIT_HISTORY", "ERROR_BAD_INIT");
                    break;


            }
        }
        #endregion
      

 

        /// <summary>
        /// Writes an error as two lines: the unit label in cyan, then the specific message in
        /// fuchsia. Both lines are appended to CanErrorLogBox.
        /// </summary>
        public void LogErrorMessage(string ErrorMessage, string secondaryErrorMessage)
        {
            CanErrorLogBox.addColorText(ErrorMessage + "\n", Color.Cyan);
            CanErrorLogBox.addColorText(secondaryErrorMessage + "\n", Color.Fuchsia);
        }




        /// <summary>
        /// Moves Z to 0 with G0 and resets the panel's relative Z offset to match. The "0.##"
        /// format shows at most two decimals, so the label reads "Z=0".
        /// </summary>
        private void buttonSET_Z_Zero_Click(object sender, EventArgs e)
        {
            injectManualCommand("G0 Z0");
            ZDeltaOffset = 0;
            labelRelativeZ.Text = string.Format("Z={0:0.##}", ZDeltaOffset);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            injectManualCommand("G0 Y0");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            injectManualCommand("G0 X0");
        }

        public void SaveBrushSettings()
        {
            

        }
        /// <summary>
        /// Saves the five Z home values as one comma-separated string in application settings, in
        /// the order NUDZHome1 to NUDZHome5. For example, it might save "1.25,1.3,1.2,1.28,1.31".
        /// LoadZOffsetSettings reads fields back by this same position.
        /// </summary>
        public void SaveZOffsetSettings()
        {
            
            string zOffsetStuff = NUDZHome1.Value.ToString() + "," + NUDZHome2.Value.ToString() + "," + NUDZHome3.Value.ToString() + "," + NUDZHome4.Value.ToString() + "," + NUDZHome5.Value.ToString();
            Settings.Default.Zoffsets = zOffsetStuff;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reads the string written by SaveZOffsetSettings. A null setting returns false without
        /// any message. Fewer than five fields shows a message box and returns false. Otherwise the
        /// first five fields are loaded into NUDZHome1 to NUDZHome5 in order, any extra fields are
        /// ignored, and the method returns true.
        /// </summary>
        public bool LoadZOffsetSettings()
        {
            int i = 0;
            if (Settings.Default.Zoffsets == null)
                return false;

            string[] ZoffsetString = Settings.Default.Zoffsets.Split(new char[] { ',' });
            if (ZoffsetString.Length < 5)
            {
                MessageBox.Show("invalid Z axis offsets, please run Z axis calibration procedure first");
                return false;
            }

            SafeLoad.Load( NUDZHome1, ZoffsetString[i] );
            i++;
            if ( i == ZoffsetString.Length )
                return false;
            SafeLoad.Load(NUDZHome2, ZoffsetString[i]);
            i++;
            if (i == ZoffsetString.Length)
                return false;
            SafeLoad.Load(NUDZHome3, ZoffsetString[i]);
            i++;
            if (i == ZoffsetString.Length)
                return false;
            SafeLoad.Load(NUDZHome4, ZoffsetString[i]);
            i++;
            if (i == ZoffsetString.Length)
                return false;
            SafeLoad.Load(NUDZHome5, ZoffsetString[i]);


            return true;
        }

        /// <summary>
        /// Builds a comma list from the non-null entries of NUDS, with a comma after each value.
        /// Three controls holding 1, 2 and 3 give "1,2,3,", which splits back into four fields, the
        /// last one empty. Null entries are skipped and take up no field.
        /// </summary>
        public void SaveNudsValues()
        {
            string nudSettings = "";

            for (int i = 0; i < NUDS.Length; i++)
            {
                if (NUDS[i] != null)
                {
                    nudSettings += NUDS[i].Value.ToString() + ",";
                }
            }

            Settings.Default.PrintPanelNuds = nudSettings;
            Settings.Default.Save();
        }

        /// <summary>
        /// Loads field i into NUDArray[i] and skips null controls, so field positions must match
        /// array positions. Fewer than ten fields shows a message box and returns false. The method
        /// also returns false when the fields reach the array length, or right after the last field
        /// is loaded into a non-null control. It returns true only if neither of those happens.
        /// </summary>
        public bool SafeLoadNuds(NumericUpDown[] NUDArray, string settingstring)
        {
            int i = 0;
            if (settingstring == null)
                return false;

            string[] ZoffsetString = settingstring.Split(new char[] { ',' });
            if (ZoffsetString.Length < 10)
            {
                MessageBox.Show("invalid Nud File for PrintPanel Settings, please set manually and the press SAVE");
                return false;
            }

            for (i = 0; i < ZoffsetString.Length; i++)
            {
                if (i == NUDArray.Length)
                    return false;


                if (NUDArray[ i ] != null)
                {
                    SafeLoad.Load(NUDArray[i], ZoffsetString[i]);
                    if (i + 1 == ZoffsetString.Length)
                        return false;
                }
            }

          
            return true;
        }



        /// <summary>
        /// Wipes a nozzle across the brush using standard G-code. It raises Z to 5 above the brush
        /// height at F2000, homes X and then Y, moves to the brush Y, lowers to the brush Z and
        /// moves to the given X centre. Every move in this setup comes before the switch to
        /// relative mode.
        /// </summary>
        public void WhackOff(decimal CenterOfWhack)
        {
            injectManualCommand("G1 Z" + (NudBrushZ.Value + 5) + " F2000");             
            injectManualCommand("G28 X0");
            injectManualCommand("G28 Y0");
            injectManualCommand("G1 Y" + NudBrushYPosition.Value.ToString() + " F2000");

            injectManualCommand("G1 Z" + NudBrushZ.Value.ToString() + " F2000");
            injectManualCommand("G1 X" + CenterOfWhack.ToString() + " F2000");
            
            // In relative mode (G91), the first move goes half a stroke and the ten moves after it
            // alternate full strokes. With a stroke of 20 from centre C, the head travels C+10,
            // C-10, C+10 and so on, ending at C+10. G90 then restores absolute mode before the
            // final X/Y home.
            injectManualCommand("G91");
            injectManualCommand("G1 X" + (NudBrushStrokeX2.Value / 2).ToString() );
            injectManualCommand("G1 X-" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X-" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X-" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X-" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X-" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G1 X" + NudBrushStrokeX2.Value.ToString());
            injectManualCommand("G90");

            injectManualCommand("G28 Y0 X0");
        }

        /// <summary>
        /// Runs the brush routine at extruder 1's X centre. A sound plays before and after the
        /// commands are passed to injectManualCommand. BrushExtruder2 to BrushExtruder4 do the same
        /// with their own centre controls.
        /// </summary>
        public void BrushExtruder1()
        {
            SystemSounds.Asterisk.Play();
            WhackOff(NudBrushXtrdr1Center.Value);
            SystemSounds.Beep.Play();
        }

        public void BrushExtruder2()
        {
            SystemSounds.Asterisk.Play();
            WhackOff(NudBrushXtrdr2Center.Value);
            SystemSounds.Beep.Play();
        }

        public void BrushExtruder3()
        {
            SystemSounds.Asterisk.Play();
            WhackOff(NudBrushXtrdr3Center.Value);
            SystemSounds.Beep.Play();
        }
        public void BrushExtruder4()
        {
            SystemSounds.Asterisk.Play();
            WhackOff(NudBrushXtrdr4Center.Value);
            SystemSounds.Beep.Play();
        }


        #region Firmware Communication


        /// <summary>
        /// Addresses the selected device as yoke*10+device, so yoke 2, device 3 gives 23. Yoke 0
        /// always gives 91, whatever the device. It sends the two M743 password commands, S2 first
        /// and then S11, and greys the raw data text and the last-source text box.
        /// </summary>
        public void requestPrintHeadPassword()
        {
            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;

            injectManualCommand("M743 T" + DeviceAddress.ToString() + "S2");
            injectManualCommand("M743 T" + DeviceAddress.ToString() + "S11");
            textBoxLastReadSource.ForeColor = Color.DimGray;
            RTBRawData.SelectAll();
            RTBRawData.SelectionColor = Color.Gray;

        }


        /// <summary>
        /// Sends only M761 S5, so the address computed here does not appear in the command. Like
        /// the print head request, it greys the raw data and the last-source text box.
        /// </summary>
        public void request407Password()
        {
            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;

            injectManualCommand("M761 S5");
            textBoxLastReadSource.ForeColor = Color.DimGray;
            RTBRawData.SelectAll();
            RTBRawData.SelectionColor = Color.Gray;
        }

        /// <summary>
        /// Blocks the calling thread for one second, then sends an M741 read for TargetTable to the
        /// computed address and greys the raw data box. PageIndex is not part of the command.
        /// </summary>
        public void ReadTableFromDevice(int PageIndex, int TargetTable)
        {

            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;

            System.Threading.Thread.Sleep(1000);
            injectManualCommand("M741 T" + DeviceAddress.ToString() + "S" + TargetTable.ToString());
            textBoxLastReadSource.BackColor = Color.DimGray;
            RTBRawData.SelectAll();
            RTBRawData.SelectionColor = Color.Gray;
        }
        /// <summary>
        /// Calls requestPrintHeadPassword, blocks for one second, and then checks LastHHPassword. A
        /// null password shows a message and sends nothing. Otherwise the whole raw data text is
        /// sent after "M742 T&lt;address&gt; S&lt;table&gt; ;" straight to the serial port rather
        /// than through injectManualCommand, and the source box turns light blue.
        /// </summary>
        public void WriteTableToDevice(int PageIndex, int TargetTable)
        {

            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;


            requestPrintHeadPassword();
            System.Threading.Thread.Sleep(1000);
            if (LastHHPassword == null)
            {
                MessageBox.Show("Password not recieved from positoin " + DeviceAddress.ToString());
                return;
            }


            string directSendString = "M742 T" + DeviceAddress.ToString() + " S" + TargetTable.ToString() + " ;" + RTBRawData.Text;
            DirectSendToSerialPort(directSendString, "Sending TABLE Data " + TargetTable.ToString());
            textBoxLastReadSource.BackColor = Color.LightBlue;

        }

        /// <summary>
        /// Works like ReadTableFromDevice, except that it waits half a second and uses the page
        /// reference as the S value.
        /// </summary>
        public void ReadPageFromDevice(int PageIndex, int pageReference)
        {


            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;

            System.Threading.Thread.Sleep(500);
            injectManualCommand("M741 T" + DeviceAddress.ToString() + "S" + pageReference.ToString());
            textBoxLastReadSource.BackColor = Color.DimGray;
            RTBRawData.SelectAll();
            RTBRawData.SelectionColor = Color.Gray;
        }

        /// <summary>
        /// Sends the first M743 command, stores the S7 payload and raises WriteSoapFlag, then sends
        /// the second M743 command. The payload begins with " T", not with a command word, and this
        /// method does not send it.
        /// </summary>
        public void FlashSoapString(int PrintHeadAddress, string SoapString)
        {
            injectManualCommand("M743 T" + PrintHeadAddress.ToString() + " S2"); //request Password           
            FlashSoapStringToSend = " T" + PrintHeadAddress.ToString() + " S7 ;" + SoapString;
            WriteSoapFlag = true;
            injectManualCommand("M743 T" + PrintHeadAddress.ToString() + " S11"); //Show Password


        }

        /// <summary>
        /// Sends the current contents of the raw data box as the page payload.
        /// </summary>
        public void WritePageToDevice(int PageIndex, int pageReference)
        {
            WritePageToDevice(PageIndex, pageReference, RTBRawData.Text);  
        }

        /// <summary>
        /// Follows the same password, one-second wait and null check as WriteTableToDevice. The
        /// difference is that the S value is the page reference and the caller supplies the
        /// payload.
        /// </summary>
        public void WritePageToDevice(int PageIndex, int pageReference, string StringToSend)
        {

            int DeviceAddress = (selectedYoke * 10) + selectedDevice;
            if (selectedYoke == 0)
                DeviceAddress = 91;

            requestPrintHeadPassword();

            System.Threading.Thread.Sleep(1000);
            if (LastHHPassword == null)
            {
                MessageBox.Show("Password not recieved from positoin " + DeviceAddress.ToString());
                return;
            }

            //build direct string to send ...
            string directSendString = "M742 T" + DeviceAddress.ToString() + " S" + pageReference.ToString() + " ;" + StringToSend;
            DirectSendToSerialPort(directSendString, "Sending Page Data " + pageReference.ToString());

        }



        /// <summary>
        /// Logs the header in cyan and the full outgoing line in white before it checks the port. A
        /// closed port therefore still leaves the data in the log, followed by a yellow not-sent
        /// notice. Each write ends with a newline.
        /// </summary>
        public void DirectSendToSerialPort(string DirctStringToSend, string Header)
        {

            CanErrorLogBox.addColorText("\n" + Header + "\n", Color.Cyan);
			CanErrorLogBox.addWhiteData(DirctStringToSend + "\n");

            if (!main.serialCommTool1.serialPort1.IsOpen)
            {

                CanErrorLogBox.addColorText("Serial Port notopen, data not sent", Color.Yellow);
                return;
            }
			main.serialCommTool1.writeToSerialPort(DirctStringToSend + "\n");

        }

        #endregion


        #region Table.Menu

        /// <summary>
        /// Selecting a yoke changes the address used by every read and write that follows. Yoke 1
        /// gives addresses 10 plus the device number.
        /// </summary>
        private void yoke1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedYoke = 1;
            TSBSelectedYoke.Text = "Yoke 1";
        }

        private void yoke2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedYoke = 2;
            TSBSelectedYoke.Text = "Yoke 2";
        }

        private void WriteMotionSettings_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// The RTD, temperature, LED and pulse train write items send table numbers 1 to 6 in this
        /// order, each using the text in the raw data box.
        /// </summary>
        private void WriteRTD1Table_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 1);
        }

        private void WriteRTD2Table_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 2);
        }

        private void WriteRTD3Table_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 3);
        }

        private void writestm32TempTable_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 4);
        }

        private void WriteLedTable_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 5);
        }

        private void WritePulseTrainTable_Click(object sender, EventArgs e)
        {
            WriteTableToDevice(0, 6);
        }

        /// <summary>
        /// Writes page 7 from the raw data box. The status text is set even when the write stops
        /// for lack of a password.
        /// </summary>
        public void WriteSoapString_Click(object sender, EventArgs e)
        {
            WritePageToDevice(1, 7);
            textBoxLastReadSource.Text = "Sent Soap String To Yoke" + selectedYoke.ToString() + " Device" + selectedDevice.ToString();
        }

        private void requestPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            requestPrintHeadPassword();
        }

        private void TSMIMotionControllerSoap_Click(object sender, EventArgs e)
        {
        }

        private void ReadLedTable_Click(object sender, EventArgs e)
        {
            ReadTableFromDevice(0, 5);
            textBoxLastReadSource.Text = "Led table from Yoke" + selectedYoke.ToString() + " Device" + selectedDevice.ToString();
        }

        private void readPulseTrainTable_Click(object sender, EventArgs e)
        {
            ReadTableFromDevice(0, 6);
            textBoxLastReadSource.Text = "Pulse Train table from Yoke" + selectedYoke.ToString() + " Device" + selectedDevice.ToString();
        }

        /// <summary>
        /// Read_Raw_Device_Soap below sends the same page 7 read as this handler. The two differ
        /// only in the label they put in textBoxLastReadSource.
        /// </summary>
        private void ReadSoapString_Click(object sender, EventArgs e)
        {
            ReadPageFromDevice(1, 7);
            textBoxLastReadSource.Text = "Soap String from Yoke" + selectedYoke.ToString() + " Device" + selectedDevice.ToString();
        }

        private void Read_Raw_Device_Soap_Click(object sender, EventArgs e)
        {
            ReadPageFromDevice(1, 7);
            textBoxLastReadSource.Text = "Raw Soap page in hex from Yoke" + selectedYoke.ToString() + " Device" + selectedDevice.ToString();
        }

        /// <summary>
        /// Copies the current raw data to the clipboard before the dialog opens, so the earlier
        /// content can still be recovered after a load. Cancelling leaves the box unchanged, and a
        /// successful load replaces its whole text as plain text.
        /// </summary>
        private void loadFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RTBRawData.SelectAll();
            RTBRawData.Copy();
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = Dlg.ShowDialog();

            if (result != DialogResult.OK)
                return;

            RTBRawData.LoadFile(Dlg.FileName, RichTextBoxStreamType.PlainText);

        }

        private void displayInPairsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            //display the contents of the raw data in nice easy to read pairs ...



            //get contents ...
            string szRawContents = RTBRawData.Text;
            // Splits on single spaces, so two spaces in a row produce an empty token that still
            // takes up a position. Output is appended to RTBProcessedData, and nothing is cleared
            // first.
            string[] parts = szRawContents.Split(new char[] { ' ' });
            float rawReadingf = 0;
            int i = 0;
            int rawInteger = 0;
            for (i = 0; i < parts.Length; i++)
            {
                //if we are even ...
                if ((i & 0x1) == 0)
                {
                    RTBProcessedData.addColorText("" + rawInteger + ", ", Color.White);
                    rawInteger++;

                    RTBProcessedData.addColorText(parts[i] + " ,", Color.Cyan);
                }
                else
                {
                    try
                    {
                        rawReadingf = (float)Convert.ToDouble(parts[i]);
                        rawReadingf = rawReadingf / 32;
                        RTBProcessedData.addColorText("" + rawReadingf + "\n", Color.Lime);
                    }
                    catch (Exception)
                    {
                    }
                }

            }


        }






        #endregion

    }

}
