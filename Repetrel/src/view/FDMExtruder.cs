/*
 * Builds one tile of controls in code and turns each control into a printer command. Switches and
 * boxes become M-codes tagged with the head's T address and are sent through whichever delegates
 * the print panel has set; a command is dropped while its delegate is null. The selected head type
 * decides which controls show. Settings flow both ways as comma-separated KEY=value text:
 * serializeTool makes it from the controls, and DeSerialize reads it back into them with range
 * clamping. Temperature reports arrive one head field at a time and are both logged and shown on
 * the large label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PelvaVo;
using Repetrel.model;

namespace Repetrel
{
    /// <summary>
    /// The control tile of one print head or hot bed on the print panel. It shows the head's
    /// address, type, temperatures and switches; keeps the head's temperature reports in
    /// LogDataHistory; reads and writes the head's settings text (SoapString); writes the head's
    /// part of a job's preamble; and sends the head's commands through the delegates the print
    /// panel hands it.
    /// </summary>
    public class FDMExtruder : UserControl
    {
        /// <summary>
        /// These are the signatures of the callbacks below. Each passes the head's address or the
        /// tile itself, so one handler can serve every tile.
        /// </summary>
        public delegate void intDelegate(int value);
        public delegate void intStringDelegate(int address, string text);
        public delegate void stringDelegate(string command);
        public delegate void intColorDelegate(int address, Color color);
        public delegate void extruderDelegate(FDMExtruder extruder);

        // Handed in by the print panel (PrintPanel.InitializeZalnotraCallbacks) and Main.
        public intStringDelegate FlashSoapString;
        /// <summary>
        /// Two ways of handing a command line on. The heater, fan, motor and laser switches use
        /// injectManualCommandFirst, while motor current, rotation and pick-and-place use
        /// injectManualCommand.
        /// </summary>
        public stringDelegate injectManualCommand;
        public stringDelegate injectManualCommandFirst;
        public intColorDelegate SetPlotColor;
        public extruderDelegate UpdateHeadOffset;
        public extruderDelegate UpdateXHeadOffset;
        public extruderDelegate UpdateYHeadOffset;
        public extruderDelegate UpdateZHeadOffset;
        public intDelegate ResetRealitiveMoveOffsetCounters;
        public intDelegate SetMasterHeadLocation;
        public intDelegate loadSettingsFromProject;

        /// <summary>
        /// Filled by serializeTool, and sent with the address by the "Flash settings" button.
        /// </summary>
        public string SoapString = "";
        public float CurrentZLayer;
        /// <summary>
        /// The setpoint last sent for the heater, or 0 while it is off. Each temperature report
        /// stores it beside the reading.
        /// </summary>
        public float DesriedTemperature;
        public float LastAdjustedDesiredTemperature;
        /// <summary>
        /// The probe zero, taken from lastDigitramReading when the U reading is clicked. It is kept
        /// in the settings text as DIG.
        /// </summary>
        public float digitramOffset;
        public float lastDigitramReading;
        /// <summary>On a hot bed: the chamber temperature and humidity of its last report.</summary>
        public float ChamberTemp;
        public float Humidity;

        /// <summary>The head's temperature reports, oldest first.</summary>
        public LinkedList<ExtruderLogData> LogDataHistory = new LinkedList<ExtruderLogData>();
        // The points of the traces the temperature view draws for this head.
        public LinkedList<PointF> ActualTemperatureList = new LinkedList<PointF>();
        public LinkedList<PointF> DesiredTemperatureList = new LinkedList<PointF>();
        public LinkedList<PointF> HeaterDutyCycleList = new LinkedList<PointF>();
        public LinkedList<PointF> FanDutyCycleList = new LinkedList<PointF>();

        public GroupBox groupMkFamily;
        /// <summary>
        /// Holds the tile's only group box.
        /// </summary>
        public GroupBox[] WorkingGroupBoxArray;
        public Label labelActualTemperature;
        public Label labelUUID;
        public Label labelProbeZValue;
        public Label labelProbeUValue;
        public TextBox textBoxSoapDisplay;
        public Button buttonMaterialColor;
        public ComboBox comboBoxModelNumber;
        public ComboBox comboBoxStepMode;
        public NumericUpDown NudExtruderAddress;
        public NumericUpDown NudDesiredFushionTemp;
        public NumericUpDown NudExtrudeSpeed;
        public NumericUpDown NUDFanDutyCycle;
        public NumericUpDown NUDMaxJogRate;
        public NumericUpDown NUDChamberMaxTemp;
        public NumericUpDown NUDCHamberMinTemp;
        public NumericUpDown NUDMaxHotBedDesiredTEmp;
        public NumericUpDown NUDMINHotBedDesiredTEmp;
        public NumericUpDown NudXOffset;
        public NumericUpDown NudYOffset;
        public NumericUpDown NudZOffset;
        public ToggleButton TBFusionChamberHeaterEnable;
        public ToggleButton TBHotBedHeaterEnable;
        public ToggleButton TBChamberHeaterEnable;
        public ToggleButton TBFanControl;
        public ToggleButton TBExtruderMotorEnable;
        public ToggleButton TBLaserControl;
        public ToggleButton TBPlotTemp;
        public ToggleButton TBPlotDesiredTemp;
        public ToggleButton TBPlotHeaterDuty;
        public ToggleButton TBPlotDFanDuty;

        /// <summary>
        /// The motor current box, written as CUR in the settings text and sent by SetHeadCurrent.
        /// </summary>
        private NumericUpDown nudMotorCurrent;
        private FlowLayoutPanel panelHead;
        private FlowLayoutPanel panelBed;
        /// <summary>
        /// Backing field for IS_A_LASER, whose setter also refreshes which controls show.
        /// </summary>
        private bool isALaser;

        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public FDMExtruder()
        {
            // The controls must exist before any property below touches them. Setting HEADTYPE
            // then selects the standard head and shows its panel.
            InitializeComponent();
            WorkingGroupBoxArray = new GroupBox[] { groupMkFamily };
            HEADTYPE = HeadType.Standard_Head;
        }

        public decimal ADDRESS
        {
            get { return NudExtruderAddress.Value; }
            // Changing the address here also retitles the tile, e.g. 2 gives "T2"; a change typed
            // into the box itself does not.
            set { NudExtruderAddress.Value = value; groupMkFamily.Text = "T" + value.ToString(Invariant); }
        }

        public HeadType HEADTYPE
        {
            // Casts the combo box selection back to HeadType. The constructor selects
            // Standard_Head, so a selection exists from the start.
            get { return (HeadType)comboBoxModelNumber.SelectedItem; }
            set { comboBoxModelNumber.SelectedItem = value; ShowControlsForType(); }
        }

        public bool HeaterEnabled { get; set; }
        public bool INSTALLED { get; set; }

        public bool IS_A_LASER
        {
            get { return isALaser; }
            set { isALaser = value; ShowControlsForType(); }
        }

        /// <summary>
        /// Scales a laser's power reading to watts for the label: a reading of 1000 shows as
        /// 13.00W.
        /// </summary>
        public float LASER_POWER_MULTIPLIER { get; set; } = 0.013f;

        /// <summary>The title of the tile.</summary>
        public override string Text
        {
            get { return groupMkFamily.Text; }
            set { groupMkFamily.Text = value; }
        }

        private bool IsHotBed { get { return HEADTYPE == HeadType.HeatBed; } }
        /// <summary>
        /// The leading space lets it follow a code word directly: address 3 gives " T3", so a line
        /// reads "M104 T3 S210".
        /// </summary>
        private string AddressWord { get { return " T" + ((int)ADDRESS).ToString(Invariant); } }

        /// <summary>
        /// Takes one head field of a printer temperature report, "T&lt;address&gt; v1 v2 v3 v4"
        /// (actual temperature, heater duty, setpoint, fan duty; on a hot bed the last two are
        /// chamber temperature and humidity; on a laser the first is the power reading). Adds it
        /// to LogDataHistory and shows it. A field with a value that is not a number is dropped.
        /// </summary>
        public void SetTemperatureOrPower(string report)
        {
            // Example: "T1 215.3 40 220 0" splits into five parts. The address part is not
            // checked, the values become 215.3, 40, 220 and 0, and the label shows 215.3. Fields
            // past the fourth value are ignored.
            string[] parts = report.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) return;
            float[] values = new float[Math.Min(parts.Length - 1, 4)];
            for (int i = 0; i < values.Length; i++)
            {
                // One unreadable value drops the whole report, so nothing half-read reaches
                // LogDataHistory.
                if (!float.TryParse(parts[i + 1], NumberStyles.Float, Invariant, out values[i])) return;
            }

            // The setpoint and layer of the moment are stored with the reading, so later changes
            // do not alter the history.
            ExtruderLogData data = new ExtruderLogData(DateTime.Now.Ticks, values, DesriedTemperature, CurrentZLayer);
            LogDataHistory.AddLast(data);

            if (IS_A_LASER)
                labelActualTemperature.Text = (data.Value1 * LASER_POWER_MULTIPLIER).ToString("0.00", Invariant) + "W";
            else
                labelActualTemperature.Text = data.Value1.ToString("0.0", Invariant);

            if (IsHotBed)
            {
                // A report too short to carry them leaves the last chamber temperature or humidity
                // in place.
                if (values.Length > 2) ChamberTemp = data.Value3;
                if (values.Length > 3) Humidity = data.Value4;
            }
        }

        /// <summary>
        /// Turns the head's heater (on a hot bed, the bed heater) on at the desired temperature,
        /// or off.
        /// </summary>
        public void SetFusionChamberTemp(bool on)
        {
            // Turning the heater off sends S0 and records 0 as the setpoint.
            float temperature = on ? (float)NudDesiredFushionTemp.Value : 0;
            DesriedTemperature = temperature;
            if (IsHotBed)
            {
                TBHotBedHeaterEnable.STATE = on;
                Send(injectManualCommandFirst, "M140" + AddressWord + " S" + temperature.ToString(Invariant));
            }
            else
            {
                TBFusionChamberHeaterEnable.STATE = on;
                Send(injectManualCommandFirst, "M104" + AddressWord + " S" + temperature.ToString(Invariant));
            }
        }

        /// <summary>Sends the head's motor current setting (hot beds have no motor).</summary>
        public void SetHeadCurrent()
        {
            // Nothing is sent for a hot bed.
            if (IsHotBed) return;
            Send(injectManualCommand, "M906" + AddressWord + " S" + nudMotorCurrent.Value.ToString(Invariant));
        }

        /// <summary>
        /// The head's settings as text: comma-separated KEY=value pairs (no ':' or '|', which
        /// the printer reply and the project file use as separators).
        /// </summary>
        public void serializeTool()
        {
            List<string> pairs = new List<string>();
            pairs.Add("TYPE=" + HEADTYPE.ToString());
            // The colour is written as the eight hex digits of its ARGB value, e.g. white is
            // FFFFFFFF. DeSerialize reads it back as the same colour.
            pairs.Add("CLR=" + buttonMaterialColor.BackColor.ToArgb().ToString("X8", Invariant));
            pairs.Add("TMP=" + NudDesiredFushionTemp.Value.ToString(Invariant));
            pairs.Add("SPD=" + NudExtrudeSpeed.Value.ToString(Invariant));
            pairs.Add("FAN=" + NUDFanDutyCycle.Value.ToString(Invariant));
            pairs.Add("JOG=" + NUDMaxJogRate.Value.ToString(Invariant));
            // The step mode is stored as its list position, so 1/16 is STP=4.
            pairs.Add("STP=" + comboBoxStepMode.SelectedIndex.ToString(Invariant));
            pairs.Add("CUR=" + nudMotorCurrent.Value.ToString(Invariant));
            pairs.Add("XO=" + NudXOffset.Value.ToString(Invariant));
            pairs.Add("YO=" + NudYOffset.Value.ToString(Invariant));
            pairs.Add("ZO=" + NudZOffset.Value.ToString(Invariant));
            pairs.Add("DIG=" + digitramOffset.ToString(Invariant));
            pairs.Add("BMX=" + NUDMaxHotBedDesiredTEmp.Value.ToString(Invariant));
            pairs.Add("BMN=" + NUDMINHotBedDesiredTEmp.Value.ToString(Invariant));
            pairs.Add("CMX=" + NUDChamberMaxTemp.Value.ToString(Invariant));
            pairs.Add("CMN=" + NUDCHamberMinTemp.Value.ToString(Invariant));
            // Invariant formatting writes decimal points as ".", so no value contains the ","
            // separator.
            SoapString = string.Join(",", pairs.ToArray());
        }

        /// <summary>
        /// Sets the head's controls from a settings text made by serializeTool. Keys it does not
        /// know and pairs it cannot read are skipped; numbers outside a box's range are brought
        /// to its nearest limit.
        /// </summary>
        public void DeSerialize(string settings)
        {
            if (settings == null) return;
            // Pairs may come in any order. A repeated key is applied again, so the last one wins.
            foreach (string pair in settings.Split(','))
            {
                int eq = pair.IndexOf('=');
                // Skips pairs that have no "=" or an empty key.
                if (eq <= 0) continue;
                string key = pair.Substring(0, eq).Trim().ToUpperInvariant();
                string value = pair.Substring(eq + 1).Trim();
                decimal number;
                // The value is parsed once for every key, and keys that need a number do nothing
                // when the parse fails.
                bool isNumber = decimal.TryParse(value, NumberStyles.Float, Invariant, out number);
                switch (key)
                {
                    case "TYPE":
                        HeadType type;
                        // Enum.TryParse also accepts numbers, so the IsDefined check rejects a
                        // value such as "99" that names no head type. The setter then shows the
                        // controls for the new type.
                        if (Enum.TryParse(value, out type) && Enum.IsDefined(typeof(HeadType), type)) HEADTYPE = type;
                        break;
                    case "CLR":
                        int argb;
                        // Hex text such as FFFFFFFF parses into a negative int, which gives the
                        // full ARGB value back.
                        if (int.TryParse(value, NumberStyles.HexNumber, Invariant, out argb)) buttonMaterialColor.BackColor = Color.FromArgb(argb);
                        break;
                    // Setting this box raises its ValueChanged handler, which resends the heater
                    // setpoint if a heater is switched on.
                    case "TMP": if (isNumber) SetBox(NudDesiredFushionTemp, number); break;
                    case "SPD": if (isNumber) SetBox(NudExtrudeSpeed, number); break;
                    case "FAN": if (isNumber) SetBox(NUDFanDutyCycle, number); break;
                    case "JOG": if (isNumber) SetBox(NUDMaxJogRate, number); break;
                    case "STP":
                        // Only positions of listed step modes are taken, 0 to 5 here.
                        if (isNumber && number >= 0 && number < comboBoxStepMode.Items.Count) comboBoxStepMode.SelectedIndex = (int)number;
                        break;
                    case "CUR": if (isNumber) SetBox(nudMotorCurrent, number); break;
                    case "XO": if (isNumber) SetBox(NudXOffset, number); break;
                    case "YO": if (isNumber) SetBox(NudYOffset, number); break;
                    case "ZO": if (isNumber) SetBox(NudZOffset, number); break;
                    // This one is not a box, so its value is taken without clamping.
                    case "DIG": if (isNumber) digitramOffset = (float)number; break;
                    case "BMX": if (isNumber) SetBox(NUDMaxHotBedDesiredTEmp, number); break;
                    case "BMN": if (isNumber) SetBox(NUDMINHotBedDesiredTEmp, number); break;
                    case "CMX": if (isNumber) SetBox(NUDChamberMaxTemp, number); break;
                    case "CMN": if (isNumber) SetBox(NUDCHamberMinTemp, number); break;
                }
            }
        }

        /// <summary>
        /// The head's lines of a job's preamble: its temperature (a laser has none) and fan duty.
        /// </summary>
        public void WriteInitialPrintHeadParameters(StreamWriter streamWriter)
        {
            // Lines end in a bare newline and carry a ";" note after the command.
            if (!IS_A_LASER)
                streamWriter.Write("M104" + AddressWord + " S" + NudDesiredFushionTemp.Value.ToString(Invariant) + " ;head temperature\n");
            streamWriter.Write("M106" + AddressWord + " S" + NUDFanDutyCycle.Value.ToString(Invariant) + " ;head fan\n");
        }

        /// <summary>
        /// The head's offset from the master head, so that it prints a clone of the master's
        /// path. Nothing is written for a head with no offset.
        /// </summary>
        public void writeHeadCloneCode(StreamWriter streamWriter)
        {
            // When all three offsets are zero the head sits at the master's place, so no line is
            // written.
            if (NudXOffset.Value == 0 && NudYOffset.Value == 0 && NudZOffset.Value == 0) return;
            // P takes the bare address, not the T word.
            streamWriter.Write("G10 L1 P" + ((int)ADDRESS).ToString(Invariant)
                + " X" + NudXOffset.Value.ToString(Invariant)
                + " Y" + NudYOffset.Value.ToString(Invariant)
                + " Z" + NudZOffset.Value.ToString(Invariant) + " ;head offset from master\n");
        }

        // Pick and place: nozzle 1 (left) uses the head's output 1 for its vacuum and the A axis
        // to turn, nozzle 0 (right) output 2 and the B axis.
        public void PickUpLeftPart() { Send(injectManualCommand, "M601" + AddressWord + " S1 ;left nozzle vacuum on"); }
        public void PickUpRightPart() { Send(injectManualCommand, "M602" + AddressWord + " S1 ;right nozzle vacuum on"); }
        public void PlaceLeftPart(bool chickenMode) { PlacePart("M601", chickenMode); }
        public void PlaceRightPart(bool chickenMode) { PlacePart("M602", chickenMode); }

        public void RotatePart(float degrees, int nozzle)
        {
            // Nozzle 1 turns the A axis; any other number turns B.
            string axis = nozzle == 1 ? "A" : "B";
            // Switches to relative moves so that degrees is a turn from the current angle. It then
            // switches back to absolute so later moves are not shifted.
            Send(injectManualCommand, "G91");
            Send(injectManualCommand, "G0 " + axis + degrees.ToString(Invariant));
            Send(injectManualCommand, "G90");
        }

        // Chicken mode waits a second over the spot before letting the part go.
        private void PlacePart(string output, bool chickenMode)
        {
            // G4 P1000 pauses 1000 ms before the vacuum is switched off.
            if (chickenMode) Send(injectManualCommand, "G4 P1000");
            Send(injectManualCommand, output + AddressWord + " S0 ;nozzle vacuum off");
        }

        private static void Send(stringDelegate queue, string command)
        {
            // A delegate the print panel has not set yet turns the command into a no-op.
            if (queue != null) queue(command);
        }

        private static void SetBox(NumericUpDown box, decimal value)
        {
            // Clamps to the box range rather than letting NumericUpDown reject the value, e.g.
            // TMP=500 becomes 450 on the temperature box.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        private void ShowControlsForType()
        {
            // There is nothing to decide until a type is selected.
            if (comboBoxModelNumber.SelectedItem == null) return;
            bool bed = IsHotBed;
            panelBed.Visible = bed;
            panelHead.Visible = !bed;
            // The heater switch shows only on a head that is neither a hot bed nor a laser. The
            // laser switch follows IS_A_LASER alone.
            TBFusionChamberHeaterEnable.Visible = !bed && !IS_A_LASER;
            TBLaserControl.Visible = IS_A_LASER;
        }

        private void buttonMaterialColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = buttonMaterialColor.BackColor;
                if (dialog.ShowDialog() != DialogResult.OK) return;
                buttonMaterialColor.BackColor = dialog.Color;
            }
            // The plot colour is updated only when a colour was chosen; cancelling returns before
            // this line.
            if (SetPlotColor != null) SetPlotColor((int)ADDRESS, buttonMaterialColor.BackColor);
        }

        private void NudDesiredFushionTemp_ValueChanged(object sender, EventArgs e)
        {
            // Both heater toggles label themselves with the setpoint, in either state.
            TBFusionChamberHeaterEnable.CheckedText = TBFusionChamberHeaterEnable.UncheckedText =
                TBHotBedHeaterEnable.CheckedText = TBHotBedHeaterEnable.UncheckedText = NudDesiredFushionTemp.Value.ToString(Invariant);
            // While a heater is on, a setpoint change is resent at once.
            if (TBFusionChamberHeaterEnable.STATE || TBHotBedHeaterEnable.STATE) SetFusionChamberTemp(true);
        }

        private void TBHeater_Click(object sender, EventArgs e)
        {
            // Serves both heater toggles; the clicked toggle's state decides between on and off.
            SetFusionChamberTemp(((ToggleButton)sender).STATE);
        }

        private void TBChamberHeaterEnable_Click(object sender, EventArgs e)
        {
            // The chamber uses its max box as the setpoint, and its command carries no T word.
            decimal temperature = TBChamberHeaterEnable.STATE ? NUDChamberMaxTemp.Value : 0;
            Send(injectManualCommandFirst, "M141 S" + temperature.ToString(Invariant));
        }

        private void TBFanControl_Click(object sender, EventArgs e)
        {
            decimal duty = TBFanControl.STATE ? NUDFanDutyCycle.Value : 0;
            // Off sends a duty of 0; on sends the fan box value, 0 to 255.
            Send(injectManualCommandFirst, "M106" + AddressWord + " S" + duty.ToString(Invariant));
        }

        private void TBExtruderMotorEnable_Click(object sender, EventArgs e)
        {
            decimal rate = TBExtruderMotorEnable.STATE ? NudExtrudeSpeed.Value : 0;
            // The rate box allows -1000 to 1000, so a negative rate can be sent.
            Send(injectManualCommandFirst, "M723" + AddressWord + " S" + rate.ToString(Invariant));
        }

        private void TBLaserControl_Click(object sender, EventArgs e)
        {
            // S1 turns the laser output on and S0 turns it off.
            Send(injectManualCommandFirst, "M620" + AddressWord + " S" + (TBLaserControl.STATE ? "1" : "0"));
        }

        // Clicking the probe reading takes the last reading as the probe's zero.
        private void labelProbeUValue_Click(object sender, EventArgs e)
        {
            // The label shows zero at once, and serializeTool saves the offset in the settings
            // text as DIG.
            digitramOffset = lastDigitramReading;
            labelProbeUValue.Text = "0";
        }

        /// <summary>
        /// Builds every control in code. The AddRange order sets the top-down order in the
        /// scrolling panel, and the bed panel starts hidden until ShowControlsForType shows it.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            groupMkFamily = new GroupBox { Dock = DockStyle.Fill, ForeColor = Color.Aqua, Text = "T0" };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            panelHead = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = Padding.Empty };
            panelBed = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = Padding.Empty, Visible = false };

            labelActualTemperature = new Label { Text = "---", AutoSize = false, Size = new Size(100, 24), Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold), ForeColor = Color.Lime };
            NudDesiredFushionTemp = Box(0, 450, 0, 0);
            NudDesiredFushionTemp.ValueChanged += NudDesiredFushionTemp_ValueChanged;
            TBFusionChamberHeaterEnable = Toggle("0");
            TBFusionChamberHeaterEnable.Click += TBHeater_Click;
            TBLaserControl = Toggle("LASER");
            TBLaserControl.Click += TBLaserControl_Click;
            buttonMaterialColor = new Button { Text = "Material", Size = new Size(100, 22), BackColor = Color.White, ForeColor = Color.Black };
            buttonMaterialColor.Click += buttonMaterialColor_Click;

            TBFanControl = Toggle("FAN");
            TBFanControl.Click += TBFanControl_Click;
            NUDFanDutyCycle = Box(0, 255, 0, 0);
            TBExtruderMotorEnable = Toggle("MOTOR");
            TBExtruderMotorEnable.Click += TBExtruderMotorEnable_Click;
            NudExtrudeSpeed = Box(-1000, 1000, 0, 1);
            NUDMaxJogRate = Box(0, 10000, 0, 0);
            nudMotorCurrent = Box(0, 3000, 0, 0);
            comboBoxStepMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(100, 21) };
            comboBoxStepMode.Items.AddRange(new object[] { "1", "1/2", "1/4", "1/8", "1/16", "1/32" });
            comboBoxStepMode.SelectedIndex = 4;
            NudXOffset = Box(-1000, 1000, 0, 3);
            NudYOffset = Box(-1000, 1000, 0, 3);
            NudZOffset = Box(-1000, 1000, 0, 3);
            panelHead.Controls.AddRange(new Control[] {
                TBFanControl, NUDFanDutyCycle, TBExtruderMotorEnable, NudExtrudeSpeed,
                Caption("Jog rate"), NUDMaxJogRate, Caption("Motor current"), nudMotorCurrent, comboBoxStepMode,
                Caption("X/Y/Z offset"), NudXOffset, NudYOffset, NudZOffset,
                Action("Offsets from jog", delegate { if (UpdateHeadOffset != null) UpdateHeadOffset(this); }),
                Action("X offset from jog", delegate { if (UpdateXHeadOffset != null) UpdateXHeadOffset(this); }),
                Action("Y offset from jog", delegate { if (UpdateYHeadOffset != null) UpdateYHeadOffset(this); }),
                Action("Z offset from Z", delegate { if (UpdateZHeadOffset != null) UpdateZHeadOffset(this); }),
                Action("Zero jog counters", delegate { if (ResetRealitiveMoveOffsetCounters != null) ResetRealitiveMoveOffsetCounters((int)ADDRESS); }),
                Action("Set master here", delegate { if (SetMasterHeadLocation != null) SetMasterHeadLocation((int)ADDRESS); }) });

            TBHotBedHeaterEnable = Toggle("0");
            TBHotBedHeaterEnable.Click += TBHeater_Click;
            TBChamberHeaterEnable = Toggle("CHAMBER");
            TBChamberHeaterEnable.Click += TBChamberHeaterEnable_Click;
            NUDMaxHotBedDesiredTEmp = Box(0, 200, 120, 0);
            NUDMINHotBedDesiredTEmp = Box(0, 200, 0, 0);
            NUDChamberMaxTemp = Box(0, 100, 70, 0);
            NUDCHamberMinTemp = Box(0, 100, 0, 0);
            panelBed.Controls.AddRange(new Control[] {
                TBHotBedHeaterEnable, Caption("Bed max/min"), NUDMaxHotBedDesiredTEmp, NUDMINHotBedDesiredTEmp,
                TBChamberHeaterEnable, Caption("Chamber max/min"), NUDChamberMaxTemp, NUDCHamberMinTemp });

            TBPlotTemp = Toggle("TEMP");
            TBPlotTemp.STATE = true;
            TBPlotDesiredTemp = Toggle("SET");
            TBPlotDesiredTemp.STATE = true;
            TBPlotHeaterDuty = Toggle("HEAT");
            TBPlotDFanDuty = Toggle("FAN");

            NudExtruderAddress = Box(0, 99, 0, 0);
            comboBoxModelNumber = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(100, 21) };
            foreach (HeadType type in Enum.GetValues(typeof(HeadType))) comboBoxModelNumber.Items.Add(type);
            comboBoxModelNumber.SelectedIndexChanged += delegate { ShowControlsForType(); };
            labelUUID = Caption("");
            labelProbeZValue = Caption("");
            labelProbeUValue = Caption("");
            labelProbeUValue.Click += labelProbeUValue_Click;
            textBoxSoapDisplay = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(100, 60) };

            panel.Controls.AddRange(new Control[] {
                labelActualTemperature, NudDesiredFushionTemp, TBFusionChamberHeaterEnable, TBLaserControl, buttonMaterialColor,
                panelHead, panelBed,
                Caption("Plot"), TBPlotTemp, TBPlotDesiredTemp, TBPlotHeaterDuty, TBPlotDFanDuty,
                Caption("Address / type"), NudExtruderAddress, comboBoxModelNumber,
                Action("Flash settings", delegate { serializeTool(); if (FlashSoapString != null) FlashSoapString((int)ADDRESS, SoapString); }),
                Action("Settings from project", delegate { if (loadSettingsFromProject != null) loadSettingsFromProject((int)ADDRESS); }),
                labelUUID, Caption("Probe Z / U"), labelProbeZValue, labelProbeUValue, textBoxSoapDisplay });
            groupMkFamily.Controls.Add(panel);
            Controls.Add(groupMkFamily);
            BackColor = Color.Black;
            ForeColor = Color.Aqua;
            Size = new Size(131, 342);
            ResumeLayout(false);
        }

        private static NumericUpDown Box(decimal min, decimal max, decimal value, int decimals)
        {
            // Minimum and Maximum are set before Value in the initializer, so a start value above
            // the default range of 0 to 100, such as the bed's 120, is accepted.
            return new NumericUpDown { Minimum = min, Maximum = max, Value = value, DecimalPlaces = decimals, Size = new Size(100, 20) };
        }

        private static ToggleButton Toggle(string text)
        {
            // Both states show the same text; the heater toggles later replace it with the
            // setpoint.
            ToggleButton toggle = new ToggleButton { Size = new Size(100, 24), CheckedText = text, UncheckedText = text, UncheckedColor = Color.DimGray };
            toggle.STATE = false;
            return toggle;
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true };
        }

        private static Button Action(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Size = new Size(100, 22), ForeColor = Color.Black, BackColor = Color.Silver };
            button.Click += click;
            return button;
        }
    }
}
