/*
 * A Windows Forms panel for manual printer control. It turns jog-wheel USB HID reports,
 * arrow-button clicks and home buttons into G-code strings, which it queues on Main.main's
 * WarmInjectCommands or HotInjectCommands lists. Each jog adds its distance to a per-axis
 * DeltaOffset field, shows the total in a label and copies it to ProjectComposerControl1. The
 * constructor works in a fixed order: designer controls, HID device hookup, extruder array and
 * callbacks, registry key, serial event handlers, NUD array and jog settings. The timer starts
 * last and refreshes the job runtime, line number and layer labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelvaVo;
using Utils;
using WBrowser;
using System.Management;
using Microsoft.Win32;
using Repetrel.model;
using System.Security.Cryptography;
using UsbLibrary;
using UsbHid;

namespace Repetrel.view
{
	public partial class PrintPanel : UserControl
	{
		/// <summary>
		/// Builds a fresh snapshot on every read from all 15 Extruders slots plus HotBed1's chamber
		/// temperature and humidity. The layer is CurrentLayer cast to int, which truncates, so
		/// layer 12.7 is recorded as 12.
		/// </summary>
		public TemperatureEntry currentTemperatureData { get { return new TemperatureEntry(Extruders, HotBed1.ChamberTemp, HotBed1.Humidity) { LayerNumber = (int)CurrentLayer }; } }
		public RichTextBox ActiveSendBox = null;
		public PointF lastXYLocation = new PointF(0f, 0f);
		public float lastPartRotation = 0f;
		public string[] PartProperties = new string[50];
		public string CurrentPart = "";
		public string currentPartDirectory = "";
		public int minutecounter = 0;
		public char PauseAtEndOfMoveCharacter = '\u0002';
		public char PauseAtEndOfLayerCharacter = '\u0003';
		public char RunResumeGoCharacter = '\u0001';
		public int selectedYoke = 1;
		public int selectedDevice = 1;
		public float lastReportedTemperature = 0f;
		public string LastHHPassword = "0";
		public bool HandshakeFirmwareUpload = true;
		/// <summary>
		/// Has twenty slots, but InitializeNudArray fills only indexes 0 to 6. The whole array is
		/// handed to SafeLoadNuds, so slots 7 to 19 are null when it gets them.
		/// </summary>
		private NumericUpDown[] NUDS = new NumericUpDown[20];
		private LinkedList<string> commands = new LinkedList<string>();
		private int commandPos = 0;
		private bool createCommands = true;
		private float lastx = -1000f;
		private float lasty = -1000f;
		private float lastz = -1000f;
		private PrinterStatus status = PrinterStatus.disconnected;
		/// <summary>
		/// Seconds since the Unix epoch in UTC at which Status was last assigned.
		/// </summary>
		private long statusSet = 0L;
		public bool acknowledgeFlag = false;
		public int acknowledgeCounter = 0;
		/// <summary>
		/// Indexes 0 to 12 are print-head extruders and 13 and 14 are the two hot beds.
		/// InitializeZalnotraCallbacks fills them, and it must run before currentTemperatureData is
		/// read.
		/// </summary>
		public FDMExtruder[] Extruders = new FDMExtruder[15];
		public SafeLoader SafeLoad = new SafeLoader();
		public float CurrentLayer = 0f;
		public float LastLayer = 0f;
		public float CurrentToolSelected = 1f;
		public bool WriteSoapFlag = false;
		public bool FlashPrintHeadFirmwareFlag = false;
		public string FlashSoapStringToSend = "";
		public bool supressnotification = false;
		public bool PrintInProgress = false;
		/// <summary>
		/// Running totals of manual jog distance. X, Y, Z and A are updated in this class and reset
		/// to 0 by homing or by the wheel's reset report. Jogs also copy them to
		/// ProjectComposerControl1.
		/// </summary>
		public float XDeltaOffset = 0f;
		public float YDeltaOffset = 0f;
		public float ZDeltaOffset = 0f;
		public float ADeltaOffset = 0f;
		public float BDeltaOffset = 0f;
		public float CDeltaOffset = 0f;
		public float XHeadMasterLocation = 0f;
		public float YHeadMasterLocation = 0f;
		public float ZHeadMasterLocation = 0f;
		public float CurrentXAbsolutePosition = 0f;
		public float CurrentYAbsolutePosition = 0f;
		public float CurrentZAbsolutePosition = 0f;
		public float CurrentAAbsolutePosition = 0f;
		public float CurrentBAbsolutePosition = 0f;
		public float CurrentCAbsolutePosition = 0f;
		public bool HeadTempWaitFlag = false;
		public bool PauseFlag = false;
		public DateTime TimePauseStarted = DateTime.Now;
		/// <summary>
		/// Field initializers cannot reference this, so these delegates reach the panel through
		/// Main.main.printPanel. Invoking either one assigns Status, which also stamps statusSet.
		/// </summary>
		public MethodInvoker SetStatusJobFinished = new MethodInvoker(() =>
		{
			Main.main.printPanel.Status = PrinterStatus.jobFinsihed;
		});
		public MethodInvoker SetStatusJobKilled = new MethodInvoker(() =>
		{
			Main.main.printPanel.Status = PrinterStatus.jobKilled;
		});

		public PrintPanel()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// The three handlers are attached before Connect so that events raised once the device
			// connects already reach this panel.
			Device = new UsbHidDevice(0x10ce, 0xeb70);
			Device.OnConnected += new UsbHidDevice.ConnectedDelegate(DeviceOnConnected);
			Device.OnDisConnected += new UsbHidDevice.DisConnectedDelegate(DeviceOnDisConnected);
			Device.DataReceived += new UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);
			Device.Connect();

			TBM7.STATE = false;    //default to mm
			TBM8.STATE = false;    //default to mm/sec
			InitializeZalnotraCallbacks();
			if (Main.main.BootDebugMode) MessageBox.Show("reading repetierkey");
			repetierKey = Custom.BaseKey;
			if (Main.main.BootDebugMode) MessageBox.Show("creating printer key");
			
			// CreateSubKey opens the printer subkey if it exists or creates it. printerKey is
			// later used to read the Hydra park and calibration positions.
			printerKey = repetierKey.CreateSubKey("printer");
			if (Main.main.BootDebugMode) MessageBox.Show("printer key OK");

            // These handlers are added with += on the shared serialCommTool1 and are not removed
            // anywhere in this class.
            Main.main.serialCommTool1.ProcessZalnotraMessage += ProcessZalnotraMessage;
            Main.main.serialCommTool1.PausedOnEndOfLayer += PausedOnEndOfLayer;
            Main.main.serialCommTool1.PausedOnEndOfMove += PausedOnEndOfMove;
            Main.main.serialCommTool1.ContinueAfterPause += ContinueAfterPause;

			// Starts in the disconnected state: the title says it is trying to connect, and the
			// motion buttons stay disabled until ConnectionChanged passes a connected flag.
			UpdateConStatus(false);
			if (Main.main.BootDebugMode) MessageBox.Show("initializing nud array");
			// NUDS must be filled before SafeLoadNuds uses it at the end of the constructor.
			InitializeNudArray();
			if (Main.main.BootDebugMode) MessageBox.Show("nud array ready");
			// Only the X and Y arrows read the xyMoveDistances setting, with each button's current
			// PossibleValues passed as the fallback.
			arrowButtonXMinus.PossibleValues = Custom.GetString("xyMoveDistances", arrowButtonXMinus.PossibleValues);
			arrowButtonXPlus.PossibleValues = Custom.GetString("xyMoveDistances", arrowButtonXPlus.PossibleValues);
			arrowButtonYMinus.PossibleValues = Custom.GetString("xyMoveDistances", arrowButtonYMinus.PossibleValues);
			arrowButtonYPlus.PossibleValues = Custom.GetString("xyMoveDistances", arrowButtonYPlus.PossibleValues);
			// Runs after PossibleValues are set and only changes the arrow Titles.
			SetUpJogDirectionArrows();

			if (Main.main.BootDebugMode) MessageBox.Show("starting timer");
			timer.Start();
			if (Main.main != null)
			{
				translate();
				Main.main.languageChanged += new languageChangedEvent(this.translate);
			}
			SafeLoadNuds(NUDS, Repetrel.Properties.Settings.Default.PrintPanelNuds);
			LoadZOffsetSettings();
			

		}



        /// <summary>
        /// Swaps the X or Z arrow captions when the printer's axis direction is mirrored. Titles
        /// change only when a flag is set and are never swapped back here. The X click handlers
        /// separately negate their distance for LeftHandXaxis.
        /// </summary>
        public void SetUpJogDirectionArrows()
        {
            if(Main.printerSettings.LeftHandXaxis)
            {
                arrowButtonXPlus.Title = "-X";
                arrowButtonXMinus.Title = "+X";
            }

        
            if(Main.printerSettings.ZaxisUP)
            {
                arrowButtonZPlus.Title = "-Z";
                arrowButtonZMinus.Title = "+Z";
            }
      
        }

        /// <summary>
        /// When raised off the UI thread, it re-invokes itself synchronously through Invoke and
        /// returns. Only 6-byte reports are acted on: byte 1 picks the action, byte 3 is passed on
        /// as an axis code, and byte 4 is the jog amount. Every report, of any length, is logged to
        /// lb_read.
        /// </summary>
        void DeviceDataReceived(byte[] data)        
        {
            if (InvokeRequired)
            {
                Invoke(new UsbHidDevice.DataReceivedDelegate(DeviceDataReceived), new object[] { data });
                return;
            }
            int jog_value = 0;
            byte jog_direction = 0;
            byte Axis = 0;
            String datastring = "Data: ";

            if (data.Length == 6)
            {
                Axis = data[1];
                jog_direction = data[3];
                jog_value = (data[4]);

                // Turns the raw byte into a signed step: 255 becomes -1 and 129 becomes -127. 128
                // stays +128 because the test is strictly greater.
                if (jog_value > 128) jog_value -= 256;

                switch (Axis)
                {
                    case 0:    //XY
                        // Byte 3 arrives as 17, 18 or 19, which JogAxisFromWheelControl maps to X,
                        // Y or Z.
                        JogAxisFromWheelControl(jog_direction, jog_value);
                        break;
                    case 1:    //Z
                        // Cases 1, 8 and 9 are ignored while a print job runs, so the wheel cannot
                        // add moves mid-job. Cases 10, 22 and 23 have no such check.
                        if (Main.main.serialCommTool1.PrintJobRunning())
                            break;
                        Main.main.HotInjectCommands.AddLast("G28 Z0");
                        break;
                    case 2:    //Play Head Job
                        // The run/pause toggle is flipped before RunPause is called, so each press
                        // of that wheel button alternates the state.
                        TBRunPause.STATE = !TBRunPause.STATE;
                        RunPause();
                        break;
                    case 3:
                        break;
                    case 7:    //Reset Axis To Zero
                        ResetAxisFromWheelControl(jog_direction, jog_value);
                        break;
                    case 8:    //Drop Z Axis
                        if (Main.main.serialCommTool1.PrintJobRunning())
                            break;
                        Main.main.HotInjectCommands.AddLast("G0 Z0 H0");
                        break;
                    case 9:    //Move To Home Position
                        if (Main.main.serialCommTool1.PrintJobRunning())
                            break;
                        Main.main.HotInjectCommands.AddLast("G0 X0 Y0");
                        Main.main.HotInjectCommands.AddLast("G28 X0 Y0");
                        break;
                    case 10:    //Move Mechanial Stops
                        Main.main.HotInjectCommands.AddLast("G53");
                        break;
                    case 22:
                        // Cases 22 and 23 do the same thing. They kill any running job, reset
                        // printer communications, write a backspace to the serial port and clear
                        // PrintAfterSlice.
                        if (Main.main.serialCommTool1.PrintJobRunning())
                            Main.main.KillPrintJob();
                        Main.main.printPanel.HardResetPrinterCommunications();
                        Main.main.serialCommTool1.writeToSerialPort("\b");
                        Main.main.ProjectComposerControl1.PrintAfterSlice = 0;
                        break;
                    case 23:
                        if (Main.main.serialCommTool1.PrintJobRunning())
                            Main.main.KillPrintJob();
                        Main.main.printPanel.HardResetPrinterCommunications();
                        Main.main.serialCommTool1.writeToSerialPort("\b");
                        Main.main.ProjectComposerControl1.PrintAfterSlice = 0;
                        break;
                    case 4:
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                }

            }

            // Pads each byte's decimal form to three digits, so 5 logs as 005 and 42 as 042.
            // Inserting at index 0 keeps the newest report at the top of lb_read.
            foreach (byte dig in data)
            {
                if (dig.ToString().Length == 1)
                {
                    datastring += "00";
                }
                if (dig.ToString().Length == 2)
                {
                    datastring += "0";
                }
                datastring += dig.ToString() + " ";
            }
            lb_read.Items.Insert(0, datastring);


        }

        private void AppendText(string p)
        {
            ThreadSafe(delegate()
            {
                lb_message.Items.Add(p + Environment.NewLine);
            });
        }

        private void DeviceOnDisConnected()
        {
            ThreadSafe(delegate
            {
                btn_ok.BackColor = Color.Gray;
            });
        }

        private void DeviceOnConnected()
        {
            ThreadSafe(delegate
            {
                btn_ok.BackColor = Color.Lime;
            });
            // Removing and then re-adding leaves one subscription: the constructor's handler is
            // dropped and added back, so repeated connects do not stack extra calls.
            Device.DataReceived -= new UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);
            Device.DataReceived += new UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);
            System.Media.SystemSounds.Asterisk.Play();

        }

        /// <summary>
        /// Invoke blocks until the UI thread has run the delegate, so a caller on a device thread
        /// waits for the UI update to finish.
        /// </summary>
        private void ThreadSafe(MethodInvoker method)
        {
            if (InvokeRequired)
                Invoke(method);
            else
                method.Invoke();
        }

        /// <summary>
        /// Returns uppercase two-digit hex joined by commas; for example, bytes 0x0A and 0xFF give
        /// 0A,FF. Null or empty input gives an empty string.
        /// </summary>
        private static string ByteArrayToString(ICollection<byte> input)
        {
            var output = string.Empty;
            if (input != null && input.Count > 0)
            {
                var separator = true;
                foreach (var digit in input)
                {
                    output += separator ? string.Empty : ",";
                    output += digit.ToString("X2");
                    separator = false;
                }
            }
            return output;
        }

        void usb_OnDeviceArrived(object sender, EventArgs e)
        {
            ThreadSafe(delegate
            {
                lb_message.Items.Add("Found a Device");
            });
        }

        void usb_OnDeviceRemoved(object sender, EventArgs e)
        {
            ThreadSafe(delegate
            {
                lb_message.Items.Add("Found a Removed");
            });
        }

        /// <summary>
        /// Decodes the same 6-byte report layout as DeviceDataReceived, but for UsbLibrary event
        /// args. If marshalling to the UI thread throws, the exception is only written to the
        /// console and that report is not processed.
        /// </summary>
        void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
           
            if(this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new DataRecievedEventHandler(usb_OnDataRecieved), new object[] { sender, args });
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.ToString());
                }

            }
            else
            {
                int jog_value = 0;
                byte jog_direction = 0;
                byte Axis = 0;
                String datastring = "Data: ";

                if (args.data.Length == 6)
                {
                    Axis = args.data[1];
                    jog_direction = args.data[3];
                    jog_value = (args.data[4]);

                    if (jog_value > 128) jog_value -= 256;

                    switch (Axis)
                    {
                        case 0:    //XY
                            JogAxisFromWheelControl(jog_direction, jog_value);
                            break;
                        case 1:    //Z
                            if (Main.main.serialCommTool1.PrintJobRunning())
                                break;
                            Main.main.HotInjectCommands.AddLast("G28 Z0");
                            break;
                        case 2:    //Play Head Job
                            TBRunPause.STATE = !TBRunPause.STATE;
                            RunPause();
                            break;
                        case 3:
                            break;
                        case 7:    //Reset Axis To Zero
                            ResetAxisFromWheelControl(jog_direction, jog_value);
                            break;
                        case 8:    //Drop Z Axis
                            if (Main.main.serialCommTool1.PrintJobRunning())
                                break;
                            Main.main.HotInjectCommands.AddLast("G0 Z0 H0");
                            break;
                        case 9:    //Move To Home Position
                            if (Main.main.serialCommTool1.PrintJobRunning())
                                break;
                            Main.main.HotInjectCommands.AddLast("G0 X0 Y0");
                            Main.main.HotInjectCommands.AddLast("G28 X0 Y0");
                            break;
                        case 10:    //Move Mechanial Stops
                            Main.main.HotInjectCommands.AddLast("G53");
                            break;
                        case 22:
                            if (Main.main.serialCommTool1.PrintJobRunning())
                                Main.main.KillPrintJob();
                            Main.main.printPanel.HardResetPrinterCommunications();
                            Main.main.serialCommTool1.writeToSerialPort("\b");
                            Main.main.ProjectComposerControl1.PrintAfterSlice = 0;
                            break;
                        case 23:
                            if (Main.main.serialCommTool1.PrintJobRunning())
                                Main.main.KillPrintJob();
                            Main.main.printPanel.HardResetPrinterCommunications();
                            Main.main.serialCommTool1.writeToSerialPort("\b");
                            Main.main.ProjectComposerControl1.PrintAfterSlice = 0;
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                    }

                }

                foreach (byte dig in args.data)
                {
                    if (dig.ToString().Length == 1)
                    {
                        datastring += "00";
                    }
                    if (dig.ToString().Length == 2)
                    {
                        datastring += "0";
                    }
                    datastring += dig.ToString() + " ";
                }
                lb_read.Items.Insert(0,datastring);

               
            }

        }

        /// <summary>
        /// Touches lb_message directly without ThreadSafe, so it relies on being raised on the UI
        /// thread.
        /// </summary>
        void usb_OnDataSend(object sender, EventArgs e)
        {
            lb_message.Items.Add("Some data was send");
        }
        /// <summary>
        /// The parameter named Axis receives report byte 3: 17, 18 and 19 select X, Y and Z, and
        /// other codes move nothing. Nothing moves while a job runs or when the step is 0.
        /// </summary>
        public void JogAxisFromWheelControl(byte Axis, int JogValue)
        {
            if (Main.main.serialCommTool1.PrintJobRunning())
                return;
            float JogInMM = (float)JogValue;
            if (JogValue == 0) return;
            // Squares the step while keeping its sign, then scales by 0.025. A step of 4 gives 16
            // × 0.025 = 0.4, a step of -4 gives -0.4, and fine move cuts that to 0.04. Larger
            // wheel steps therefore move disproportionately farther.
            JogInMM *= (float)Math.Abs(JogInMM);
            JogInMM *= 0.025F;
            if (CBFineMove.Checked) 
                JogInMM *= 0.1F;
            switch (Axis)
            {
                case 17:
                    moveRelative("X", JogInMM);
                    // The offset grows by the requested distance as soon as the move is queued.
                    XDeltaOffset += JogInMM;
                    labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
                    Main.main.ProjectComposerControl1.XoffsetToFromManualJog = (float)XDeltaOffset;
                    break;
                case 18:
                    moveRelative("Y", JogInMM);
                    YDeltaOffset += JogInMM;
                    labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
                    Main.main.ProjectComposerControl1.YoffsetToFromManualJog = (float)YDeltaOffset;
                    break;
                case 19:
                    moveRelative("Z", JogInMM);
                    ZDeltaOffset += JogInMM;
                    labelRelativeZ.Text = String.Format("Z={0:0.##}", ZDeltaOffset);
                    Main.main.ProjectComposerControl1.ZoffsetToFromManualJog = (float)ZDeltaOffset;
                    break;
                case 20:
                    break;
                case 21:
                    break;

            }
        }

        /// <summary>
        /// Only zeroes the stored offset, its label and the composer copy for X, Y or Z. No G-code
        /// is sent, so the head stays where it is and later jogs count from here.
        /// </summary>
        public void ResetAxisFromWheelControl(byte Axis, int JogValue)
        {
            switch (Axis)
            {
                case 17:    //reset x to 0
                    XDeltaOffset = 0;
                    labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
                    Main.main.ProjectComposerControl1.XoffsetToFromManualJog = (float)XDeltaOffset;
                    break;
                case 18:    //reset y to 0
                    YDeltaOffset = 0;
                    labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
                    Main.main.ProjectComposerControl1.YoffsetToFromManualJog = (float)YDeltaOffset;
                    break;
                case 19:    //reset z to 0
                    ZDeltaOffset = 0;
                    labelRelativeZ.Text = String.Format("Z={0:0.##}", ZDeltaOffset);
                    Main.main.ProjectComposerControl1.ZoffsetToFromManualJog = (float)ZDeltaOffset;
                    break;
                case 20:
                    break;
                case 21:
                    break;

            }
        }

		public void InitializeNudArray()
		{
            // Fills indexes 0 to 6 with the brush controls that SafeLoadNuds receives along with
            // the saved PrintPanelNuds setting.
            NUDS[0] = this.NudBrushStrokeX2;
            NUDS[1] = this.NudBrushYPosition;
            NUDS[2] = this.NudBrushXtrdr1Center;
            NUDS[3] = this.NudBrushXtrdr2Center;
            NUDS[4] = this.NudBrushXtrdr3Center;
            NUDS[5] = this.NudBrushXtrdr4Center;
            NUDS[6] = this.NudBrushZ;
        }

		public void InitializeZalnotraCallbacks()
		{
			// Index 11 holds fdmExtruder13 and index 12 holds fdmExtruder12, so slot number and
			// control name do not follow the same order there.
			Extruders[0] = fdmExtruder1;
			Extruders[1] = fdmExtruder2;
			Extruders[2] = fdmExtruder3;
			Extruders[3] = fdmExtruder4;
			Extruders[4] = fdmExtruder5;
			Extruders[5] = fdmExtruder6;
			Extruders[6] = fdmExtruder7;
            Extruders[7] = fdmExtruder8;
            Extruders[8] = fdmExtruder9;
            Extruders[9] = fdmExtruder10;
            Extruders[10] = fdmExtruder11;
            Extruders[11] = fdmExtruder13;
            Extruders[12] = fdmExtruder12;

			// The hot beds share the FDMExtruder type and sit at the end of the array, so the
			// callback loop below wires them too.
			Extruders[13] = HotBed1;
            Extruders[14] = HotBed2;

            CurrentNud = NUDScanSpeed;
			foreach (FDMExtruder ex in Extruders)
			{
				if (ex != null)
				{
					ex.FlashSoapString = FlashSoapString;
					// The extruder's injectManualCommand is routed to WarmInjectCommand, the warm
					// queue. This class's own injectManualCommand method uses the hot queue
					// instead.
					ex.injectManualCommand = WarmInjectCommand;
					ex.injectManualCommandFirst = HotInjectManualCommand;
					ex.SetPlotColor = Main.main.SetPlotColor;
					ex.UpdateHeadOffset = AutoUpdateHeadOffsetFromControlPanel;
					ex.UpdateXHeadOffset = AutoUpdateHeadXOffsetFromControlPanel;
					ex.UpdateYHeadOffset = AutoUpdateHeadYOffsetFromControlPanel;
					ex.UpdateZHeadOffset = AutoUpdateHeadZOffsetFromControlPanel;
					ex.ResetRealitiveMoveOffsetCounters = ResetRealitiveMoveOffsetCounters;
					ex.SetMasterHeadLocation = this.SetMasterHeadLocation;
				}
			}
			// Relabels HotBed1's fan-duty plot toggle as HUMIDITY in both its checked and
			// unchecked states, matching the humidity value HotBed1 supplies to
			// currentTemperatureData.
			PelvaVo.ToggleButton print_plot_toggle = HotBed1.TBPlotDFanDuty;
            string tmpstr;
			((System.Windows.Forms.Control)HotBed1.TBPlotDFanDuty).Text = tmpstr = "HUMIDITY";
            print_plot_toggle.UncheckedText = print_plot_toggle.CheckedText = tmpstr;

		}

		public void translate()
		{

		}

        public void updateStatus()
        {
        }

		public PrinterStatus Status
		{
			// Set-only: stores the new status and stamps statusSet with whole seconds since the
			// Unix epoch in UTC.
			set
                {
                    TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
                    long secondsSinceEpoch = (long)t.TotalSeconds;

			        statusSet = secondsSinceEpoch;
			        
                    this.status = value;
                }
        }

		public void ConnectionChanged(string msg)
		{
			UpdateConStatus(Main.main.serialCommTool1.connected);
		}

		public void UpdateConStatus(bool c)
		{
			// One flag drives both the window title and the enabled state of every home and arrow
			// button. The connected title appends the firmware version and master UART text from
			// printerSettings.
			if (c)
			{
				Main.main.Text = "REPETREL Ver. " + Main.main.ShortVersion + " CONNECTED To " + Main.printerSettings.textBoxSoftwareVersion.Text + "<-->" + Main.printerSettings.textBoxMasterUart.Text;                
			}
			else
			{
				Main.main.Text = "REPETREL Ver. " + Main.main.ShortVersion + " trying to connect to Printer";
			}
			Main.main.toolRunJob.Enabled = c;
			Main.main.menuSDCardManager.Enabled = c;
			buttonHomeAll.Enabled = c;
			buttonHomeX.Enabled = c;
			buttonHomeY.Enabled = c;
			buttonHomeZ.Enabled = c;
			buttonCenterOnBuildPlatform.Enabled = c;
			arrowButtonXMinus.Enabled = c;
			arrowButtonXPlus.Enabled = c;
			arrowButtonYMinus.Enabled = c;
			arrowButtonYPlus.Enabled = c;
			arrowButtonZMinus.Enabled = c;
			arrowButtonZPlus.Enabled = c;
			arrowButtonAMinus.Enabled = c;
			arrowButtonAPlus.Enabled = c;
		}

		/// <summary>
		/// There are three routes: WarmInjectCommand appends to WarmInjectCommands,
		/// injectManualCommand appends to HotInjectCommands, and HotInjectManualCommand hands off
		/// to Main.main.HotInjectCommand.
		/// </summary>
		public void WarmInjectCommand(string command)
		{
			Main.main.WarmInjectCommands.AddLast(command);
		}

		public void injectManualCommand(string command)
		{
			Main.main.HotInjectCommands.AddLast(command);
		}

		public void HotInjectManualCommand(string command)
		{
			Main.main.HotInjectCommand(command);
		}

		/// <summary>
		/// Sets the position of the specified axis to the amount specified, 
		/// then moves that axis to 0.
		/// </summary>
		/// <param name="axis">The axis.</param>
		/// <param name="amount">The amount.</param>
		public void ZeroThenMove(string axis, float amount)
		{
			// For axis X and amount 5 this queues G92 X5, G90 and G0 X0. The controller is told it
			// is at 5, then moves 5 units back to the new 0 in absolute mode.
			injectManualCommand("G92 " + axis + amount.ToString());
			injectManualCommand("G90");
			if (axis.Equals("Z"))
			{
				injectManualCommand("G0 " + axis + "0");
			}
			else
			{
                injectManualCommand("G0 " + axis + "0");
            }
		}

		public void HomeAxis(string AxisToHome)
		{
			// AxisToHome carries its own value, such as X0, giving the line G28 X0.
			injectManualCommand("G28 " + AxisToHome);
		}

		private void buttonHomeX_Click(System.Object sender, System.EventArgs e)
		{
            HomeAxis("X0");
            // Homing resets the matching offset, so later jogs count from the home position.
            XDeltaOffset = 0;
            labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
		}

		private void buttonHomeY_Click(System.Object sender, System.EventArgs e)
		{
            HomeAxis("Y0");
            YDeltaOffset = 0;
			labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
		}

		private void buttonHomeZ_Click(System.Object sender, System.EventArgs e)
		{
			HomeAxis("Z0");
            ZDeltaOffset = 0;
			labelRelativeZ.Text = "Z=" + ZDeltaOffset.ToString();
		}

		private void buttonHomeAll_Click(System.Object sender, System.EventArgs e)
		{
			injectManualCommand("G28 X0 Y0");  //don't home the z axis, as this will ruin build plates o-rings
			// G92 declares the homed spot as 0,0 before the move to 0,0 and the offset reset.
			injectManualCommand("G92 X0 Y0");
			ExecuteG0(0, 0);
			XDeltaOffset = YDeltaOffset = 0;
			labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
			labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
		}

		private void moveRapid(string axis, float amount)
		{
			injectManualCommand("G0 " + axis + amount.ToString(GCode.format));
		}

		private void moveRelative(string axis, float amount)
		{
			// Switches to relative mode for one move and back to absolute, all on the warm queue
			// in order. Without the trailing G90, later absolute moves in that queue would be read
			// as offsets.
			Main.main.WarmInjectCommands.AddLast("G91");
			Main.main.WarmInjectCommands.AddLast("G0 " + axis + amount.ToString(GCode.format));
			Main.main.WarmInjectCommands.AddLast("G90");
		}

		/// <summary>
		/// Only sets or clears the error text; e.Cancel is never set, so focus can still leave a
		/// box with a bad value. Parsing follows the current culture.
		/// </summary>
		private void float_Validating(System.Object sender, CancelEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			try
			{
				float.Parse(tb.Text);
				errorProvider.SetError(tb, "");
			}
			catch
			{
				errorProvider.SetError(tb, Trans.T("L_NOT_A_NUMBER"));
			}
		}

		private void floatPos_Validating(System.Object sender, CancelEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			try
			{
				float val = float.Parse(tb.Text);
				if (val >= 0)
					errorProvider.SetError(tb, "");
				else
					errorProvider.SetError(tb, Trans.T("L_POSITIVE_NUMBER_REQUIRED"));
			}
			catch
			{
				errorProvider.SetError(tb, Trans.T("L_NOT_A_NUMBER"));
			}
		}

		private void int_Validating(System.Object sender, CancelEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			try
			{
				int.Parse(tb.Text);
				errorProvider.SetError(tb, "");
			}
			catch
			{
				errorProvider.SetError(tb, Trans.T("L_NOT_AN_INTEGER"));
			}
		}

		private void buttonCenterOnBuildPlatform_Click(System.Object sender, System.EventArgs e)
		{
			// CreateSubKey opens or creates the Hydra subkey. A missing NUDXParkPosition or
			// NUDYParkPosition falls back to 10, and a stored value that is not a number makes
			// Convert.ToSingle throw.
			RegistryKey rk = printerKey.CreateSubKey("Hydra");
			string X = (string)rk.GetValue("NUDXParkPosition", "10");
			string Y = (string)rk.GetValue("NUDYParkPosition", "10");

			ExecuteG0(Convert.ToSingle(X), Convert.ToSingle(Y));
		}

		private void GotoMasterHeadCalibrationHome()
		{
			// Same registry pattern, using MHLPositionX and MHLPositionY with a default of 1.
			RegistryKey rk = printerKey.CreateSubKey("Hydra");
			float X = Convert.ToSingle(rk.GetValue("MHLPositionX", "1"));
			float Y = Convert.ToSingle(rk.GetValue("MHLPositionY", "1"));

			ExecuteG0(X, Y);
		}

		private void textGCode_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows Enter (char 13) so the box never receives a carriage return.
			if (e.KeyChar == (char)13)
				e.Handled = true;
		}

		/// <summary>
		/// Does nothing unless toolKillJob is enabled. Run time and line number refresh on every
		/// tick. The layer label refreshes only when the minute component of run time changes, so
		/// it can lag CurrentLayer by up to a minute.
		/// </summary>
		private void timer_Tick(System.Object sender, System.EventArgs e)
		{
            if (Main.main.toolKillJob.Enabled == false)
                return;



            if (TBRunPause.STATE == false)
            {

                // While TBRunPause is off and the media tab shows a stopped player, the view
                // switches back to the manual control tab.
                if (Main.main.tabControlView.SelectedTab == Main.main.TPWMPlayer)
                {
                    if (Main.main.axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                    {
                        Main.main.tabControlView.SelectedTab = Main.main.TpManualControl;
                    }
                }
            }
			TimeSpan ts = DateTime.Now - Main.main.DateTimeJobStarted;
			// TimeSpan.Hours is only the hours component, so runs of a day or more drop the days
			// from the display.
			labelJobRunTime.Text = String.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
			labelJobLineNumber.Text = Main.main.serialCommTool1.PrintingLineNumber.ToString();

			if (!(minutecounter == ts.Minutes))
			{
				minutecounter = ts.Minutes;
				if (!(CurrentLayer == LastLayer))
				{
					labelCurrentLayer.Text = CurrentLayer.ToString();
					LastLayer = CurrentLayer;
				}
			}
		}

		private void arrowButtonXPlus_Click(System.Object sender, System.EventArgs e)
		{
			// The distance is the button's current value. Fine move multiplies it by 0.05 and inch
			// mode divides by 25.4, so 10 becomes 0.5 and then about 0.0197. LeftHandXaxis flips
			// the sign to match the swapped arrow titles.
			float val = ((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
            if (Main.printerSettings.LeftHandXaxis == true)
                val = val * -1;
			moveRelative("X", val);
			XDeltaOffset += val;
			labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
			Main.main.ProjectComposerControl1.XoffsetToFromManualJog = (float)XDeltaOffset;

		}

		private void arrowButtonXMinus_Click(System.Object sender, System.EventArgs e)
		{

			float val;
			val = -((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) 
                val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
            if (Main.printerSettings.LeftHandXaxis == true)
                val = val * -1;
			// With CBEnableXYZeroCalibrate checked, the offset is zeroed and a G928 command
			// carrying the distance goes to the hot queue instead of a relative move. The composer
			// copy of the offset is not updated in this branch.
			if (CBEnableXYZeroCalibrate.Checked)
			{// only used for the calibration of the print head movements
				XDeltaOffset = 0;
				labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
				injectManualCommand("G928 X" + val.ToString());
			}
			else
			{
				moveRelative("X", val);
				XDeltaOffset += val;
				labelRelativeX.Text = String.Format("X={0:0.##}", XDeltaOffset);
				Main.main.ProjectComposerControl1.XoffsetToFromManualJog = (float)XDeltaOffset;
			}
		}

		private void arrowButtonYPlus_Click(System.Object sender, System.EventArgs e)
		{
			// Y has no mirrored-axis setting, so its sign is never flipped.
			float val = ((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
			moveRelative("Y", val);
			YDeltaOffset += val;
			labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
			Main.main.ProjectComposerControl1.YoffsetToFromManualJog = (float)YDeltaOffset;
		}

		private void arrowButtonYMinus_Click(System.Object sender, System.EventArgs e)
		{

			float val;
			val = -((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
			// Calibration branch as for X: zero the Y offset and queue G928 with the distance.
			if (CBEnableXYZeroCalibrate.Checked)
			{// only used for the calibration of the print head movements
				YDeltaOffset = 0;
				labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
				injectManualCommand("G928 Y" + val.ToString());
			}
			else
			{
				moveRelative("Y", val);
				YDeltaOffset += val;
				labelRelativeY.Text = String.Format("Y={0:0.##}", YDeltaOffset);
				Main.main.ProjectComposerControl1.YoffsetToFromManualJog = (float)YDeltaOffset;
			}
		}

		private void arrowButtonAPlus_Click(System.Object sender, System.EventArgs e)
		{
			// A follows the same scaling as X and Y, with no sign flip.
			float val = ((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
			moveRelative("A", val);
			ADeltaOffset += val;
			labelRelativeA.Text = String.Format("A={0:0.##}", ADeltaOffset);
			Main.main.ProjectComposerControl1.AoffsetToFromManualJog = (float)ADeltaOffset;
		}

		private void arrowButtonAMinus_Click(System.Object sender, System.EventArgs e)
		{
			float val;
			val = -((Repetrel.view.utils.ArrowButton)sender).CurrentValueF;
			if (CBFineMove.Checked) val *= 0.05F;
			if (TBMMInch.STATE) val = (val / 25.4F);
			// Calibration branch as for X: zero the A offset and queue G928 with the distance.
			if (CBEnableXYZeroCalibrate.Checked)
			{// only used for the calibration of the print head movements
				ADeltaOffset = 0;
				labelRelativeA.Text = String.Format("A={0:0.##}", ADeltaOffset);
				injectManualCommand("G928 A" + val.ToString());
			}
			else
			{
				moveRelative("A", val);
				ADeltaOffset += val;
				labelRelativeA.Text = String.Format("A={0:0.##}", ADeltaOffset);
				Main.main.ProjectComposerControl1.AoffsetToFromManualJog = (float)ADeltaOffset;
			}
		}
	}
}
