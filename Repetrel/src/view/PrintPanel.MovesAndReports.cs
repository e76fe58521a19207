/*
 * Handles the manual jog buttons for the B, C and Z axes and parses the colon-separated reply
 * lines that come back from the printer. Each jog handler scales the button's step (fine mode
 * multiplies by 0.05, inch mode divides by 25.4), then either sends a relative move and adds it to
 * a per-axis delta offset that is shown in a label and mirrored to the project composer, or, in
 * calibrate mode, zeroes that offset and injects a G928 command. ProcessZalnotraMessage splits
 * each reply into the shared ResponeParameters array and dispatches on two characters of the first
 * field to the error, probe, position, requested-information, temperature, registration, Z-home
 * and connection handlers. Several of those handlers read ResponeParameters rather than their
 * argument, so they depend on being called right after that split. Head addresses are turned into
 * Extruders indices by ConvertToHeadIndex and by switches that follow the same address list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Repetrel;
using Repetrel.view;
using Repetrel.view.utils;
using System.Management;
using System.Speech.Synthesis;
using Microsoft.Win32;
using System.Security.Cryptography;
using AxAcroPDFLib;
using AxWMPLib;




namespace Repetrel.view
{
    public partial class PrintPanel : UserControl
    {

        /// <summary>
        /// Jogs B by the button's positive step. Example: a step of 10 with fine move on gives 0.5,
        /// and with inch mode also on gives 0.5/25.4, about 0.0197. Unlike the minus handler this
        /// one has no calibrate branch, so it always makes a relative move, even when
        /// CBEnableXYZeroCalibrate is checked.
        /// </summary>
        private void arrowButtonBPlus_Click(object sender, EventArgs e)

        
        {
            // The sender must be an ArrowButton; any other sender makes this cast throw
            // InvalidCastException.
            float moveAmount = ((ArrowButton)sender).CurrentValueF;

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            // Both adjustments are multiplicative, so applying fine scaling before the unit
            // conversion gives the same result as the reverse order.
            if (TBMMInch.STATE) moveAmount /= 25.4f;
        
   
            moveRelative("B", moveAmount);
            // BDeltaOffset is the signed sum of every relative B jog since it was last zeroed. For
            // example, +0.5 followed by -0.2 gives 0.3, which the 0.## format shows as "B=0.3".
            this.BDeltaOffset += moveAmount;
            this.labelRelativeB.Text = string.Format("B={0:0.##}", this.BDeltaOffset);
            // Keeps the project composer's manual B offset equal to the running total shown in the
            // label.
            Main.main.ProjectComposerControl1.BoffsetToFromManualJog = BDeltaOffset;

        }

        /// <summary>
        /// Negative counterpart of the B plus handler. When XY zero calibrate is checked it makes
        /// no relative move. Instead it clears the B offset and injects a G928 B command that
        /// carries the signed amount.
        /// </summary>
        private void arrowButtonBMinus_Click(object sender, EventArgs e)
        {
            float moveAmount = -((ArrowButton)sender).CurrentValueF;

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            if (TBMMInch.STATE) moveAmount /= 25.4f;


            if (CBEnableXYZeroCalibrate.Checked)
            {

                // The offset is zeroed before the command is sent, so the label reads "B=0". The
                // composer's B offset is left unchanged in this branch.
                this.BDeltaOffset = 0;
                this.labelRelativeB.Text = string.Format("B={0:0.##}", this.BDeltaOffset);
                // The amount is appended with float.ToString(), which uses the current culture's
                // number format. For example, a fine step of 10 becomes "G928 B-0.5".
                injectManualCommand("G928 B" + moveAmount.ToString());
            }
            else
            {
                moveRelative("B", moveAmount);
                this.BDeltaOffset += moveAmount;
                this.labelRelativeB.Text = string.Format("B={0:0.##}", this.BDeltaOffset);
                Main.main.ProjectComposerControl1.BoffsetToFromManualJog = BDeltaOffset;
            }

        }

        /// <summary>
        /// Same pattern as the B minus handler, applied to the C axis. Calibrate mode sends "G928
        /// C" with the negative amount and resets CDeltaOffset; otherwise the move is relative and
        /// the offset accumulates.
        /// </summary>
        private void arrowButtonCMinus_Click(object sender, EventArgs e)
        {
            float moveAmount = -((ArrowButton)sender).CurrentValueF;

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            if (TBMMInch.STATE) moveAmount /= 25.4f;


            if (CBEnableXYZeroCalibrate.Checked)
            {

                
                  // In this branch the composer's C offset is not touched; only the local offset
                  // and its label are reset.
                  this.CDeltaOffset = 0;
                this.labelRelativeC.Text = string.Format("C={0:0.##}", this.CDeltaOffset);
                injectManualCommand("G928 C" + moveAmount.ToString());
            }
            else
            {
                moveRelative("C", moveAmount);
                this.CDeltaOffset += moveAmount;
                this.labelRelativeC.Text = string.Format("C={0:0.##}", this.CDeltaOffset);
                Main.main.ProjectComposerControl1.CoffsetToFromManualJog = CDeltaOffset;
            }
        }

        /// <summary>
        /// Relative C jog by the positive step. Like the B plus handler, it ignores the calibrate
        /// check box.
        /// </summary>
        private void arrowButtonCPlus_Click(object sender, EventArgs e)
        {
         
            float moveAmount = ((ArrowButton)sender).CurrentValueF;

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            if (TBMMInch.STATE) moveAmount /= 25.4f;


            moveRelative("C", moveAmount);
            this.CDeltaOffset += moveAmount;
            this.labelRelativeC.Text = string.Format("C={0:0.##}", this.CDeltaOffset);
            Main.main.ProjectComposerControl1.CoffsetToFromManualJog = CDeltaOffset;

        }

     

        /// <summary>
        /// Raises Z through the override path. The step is negated, fine-scaled, capped, converted
        /// to inches if needed, and then sent as a G928 Z command while ZDeltaOffset is reset to
        /// zero. The handler never calls moveRelative, and it does nothing beyond showing the
        /// message box unless CBEnableZOverRide is checked.
        /// </summary>
        private void arrowButtonZOverRideUp_Click(object sender, EventArgs e)
        {
            if (!CBEnableZOverRide.Checked)

            {
                MessageBox.Show("Must Enable Z OverRide first, click on onverride check box below arrow");
                return;
            }

            float moveAmount = -((ArrowButton)sender).CurrentValueF;

         

            if (CBFineMove.Checked) moveAmount *= 0.05f;

            // Without big moves enabled the (upward, negative) amount is capped at 1, after fine scaling but before
            // the 25.4 division.
            if (!checkBoxEnableBigZMove.Checked)
            {
                // Example: a step of 10 without fine mode gives -10, which is clamped to -1; with
                // fine mode it gives -0.5 and is kept. In inch mode, -1 then becomes about
                // -0.0394.
                if (moveAmount < -1)
                    moveAmount = -1;
            }
            else
            {
                // Holding Shift while clicking clears the big-move box for later clicks. This
                // click still uses the amount that was not capped, because the cap was skipped
                // above.
                if ((Control.ModifierKeys & Keys.Shift) != 0)
                    checkBoxEnableBigZMove.Checked = false;
            }

            if (TBMMInch.STATE) moveAmount /= 25.4f;
            this.ZDeltaOffset = 0;
            this.labelRelativeZ.Text = string.Format("Z={0:0.##}", this.ZDeltaOffset);
            injectManualCommand("G928 Z" + moveAmount.ToString());

        }

        /// <summary>
        /// Relative Z jog by the positive step. The ZaxisUP flip happens after fine and inch
        /// scaling, so with that setting on, the plus button sends a negative move and lowers
        /// ZDeltaOffset.
        /// </summary>
        private void arrowButtonZPlus_Click(object sender, EventArgs e)
        {
            

            float moveAmount = ((ArrowButton)sender).CurrentValueF;

           

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            if (TBMMInch.STATE) moveAmount /= 25.4f;



            // Example: a step of 1 in millimetre mode with ZaxisUP set sends moveRelative("Z",
            // -1), and the label goes down by 1.
            if(Main.printerSettings.ZaxisUP) moveAmount *= -1;

            moveRelative("Z", moveAmount);
            this.ZDeltaOffset += moveAmount;
            this.labelRelativeZ.Text = string.Format("Z={0:0.##}", this.ZDeltaOffset);
            Main.main.ProjectComposerControl1.ZoffsetToFromManualJog = ZDeltaOffset;

        }

        /// <summary>
        /// Negative Z jog. In calibrate mode the ZaxisUP flip is skipped, so the G928 Z amount is
        /// always the negated step, whatever that setting is.
        /// </summary>
        private void arrowButtonZMinus_Click(object sender, EventArgs e)
        {
            float moveAmount = -((ArrowButton)sender).CurrentValueF;

          

            if (CBFineMove.Checked) moveAmount *= 0.05f;
            if (TBMMInch.STATE) moveAmount /= 25.4f;

            if (this.CBEnableXYZeroCalibrate.Checked)
            {

                this.ZDeltaOffset = 0;
                this.labelRelativeZ.Text = string.Format("Z={0:0.##}", this.ZDeltaOffset);
                injectManualCommand("G928 Z" + moveAmount.ToString());
            }
            else
            {


                // The sign flip applies only to the relative-move branch, which keeps the button
                // direction the same as in the plus handler.
                if (Main.printerSettings.ZaxisUP) moveAmount *= -1;

                moveRelative("Z", moveAmount);
                this.ZDeltaOffset += moveAmount;
                this.labelRelativeZ.Text = string.Format("Z={0:0.##}", this.ZDeltaOffset);
                Main.main.ProjectComposerControl1.ZoffsetToFromManualJog = ZDeltaOffset;
            }
        }

        /// <summary>
        /// Delegates to startZaxisCalibration so that PostCalibrationResults can restart the same
        /// sequence without a click.
        /// </summary>
        private void buttonCalibrateZAxis_Click(object sender, EventArgs e)
        {
            this.startZaxisCalibration();

        }

/// <summary>
/// Injects M682 and greys out the five Z-home fields. When the dispatcher receives the Z1 to Z5
/// replies, it loads each field through SafeLoad.Load with Color.Lime. The Z5 reply also calls
/// PostCalibrationResults, which may call this method again for a repeated run.
/// </summary>
public void startZaxisCalibration()
        {
            
            injectManualCommand("M682");

            NUDZHome1.ForeColor = Color.DarkGray;
            NUDZHome2.ForeColor = Color.DarkGray;
            NUDZHome3.ForeColor = Color.DarkGray;
            NUDZHome4.ForeColor = Color.DarkGray;
            NUDZHome5.ForeColor = Color.DarkGray;

            NUDZHome1.BackColor = Color.Black;
            NUDZHome2.BackColor = Color.Black;
            NUDZHome3.BackColor = Color.Black;
            NUDZHome4.BackColor = Color.Black;
            NUDZHome5.BackColor = Color.Black;


        }



      

        /// <summary>
        /// Clicking the hot bed temperature label injects M705 T91 and beeps. Address 91 is the one
        /// that ReportTemperature routes to HotBed1 and ConvertToHeadIndex maps to index 13.
        /// </summary>
        private void LabelHotBedTemp_Click(object sender, EventArgs e)
        {
            injectManualCommand("M705 T91");
            System.Media.SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Receives every line that starts with "RI:Soap:". It acts only when splitting on ':'
        /// gives exactly three parts and the second starts with Soap, and in that case appends the
        /// third part to the G-code editor. A payload that itself contains ':' produces more than
        /// three parts and is ignored.
        /// </summary>
        public void processIncomingSoapString(string response)
        {
            string[] responseParameters = response.Split(':');

            if (responseParameters.Length == 3)
            {
                if (responseParameters[1].Trim().StartsWith("Soap"))
                {
                    Main.main.RTBGCodeEditor.AppendText(responseParameters[2]);
                    // A chunk starting with EOS causes a beep. The EOS text has already been
                    // appended to the editor above.
                    if (responseParameters[2].StartsWith("EOS"))
                    {
                        
                            System.Media.SystemSounds.Beep.Play();
                        

                    }

                }
            }


        }

        /// <summary>
        /// Stores and deserializes a head's property string, then sends the head its step
        /// resolution with M729 and its max jog rate with M732. It returns early when the index is
        /// past the end of Extruders. It also returns early when GetHeadAddressFromIndex gives a
        /// negative address; in that case the string has already been stored and deserialized, but
        /// no command is sent.
        /// </summary>
        public void ProcessHeatercontrolString(int HHIndex, string propertiesString)
        {
            if (HHIndex >= Extruders.Length) return;
            // DeSerialize runs before the combo box and NUD are read below, so the values sent are
            // the ones present after this string is parsed.
            Extruders[HHIndex].textBoxSoapDisplay.Text = Extruders[HHIndex].SoapString = propertiesString;
            Extruders[HHIndex].DeSerialize(propertiesString);
            int HeadAddress = GetHeadAddressFromIndex(HHIndex);
            if (HeadAddress < 0) return;
            // The step-mode combo index is converted by GetStepResolutionValue into the S value of
            // the M729 command.
            int calculatedStepResolution = GetStepResolutionValue(Extruders[HHIndex].comboBoxStepMode.SelectedIndex);
            string jogSpeed = Extruders[HHIndex].NUDMaxJogRate.Value.ToString();

            
            WarmInjectCommand("M729 T"+HeadAddress.ToString()+ " S"+calculatedStepResolution.ToString());
           
            WarmInjectCommand("M732 T" + HeadAddress.ToString() + " S"+jogSpeed);

            // SetHeadCurrent runs last, after both WarmInjectCommand calls have been made.
            Extruders[HHIndex].SetHeadCurrent();
        }


        /// <summary>
        /// Reads the shared ResponeParameters array set by ProcessZalnotraMessage, not the response
        /// argument, so it only shows current values when called from that dispatcher after the
        /// split. Each field starts with its axis letter; the leading marker field matches no case.
        /// </summary>
        public void UpdatePositionLabels(string response)
        {

            // tchar is overwritten by each field's first character before it is switched on, so
            // its initial 'Q' is never matched.
            char tchar = 'Q';
            foreach (string position in ResponeParameters)
            {
                if (position == null)
                {
                    continue;
                }
                // Fields that start with D, E or any letter not listed are read but leave no
                // visible change.
                tchar = position[0];
                switch (tchar)
                {
                    case 'X':
                        UpDatePositionLabelText('X', this.labelAbsoluteX, position);
                        break;
                    case 'Y':
                        UpDatePositionLabelText('Y', this.labelAbsoluteY, position);
                        break;
                    case 'Z':
                        UpDatePositionLabelText('Z', this.labelAbsoluteZ, position);
                        break;
                    case 'A':
                        UpDatePositionLabelText('A', this.labelAbsoluteA, position);
                        break;
                    case 'B':
                        UpDatePositionLabelText('B', this.labelAbsoluteB, position);
                        break;
                    case 'C':
                        UpDatePositionLabelText('C', this.labelAbsoluteC, position);
                        break;
                    case 'F':
                        UpDatePositionLabelText('F', this.labelFeedrate, position);
                        break;
                    case 'D':
                        break;
                    case 'E':
                        break;
                }



            }

        }

       



        /// <summary>
        /// Parses the text after the axis letter as a decimal using Utils.GCode.format and rounds
        /// it to three places for the label. For X, Y, Z, A, B and C it also stores the same
        /// rounded value as a float, both here and in the project composer. Example: "X12.34567"
        /// displays 12.346. If parsing fails, TryParse leaves the value at 0, so the label shows 0
        /// and the stored position becomes 0.
        /// </summary>
        public void UpDatePositionLabelText(char AxisName,Label targetLabel, string workstring)
        {
            decimal axisValueSring;

            decimal.TryParse(workstring.Substring(1), System.Globalization.NumberStyles.Float,Utils.GCode.format, out axisValueSring);

            targetLabel.Text = Math.Round(axisValueSring, 3).ToString();


            // The F case changes only the feedrate label above; D and E store nothing.
            switch (AxisName)
            {
                case 'X':
                    Main.main.ProjectComposerControl1.CurrentXAbsolutePosition= CurrentXAbsolutePosition = (float)Math.Round(axisValueSring, 3);
                    break;
                case 'Y':
                    Main.main.ProjectComposerControl1.CurrentYAbsolutePosition= CurrentYAbsolutePosition= (float)Math.Round(axisValueSring,3);
                    break;
                case 'Z':
                    Main.main.ProjectComposerControl1.CurrentZAbsolutePosition= CurrentZAbsolutePosition = (float)Math.Round(axisValueSring, 3);
                    break;
                case 'A':
                    Main.main.ProjectComposerControl1.CurrentAAbsolutePosition = CurrentAAbsolutePosition  = (float)Math.Round(axisValueSring, 3);
                    break;
                case 'B':
                    Main.main.ProjectComposerControl1.CurrentBAbsolutePosition= CurrentBAbsolutePosition= (float)Math.Round(axisValueSring, 3);
                    break;
                case 'C':
                    Main.main.ProjectComposerControl1.CurrentCAbsolutePosition= CurrentCAbsolutePosition = (float)Math.Round(axisValueSring, 3);
                    break;
                case 'F':
                    break;
                case 'D':
                    break;
                case 'E':
                    break;

            }
         
           

        }


        /// <summary>
        /// Handles RI replies using the ResponeParameters array filled by the dispatcher. With
        /// fewer than four fields it flags the read-source box red and stops. With exactly four
        /// fields it checks the keyword in the third field: SOP loads a head's property string, P_W
        /// extracts a password, and UID sets a UUID label, and each of these returns. Any other
        /// reply of four or more fields is shown as raw data.
        /// </summary>
        public void ProcessRequestedInformation(string response)
        {
      

            // This short-reply branch ends the method without reaching the raw-data display
            // further down.
            if (ResponeParameters.Length < 4)
            {
                textBoxLastReadSource.Text = "Invalid reply from 407, to short";
                textBoxLastReadSource.BackColor = Color.Red;
              
                

            }
            else
            {
               
                if (ResponeParameters.Length == 4)
                {
                    
                    string keyWord = ResponeParameters[2].Trim();
                   
                    if (keyWord.Contains("SOP"))
                    {
                           

                       
                    // The second field is the head address. Each case passes the Extruders index
                    // for that address and copies a head's material button colour into the
                    // application settings. An address that is not listed skips both steps but
                    // still reaches the plot-colour refresh below.
                    switch (ResponeParameters[1].Trim())
                    {
                        case "11":
                            ProcessHeatercontrolString(0, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder1Color = Extruders[0].buttonMaterialColor.BackColor;
                            break;
                        case "12":
                            ProcessHeatercontrolString(1, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder2Color = Extruders[1].buttonMaterialColor.BackColor;
                                    break;
                        case "13":
                            ProcessHeatercontrolString(2, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder3Color = Extruders[2].buttonMaterialColor.BackColor;
                                    break;
                        case "14":
                            ProcessHeatercontrolString(3, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder4Color = Extruders[3].buttonMaterialColor.BackColor;
                                    break;
                        case "15":
                            ProcessHeatercontrolString(4, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder5Color = Extruders[4].buttonMaterialColor.BackColor;
                                    break;
                        case "16":
                            // Address 16 goes to index 10, the same index that ConvertToHeadIndex
                            // gives for 16.
                            ProcessHeatercontrolString(10, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder6Color = Extruders[5].buttonMaterialColor.BackColor;
                                    break;
                        case "21":
                            ProcessHeatercontrolString(5, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder21Color = Extruders[6].buttonMaterialColor.BackColor;
                                    break;
                        case "22":
                            ProcessHeatercontrolString(6, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder2Color = Extruders[7].buttonMaterialColor.BackColor;
                                    break;
                        case "23":
                            ProcessHeatercontrolString(7, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder23Color = Extruders[8].buttonMaterialColor.BackColor;
                                    break;
                        case "24":
                            ProcessHeatercontrolString(8, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder24Color = Extruders[9].buttonMaterialColor.BackColor;
                                    break;

                        case "25":
                            ProcessHeatercontrolString(9, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder25Color = Extruders[10].buttonMaterialColor.BackColor;
                                    break;
                        case "26":
                            ProcessHeatercontrolString(12, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder26Color = Extruders[11].buttonMaterialColor.BackColor;
                                    break;
                        case "41":
                            ProcessHeatercontrolString(11, ResponeParameters[3]);
                                    Properties.Settings.Default.Extruder26Color = Extruders[11].buttonMaterialColor.BackColor;
                                    break;
                        case "91":
                            ProcessHeatercontrolString(13, ResponeParameters[3]);
                                    // Both bed addresses, 91 and 92, set the single HotBedColor
                                    // setting to orange instead of reading a button colour.
                                    Properties.Settings.Default.HotBedColor = Color.Orange;
                                    break;
                                case "92":
                            ProcessHeatercontrolString(14, ResponeParameters[3]);
                                    Properties.Settings.Default.HotBedColor = Color.Orange;
                                    break;                       
                    }

                            // Both paths return, so SOP replies never reach the UID check or the
                            // raw-data display. When TemperatureHistory exists, it is asked to
                            // refresh its plot colours after the settings change.
                            if (Main.main.TemperatureHistory == null) return;
                            Main.main.TemperatureHistory.GetPlotColors();
                            return;
                    }

                    if (keyWord.Contains("P_W"))
                    {

                        // The payload is the last field, and the text before its first '/' is
                        // taken as the password. Example: "1234/abc" gives "1234". A slash at
                        // position 0, or no slash at all, shows an error box containing the whole
                        // response instead.
                        string deliverableString = ResponeParameters[ResponeParameters.Length - 1].Trim();
                        int slashIndex = deliverableString.IndexOf('/');
                        if (slashIndex > 0)
                        {
                            LastHHPassword = deliverableString.Substring(0, slashIndex);
                            textBoxLastReadSource.Text = "Password is " + LastHHPassword;
                            textBoxLastReadSource.ForeColor = Color.Lime;
                            textBoxLastReadSource.BackColor = Color.Black;

                            // A pending soap write waits for this reply. When WriteSoapFlag is
                            // set, the stored FlashSoapStringToSend is sent with M742 and the flag
                            // is cleared, so the write is sent once per request.
                            if (WriteSoapFlag)
                            {

                                DirectSendToSerialPort("M742 " + FlashSoapStringToSend, "Writing Soap String ");
                                WriteSoapFlag = false;

                                return;
                            }



                            return;
                        }
                        else
                        {
                            MessageBox.Show("Invalid password request response " + response);
                            return;
                        }
                    }



                    if (keyWord.Contains("UID"))
                    {

                        // Accepts both the short index forms "0" to "9" and the address forms 11
                        // to 16 and 21 to 24; addresses 25, 26, 41, 91 and 92 are accepted only in
                        // address form. The UUID is the fourth field, shown as it is.
                        switch (ResponeParameters[1].Trim())
                        {
                            case "0":
                            case "11":
                                fdmExtruder1.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "1":
                            case "12":
                                fdmExtruder2.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "2":
                            case "13":
                                fdmExtruder3.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "3":
                            case "14":
                                fdmExtruder4.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "4":
                            case "15":
                                fdmExtruder5.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "5":
                            case "16":
                                fdmExtruder11.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "6":
                            case "21":
                                fdmExtruder6.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "7":
                            case "22":
                                fdmExtruder7.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "8":
                            case "23":
                                fdmExtruder8.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "9":
                            case "24":
                                fdmExtruder9.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "25":
                                fdmExtruder10.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "26":
                                fdmExtruder12.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "41":
                                fdmExtruder13.labelUUID.Text = ResponeParameters[3];
                                break;
                            case "91":
                                Extruders[13].labelUUID.Text = ResponeParameters[3];
                                break;
                            case "92":
                                Extruders[14].labelUUID.Text = ResponeParameters[3];
                                break;
                        }
                        return;

                    }



                }
                // Reached by replies of four fields with an unrecognised keyword and by every
                // reply of five or more fields. The raw box is cleared first, so it holds only
                // this reply.
                RTBRawData.Text = "";
               
                // The payload is taken from character 13 onward and split again on ':'. This
                // requires the reply to be at least 13 characters long, otherwise Substring throws
                // ArgumentOutOfRangeException.
                string[] dataItems = response.Substring(13).Split(':');
               
                int ExtruderIndex = 0;
                string DeviceAddress = ResponeParameters[1].Trim();



                // Any address that ConvertToHeadIndex does not know maps to index 0, so its data
                // appears in the first extruder's display.
                ExtruderIndex = ConvertToHeadIndex(DeviceAddress);



                foreach (string item in dataItems)
                {
                    RTBRawData.AppendText(item + "\n");
                    // The display is cleared for each data item, so only the '~'-separated lines
                    // of the last item stay visible, while RTBRawData keeps every item.
                    Extruders[ExtruderIndex].textBoxSoapDisplay.Clear();
                    
                    foreach (string str in item.Split('~'))
                    {
                        Extruders[ExtruderIndex].textBoxSoapDisplay.AppendText(str + "\n");
                    }
 

                }

                // The first nine characters of the reply are appended to the existing read-source
                // text rather than replacing it.
                textBoxLastReadSource.Text += response.Substring(0, 9);
                textBoxLastReadSource.BackColor = Color.Lime;
               
                // Selecting all the text before setting SelectionColor recolours the whole raw
                // reply lime.
                RTBRawData.SelectAll();
                RTBRawData.SelectionColor = Color.Lime;

            }

        }

        /// <summary>
        /// Maps a head address string to an Extruders index. It accepts the short forms 0 to 9 and
        /// the addresses 11 to 16, 21 to 26, 41, 91 and 92. Indices are not in address order: 16
        /// (or 5) gives 10, 21 to 25 give 5 to 9, 26 gives 12, 41 gives 11, and 91 and 92 give 13
        /// and 14. Any other string, including "NaN" or a "T"-prefixed address, returns 0.
        /// </summary>
        public int ConvertToHeadIndex(string HeadaddressString)
        {
            int ExtruderIndex = 0;
            switch (HeadaddressString)
            {
                case "0":
                case "11":
                    ExtruderIndex = 0;
                    break;
                case "1":
                case "12":
                    ExtruderIndex = 1;
                    break;
                case "2":
                case "13":
                    ExtruderIndex = 2;
                    break;
                case "3":
                case "14":
                    ExtruderIndex = 3;
                    break;
                case "4":
                case "15":
                    ExtruderIndex = 4;
                    break;
                case "5":
                case "16":
                    ExtruderIndex = 10;
                    break;
                case "6":
                case "21":
                    ExtruderIndex = 5;
                    break;
                case "7":
                case "22":
                    ExtruderIndex = 6;
                    break;
                case "8":
                case "23":
                    ExtruderIndex = 7;
                    break;
                case "9":
                case "24":
                    ExtruderIndex = 8;
                    break;
                case "25":
                    ExtruderIndex = 9;
                    break;
                case "26":
                    ExtruderIndex = 12;
                    break;
                case "41":
                    ExtruderIndex = 11;
                    break;
                case "91":
                    ExtruderIndex = 13;
                    break;
                case "92":
                    ExtruderIndex = 14;
                    break;
            }
            return ExtruderIndex;


        }

        /// <summary>
        /// Uses only the first line of the text and splits it into ':' fields. Each field of the
        /// form "&lt;address&gt; &lt;values&gt;" is passed whole to the matching heater's
        /// SetTemperatureOrPower, so "T11 200" goes to fdmExtruder1. Text with no ':' is ignored
        /// entirely. The &gt;RT marker field and any field without a space are skipped.
        /// </summary>
        public void ReportTemperature(string TemperatureString)
        {

            if (TemperatureString.Contains("\n")) TemperatureString = TemperatureString.Substring(0, TemperatureString.IndexOf('\n'));

            string[] TempStrings = TemperatureString.Split(':');

            if (TempStrings.Length < 2) return;

            foreach (String tempString in TempStrings)
            {
                if (tempString.StartsWith(">RT"))
                {

                    continue;
                }

                string[] di = tempString.Split(' ');
                if (di.Length < 2)
                {

                    continue;
                }
                // The short forms 0 to 9 are accepted, but T25, T26, T41, T91 and T92 are matched
                // only with their T prefix. Any unlisted address is ignored.
                switch (di[0])
                {
                    case "0":
                    case "T11":
                        fdmExtruder1.SetTemperatureOrPower(tempString);
                        break;
                    case "1":
                    case "T12":
                        fdmExtruder2.SetTemperatureOrPower(tempString);
                        break;
                    case "2":
                    case "T13":
                        fdmExtruder3.SetTemperatureOrPower(tempString);
                        break;
                    case "3":
                    case "T14":
                        fdmExtruder4.SetTemperatureOrPower(tempString);
                        break;
                    case "4":
                    case "T15":
                        fdmExtruder5.SetTemperatureOrPower(tempString);
                        break;
                    case "5":
                    case "T16":
                        fdmExtruder11.SetTemperatureOrPower(tempString);
                        break;
                    case "6":
                    case "T21":
                        fdmExtruder6.SetTemperatureOrPower(tempString);
                        break;
                    case "7":
                    case "T22":
                        fdmExtruder7.SetTemperatureOrPower(tempString);
                        break;
                    case "8":
                    case "T23":
                        fdmExtruder8.SetTemperatureOrPower(tempString);
                        break;
                    case "9":
                    case "T24":
                        fdmExtruder9.SetTemperatureOrPower(tempString);
                        break;
                    case "T25":
                        fdmExtruder10.SetTemperatureOrPower(tempString);
                        break;
                    case "T26":
                        fdmExtruder12.SetTemperatureOrPower(tempString);
                        break;
                    case "T41":
                        fdmExtruder13.SetTemperatureOrPower(tempString);
                        break;
                    case "T91":
                        HotBed1.SetTemperatureOrPower(tempString);
                        break;
                    case "T92":
                        HotBed2.SetTemperatureOrPower(tempString);
                        break;

                }
            }



        }

        /// <summary>
        /// Default colour for probe lines that arrive without a colour chosen by the dispatcher.
        /// </summary>
        public void ReportProbeInfo(string ProbeString)
        {
            ReportProbeInfo(ProbeString,Color.LightCyan);
        }
       
        /// <summary>
        /// Logs the line to the data-points box in the given colour, with ':' replaced by ','. It
        /// then reads each field by its first letter: T selects the head through
        /// ConvertToHeadIndex, and X, Y, Z, U and Q are parsed with Convert.ToSingle. The head
        /// defaults to index 2 when there is no T field, and any value not present stays 0. A value
        /// field that is not a number throws FormatException.
        /// </summary>
        public void ReportProbeInfo(string ProbeString,Color LineColor)
        {

            string[] dataparts = ProbeString.Split(':');
            ProbeString = ProbeString.Replace(':', ',');
            Main.main.logMasterRichTextBoxDataPoints.addColorText(ProbeString, LineColor);

            int DeviceIndex = 2;
            float X = 0, Y = 0, Z = 0, U = 0, Q = 0;

            foreach (string segment in dataparts)
            {
                switch (segment[0])
                {
                    case 'T':
                        DeviceIndex = ConvertToHeadIndex(segment.Substring(1));
                        break;
                    case 'X':

                        X = Convert.ToSingle(segment.Substring(1));
                        break;

                    case 'Y':

                        Y = Convert.ToSingle(segment.Substring(1));
                        break;
                    case 'Z':

                        Z = Convert.ToSingle(segment.Substring(1));
                        break;

                    case 'U':

                        U = Convert.ToSingle(segment.Substring(1));
                        break;
                    case 'Q':

                        Q = Convert.ToSingle(segment.Substring(1));
                        break;
                }



            }
            // Z is shown as it is, while U is shown relative to the head's digitramOffset.
            this.Extruders[DeviceIndex].labelProbeZValue.Text = Z.ToString();
            // Example: U of 5.5 with a digitramOffset of 1.5 displays 4.
            this.Extruders[DeviceIndex].labelProbeUValue.Text = (U - Extruders[DeviceIndex].digitramOffset).ToString();

            // The raw U reading is stored, not the offset-corrected one.
            Extruders[DeviceIndex].lastDigitramReading = U;
        

            // Every probe line adds one entry to lb_read with all five values, including those
            // that defaulted to 0.
            string COstring = "X=" + X.ToString() + " :Y=" + Y.ToString() + " :Z=" + Z.ToString() + " :U=" + U.ToString()+" :Q=" + Q.ToString();



            lb_read.Items.Add(COstring);

        }



        public void ProcessTemperatures_storeTemperatureHistoryData()
        {
            StringBuilder exportString = new StringBuilder();


            foreach (FDMExtruder item in Extruders)
            {
            }

        }





        /// <summary>
        /// Handles the greeting reply. It logs the reply, marks the serial link connected and
        /// clears the motion fault flag before checking any fields, so even a reply with fewer than
        /// six fields counts as a connection. With six or more fields it fills the settings boxes
        /// from fields 1 to 5, and field 5 then decides between the reset path and the normal
        /// connection path.
        /// </summary>
        public void processPrinterFoundString(string response)
        {

            Main.main.LogBox.addColorText("Zalnotra Printer Found, SW Rev" + response, Color.Lime);
            Main.main.serialCommTool1.connected = true;
            Main.main.serialCommTool1.logBox1.addDataLogTD("Printer connected\n", Color.Lime);
            Main.main.MotionFaultDetected = false;
            if (ResponeParameters.Length < 6) return;


            Main.printerSettings.textBoxResetSource.Text = ResponeParameters[1];
            Main.printerSettings.textBoxSoftwareVersion.Text = ResponeParameters[2];
            Main.printerSettings.textBoxMCUType.Text = ResponeParameters[3];
            Main.printerSettings.textBoxUID.Text = ResponeParameters[4];
            Main.printerSettings.textBoxMasterUart.Text = ResponeParameters[5];

            // BOOTUP is matched in any letter case. If a job is running at that point, an error is
            // logged first. Communications are then hard-reset and a ping is sent. Only the other
            // branch raises the connection-change handlers and sends the G0 parameters.
            if (ResponeParameters[5].ToUpper().Contains("BOOTUP"))
            {
                if (Main.main.serialCommTool1.PrintJobRunning())
                {
                    Main.main.LogBox.addErrorLog("Power failure or reset while printing job\n Job terminated, please clean bed and restart\n");
                }
                HardResetPrinterCommunications();
                Main.main.serialCommTool1.sendPing();
            }
            else
            {
                Main.main.OnPrinterConnectionChange(response);
                UpdateConStatus(true);

                Main.printerSettings.SendG0ParametersToPrinter();
            }


        }

        /// <summary>
        /// Entry point for each reply line. Lines that start with "RI:Soap:" skip the split and go
        /// straight to processIncomingSoapString. All other lines overwrite ResponeParameters,
        /// which most of the handlers called below read instead of their argument. A line needs at
        /// least two fields and a first field of at least two characters, otherwise it is dropped.
        /// </summary>
        public void ProcessZalnotraMessage(string response)
        {
            if (response.Length < 3) return;


            string FirstTwoDigits = " ";
            string DeviceAddress = " ";

            if (response.StartsWith("RI:Soap:"))
            {
                processIncomingSoapString(response);
            }
            else
            {

                ResponeParameters = response.Split(':');


                // String.Split always returns at least one element, so this first test never
                // returns; the length check on the next line is the one that can stop the method.
                if (ResponeParameters.Length < 1) return;
                if (ResponeParameters.Length < 2)
                {
                    return;
                }

                if (ResponeParameters[0].Length < 2) return;



                // The length test uses the untrimmed field, while the stored address is trimmed.
                // For example, " 11" passes as "11", while "11" and "5" become "NaN". That value
                // is what the registration, removal, boot-loader and Z-home cases receive.
                if (!(ResponeParameters[1].Length > 2))
                {
                    DeviceAddress = "NaN";
                }
                else
                {
                    DeviceAddress = ResponeParameters[1].Trim();
                }



                // The key is the second and third characters of the first field. For example,
                // ">ER" gives "ER", while a bare "RI" gives "I", which matches no case and beeps.
                FirstTwoDigits = ResponeParameters[0].Substring(1);
                if (FirstTwoDigits.Length > 2) FirstTwoDigits = FirstTwoDigits.Substring(0, 2);

                switch (FirstTwoDigits)
                {
                    case "ER":
                        Main.main.LogBox.addErrorLog(response);
                        ProcessCanErrorMsg(ResponeParameters);
                        System.Media.SystemSounds.Question.Play();
                        break;
                    case "TO":
                      
                      ReportProbeInfo(response, Color.Lime);
                        break;
                    case "TF":
                      ReportProbeInfo(response, Color.Red);
                        break;
                    case "TR":
                        ReportProbeInfo(response, Color.Yellow);
                        break;
                    case "TE":
                        ReportProbeInfo(response, Color.Red);
                        break;
                    case "TA":
                        ReportProbeInfo(response, Color.Cyan);
                        break;
                    case "PO":
                        UpdatePositionLabels(response);
                        break;
                    case "RI":
                        ProcessRequestedInformation(response);
                        break;
                    case "RG":
                        RegisterExtruder(DeviceAddress);
                        break;
                    case "RT":
                        ReportTemperature(response);
                        break;
                    case "IN":
                        Main.main.LogBox.addColorText(response, Color.Lime);
                        break;
                    case "Z1":
                        // Z1 to Z5 load the matching Z-home field from the trimmed second field.
                        // Z5 is the last field of a calibration run, so it also posts the results.
                        SafeLoad.Load(NUDZHome1, DeviceAddress, Color.Lime);
                        break;
                    case "Z2":
                        SafeLoad.Load(NUDZHome2, DeviceAddress, Color.Lime);
                        break;
                    case "Z3":
                        SafeLoad.Load(NUDZHome3, DeviceAddress, Color.Lime);
                        break;
                    case "Z4":
                        SafeLoad.Load(NUDZHome4, DeviceAddress, Color.Lime);
                        break;
                    case "Z5":
                        SafeLoad.Load(NUDZHome5, DeviceAddress, Color.Lime);
                        PostCalibrationResults();
                        break;
                    case "RM":
                        RemoveExtruder(DeviceAddress);
                        break;
                    case "Hy":
                        processPrinterFoundString(response);
                        break;
                    case "CD":
                        // CD writes one CSV row to RTBProcessedData: the raw second field followed
                        // by lastReportedTemperature.
                        RTBProcessedData.AppendText(ResponeParameters[1] + "," + lastReportedTemperature.ToString() + "\n");
                        break;
                    case "BL":
                        RegisterBootLoader(DeviceAddress);

                        
                        break;
                    case "GB":
                        Main.main.LogBox.addColorText(response, Color.Yellow);
                        break;
                    case "MC":

                        // MC passes on the text from character 4 onward; for example, ">MC:xyz"
                        // hands over "xyz".
                        processMCodeMessages(response.Substring(4));

                        break;
                    case "MF":

                        // MF is accepted without any sound or action, unlike unknown keys.
                        break;
                    // Any key not listed above produces a system beep.
                    default:
                        Beep();

                        break;
                }

            }

        }

        public void Beep()
        {
            System.Media.SystemSounds.Beep.Play();
        }


        /// <summary>
        /// Logs the five Z-home values as one comma-separated cyan line in RTBRawData. When repeat
        /// calibration is checked, it sends G0 Z0 and restarts calibration, so every Z5 reply
        /// starts another run until the box is cleared. Otherwise it beeps.
        /// </summary>
        public void PostCalibrationResults()
        {
            string ZStopString = NUDZHome1.Value.ToString() + "," + NUDZHome2.Value.ToString() + "," + NUDZHome3.Value.ToString() + "," + NUDZHome4.Value.ToString() + "," + NUDZHome5.Value.ToString() + "\n";

            RTBRawData.addColorText(ZStopString, Color.Cyan);


            if (!checkBoxRepeatZCalibration.Checked)
            {
                Beep();
            }
            else
            {
                injectManualCommand("G0 Z0");
                startZaxisCalibration();
            }


        }

        /// <summary>
        /// Injects M743 S2 and then M741 S7, both addressed with the same T value, in this order.
        /// </summary>
        public void RequestSoapString(int HeadAddress)
        {
            injectManualCommand("M743 T" + HeadAddress.ToString() + " S2");
            injectManualCommand("M741 T" + HeadAddress.ToString() + " S7");
        }

    }

  
}
