/*
 * Builds indexed tables of the settings form's controls and writes one named printer profile into
 * the registry. The constructor copies the controls into four arrays (numeric inputs, check boxes,
 * tri-state check boxes and combo boxes), restores the window position, opens the "printer"
 * registry subkey and loads the "Hydra" profile. save walks the same four arrays and stores each
 * control's value under that control's Name, in a subkey named after the printer. It also stores
 * text paths, head locations and colors packed as ARGB integers written as decimal strings. It
 * ends by copying the X, Y and Z travel limits into the main window's printer dimensions. The
 * arrays are the shared state, so a control put into any of them is saved with no other change.
 */
using System;
using System.IO.Ports;
using FastColoredTextBoxNS;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Timers;
using System.Drawing;
using Microsoft.Win32;
using Repetrel.view;
using System.Security.Permissions;



namespace Repetrel.view
{
    public partial class FormPrinterSettings : Form
    {
        public event PrinterChanged eventPrinterChanged;

        /// <summary>
        /// Default drawing colors. save does not write these three fields; it reads the BackColor
        /// of the GridColor, background and selectedFilament controls instead.
        /// </summary>
        public Color BedGridColor = Color.Silver;
        public Color BedBackColor = Color.Black;
        public Color SelectedColor = Color.Fuchsia;
        /// <summary>
        /// Ten default head colors. save reads exactly indices 0 to 9 and writes entry i as
        /// "filament(i+1)Color", so an array shorter than ten entries would make save throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Color[] HeadFilamentColors = new Color[] {
            Color.Cyan,
            Color.Lime,
            Color.Magenta,
            Color.Ivory,
            Color.Lavender,
            Color.Red,
            Color.Plum,
            Color.Yellow,
            Color.WhiteSmoke,
            Color.Aqua,
        };

        public bool CleanHeadsOnJobStart = false;
        public bool LeftHandXaxis = false;
        public bool ZaxisUP = false;

        public int offSetLineNumber = 0;
        public bool DrillFlag = false;
        public bool rapidFlag = true;

        public int currentOffsetNumber = 0;
        public float currentXOffset = 0;
        public float currentYOffset = 0;
        public float currentZOffset = 0;

        public int fixtureOffsetX = 0;
        public int fixtureOffsetY = 0;

        /// <summary>
        /// Fixed-size tables: 99 rows of 12 values for ToolParmaters, and 99 rows of 3 values for
        /// fixtureOffsets.
        /// </summary>
        public float[,] ToolParmaters = new float[99, 12];
        public float[,] fixtureOffsets = new float[99, 3];

        /// <summary>
        /// Capacities are larger than the slots the constructor fills, and save skips every null
        /// slot. The slot index is never stored, because the registry value name is the control's
        /// Name. Moving a control to another slot therefore leaves the saved data unchanged, and a
        /// control placed in two slots is written twice under the same name with the same value.
        /// </summary>
        public System.Windows.Forms.NumericUpDown[] SettingsNuds = new NumericUpDown[200];
        public System.Windows.Forms.CheckBox[] settingsCheckBoxes = new System.Windows.Forms.CheckBox[120];
        /// <summary>
        /// Only slots 1 to 30 are filled; slot 0 stays null and save skips it.
        /// </summary>
        public System.Windows.Forms.CheckBox[] TriStateBoxes = new System.Windows.Forms.CheckBox[50];
        public System.Windows.Forms.ComboBox[] ComboBoxes = new System.Windows.Forms.ComboBox[30];
        public bool suppressSelectionChanged = false;

        private int xhomeMode = 0;
        private int yhomeMode = 0;
        private int zhomemode = 0;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The arrays hold control references, so they are filled only after InitializeComponent. A
        /// reference copied before a field is assigned would keep the value the field held at that
        /// moment. Registry keys are opened before load so that the profile can be read from them.
        /// </summary>
        public FormPrinterSettings()
        {
            ps = this;
            InitializeComponent();

            // Slot layout. Slots 0 to 17 hold three offsets each for G54 through G59. Slots 18 to
            // 59 hold diameter/length pairs, with tool n at slots 16+2n and 17+2n (tool 1 at 18
            // and 19, tool 21 at 58 and 59). Slots 60 to 137 are mostly groups of six in X, Y, Z,
            // A, B, C order.
            SettingsNuds[0] = NUDG54Xoffset;
            SettingsNuds[1] = NUDG54Yoffset;
            SettingsNuds[2] = NUDG54Zoffset;
            SettingsNuds[3] = NUDG55Xoffset;
            SettingsNuds[4] = NUDG55Yoffset;
            SettingsNuds[5] = NUDG55Zoffset;
            SettingsNuds[6] = NUDG56Xoffset;
            SettingsNuds[7] = NUDG56Yoffset;
            SettingsNuds[8] = NUDG56Zoffset;
            SettingsNuds[9] = NUDG57Xoffset;
            SettingsNuds[10] = NUDG57Yoffset;
            SettingsNuds[11] = NUDG57Zoffset;
            SettingsNuds[12] = NUDG58Xoffset;
            SettingsNuds[13] = NUDG58Yoffset;
            SettingsNuds[14] = NUDG58Zoffset;
            SettingsNuds[15] = NUDG59Xoffset;
            SettingsNuds[16] = NUDG59Yoffset;
            SettingsNuds[17] = NUDG59Zoffset;
            SettingsNuds[18] = NUDTool1Diameter;
            SettingsNuds[19] = NUDTool1Length;
            SettingsNuds[20] = NUDTool2Diameter;
            SettingsNuds[21] = NUDTool2Length;
            SettingsNuds[22] = NUDTool3Diameter;
            SettingsNuds[23] = NUDTool3Length;
            SettingsNuds[24] = NUDTool4Diameter;
            SettingsNuds[25] = NUDTool4Length;
            SettingsNuds[26] = NUDTool5Diameter;
            SettingsNuds[27] = NUDTool5Length;
            SettingsNuds[28] = NUDTool6Diameter;
            SettingsNuds[29] = NUDTool6Length;
            SettingsNuds[30] = NUDTool7Diameter;
            SettingsNuds[31] = NUDTool7Length;
            SettingsNuds[32] = NUDTool8Diameter;
            SettingsNuds[33] = NUDTool8Length;
            SettingsNuds[34] = NUDTool9Diameter;
            SettingsNuds[35] = NUDTool9Length;
            SettingsNuds[36] = NUDTool10Diameter;
            SettingsNuds[37] = NUDTool10Length;
            SettingsNuds[38] = NUDTool11Diameter;
            SettingsNuds[39] = NUDTool11Length;
            SettingsNuds[40] = NUDTool12Diameter;
            SettingsNuds[41] = NUDTool12Length;
            SettingsNuds[42] = NUDTool13Diameter;
            SettingsNuds[43] = NUDTool13Length;
            SettingsNuds[44] = NUDTool14Diameter;
            SettingsNuds[45] = NUDTool14Length;
            SettingsNuds[46] = NUDTool15Diameter;
            SettingsNuds[47] = NUDTool15Length;
            SettingsNuds[48] = NUDTool16Diameter;
            SettingsNuds[49] = NUDTool16Length;
            SettingsNuds[50] = NUDTool17Diameter;
            SettingsNuds[51] = NUDTool17Length;
            SettingsNuds[52] = NUDTool18Diameter;
            SettingsNuds[53] = NUDTool18Length;
            SettingsNuds[54] = NUDTool19Diameter;
            SettingsNuds[55] = NUDTool19Length;
            SettingsNuds[56] = NUDTool20Diameter;
            SettingsNuds[57] = NUDTool20Length;
            SettingsNuds[58] = NUDTool21Diameter;
            SettingsNuds[59] = NUDTool21Length;
            SettingsNuds[60] = NUDXAcceleration;
            SettingsNuds[61] = NUDYAcceleration;
            SettingsNuds[62] = NUDZAcceleration;
            SettingsNuds[63] = NUDAAcceleration;
            SettingsNuds[64] = NUDBAcceleration;
            SettingsNuds[65] = NUDCAcceleration;
            SettingsNuds[66] = NUDXDeceleration;
            SettingsNuds[67] = NUDYDeceleration;
            SettingsNuds[68] = NUDZDeceleration;
            SettingsNuds[69] = NUDADeceleration;
            SettingsNuds[70] = NUDBDeceleration;
            SettingsNuds[71] = NUDCDeceleration;
            SettingsNuds[72] = NUDXG0Speed;
            SettingsNuds[73] = NUDYG0Speed;
            SettingsNuds[74] = NUDZG0Speed;
            SettingsNuds[75] = NUDAG0Speed;
            SettingsNuds[76] = NUDBG0Speed;
            SettingsNuds[77] = NUDCG0Speed;
            SettingsNuds[78] = NUDXParkPosition;
            SettingsNuds[79] = NUDYParkPosition;
            SettingsNuds[80] = NUDZParkPosition;
            SettingsNuds[81] = NUDAParkPosition;
            SettingsNuds[82] = NUDBParkPosition;
            SettingsNuds[83] = NUDCParkPosition;
            // Slots 84 and 85 are left empty. Slots 87 to 99 list axes in other orders (87 to 92
            // go C, B, A, Y, X, Z). Because save keys each value by control Name, this order has
            // no effect on what is stored.
            SettingsNuds[86] = NUDZRetractOnJobKill;
            SettingsNuds[87] = NUDCMaxTravelInMM;
            SettingsNuds[88] = NUDBMaxTravelInMM;
            SettingsNuds[89] = NUDAMaxTravelInMM;
            SettingsNuds[90] = NUDYMaxTravelInMM;
            SettingsNuds[91] = NUDXMaxTravelInMM;
            SettingsNuds[92] = NUDZMaxTravelInMM;
            SettingsNuds[93] = NUDCPulsesPerMM;
            SettingsNuds[94] = NUDBPulsesPerMM;
            SettingsNuds[95] = NUDBPulsesPerMM;
            SettingsNuds[96] = NUDAPulsesPerMM;
            SettingsNuds[97] = NUDZPulsesPerMM;
            SettingsNuds[98] = NUDYPulsesPerMM;
            SettingsNuds[99] = NUDXPulsesPerMM;
            SettingsNuds[100] = NUD_RE_HomeSpeedX;
            SettingsNuds[101] = NUD_RE_HomeSpeedY;
            SettingsNuds[102] = NUD_RE_HomeSpeedZ;
            SettingsNuds[103] = NUD_RE_HomeSpeedA;
            SettingsNuds[104] = NUD_RE_HomeSpeedB;
            SettingsNuds[105] = NUD_RE_HomeSpeedC;
            SettingsNuds[106] = NUDXHomeSensorOffset;
            SettingsNuds[107] = NUDYHomeSensorOffset;
            SettingsNuds[108] = NUDZHomeSensorOffset;
            SettingsNuds[109] = NUDAHomeSensorOffset;
            SettingsNuds[110] = NUDBHomeSensorOffset;
            SettingsNuds[111] = NUDCHomeSensorOffset;
            SettingsNuds[112] = NUDXNoRampSpeed;
            SettingsNuds[113] = NUDYNoRampSpeed;
            SettingsNuds[114] = NUDZNoRampSpeed;
            SettingsNuds[115] = NUDANoRampSpeed;
            SettingsNuds[116] = NUDBNoRampSpeed;
            SettingsNuds[117] = NUDCNoRampSpeed;
            SettingsNuds[118] = NUDXHomeSensorOffset;
            SettingsNuds[119] = NUDYHomeSensorOffset;
            SettingsNuds[120] = NUDMaxVelocityXAxis;
            SettingsNuds[121] = NUDMaxVelocityYAxis;
            SettingsNuds[122] = NUDMaxVelocityZAxis;
            SettingsNuds[123] = NUDMaxVelocityAAxis;
            SettingsNuds[124] = NUDMaxVelocityBAxis;
            SettingsNuds[125] = NUDMaxVelocityCAxis;
            SettingsNuds[126] = NUDHomeSpeedX;
            SettingsNuds[127] = NUDHomeSpeedY;
            SettingsNuds[128] = NUDHomeSpeedZ;
            SettingsNuds[129] = NUDHomeSpeedA;
            SettingsNuds[130] = NUDHomeSpeedB;
            SettingsNuds[131] = NUDHomeSpeedC;
            SettingsNuds[132] = NUDXHomeSensorHysterisis;
            SettingsNuds[133] = NUDYHomeSensorHysterisis;
            SettingsNuds[134] = NUDZHomeSensorHysterisis;
            SettingsNuds[135] = NUDAHomeSensorHysterisis;
            SettingsNuds[136] = NUDBHomeSensorHysterisis;
            SettingsNuds[137] = NUDCHomeSensorHysterisis;
            // Slots 138 to 149 are empty. Homing, bed grid, probing and fixture offset controls
            // continue from slot 150 up to slot 173.
            SettingsNuds[150] = NUDHomePopOffX;
            SettingsNuds[151] = NUDHomePopOffY;
            SettingsNuds[152] = NUDHomePopOffZ;
            SettingsNuds[153] = NUDHomePopOffA;
            SettingsNuds[154] = NUDHomePopOffB;
            SettingsNuds[155] = NUDHomePopOffC;
            SettingsNuds[156] = NUDPrintBedGridSpace;
            SettingsNuds[157] = NUDTouchFeedRate;
            SettingsNuds[158] = NUDG38XStart;
            SettingsNuds[159] = NUDG38XStop;
            SettingsNuds[160] = NUDG38XSpace;
            SettingsNuds[161] = NUDG38YStart;
            SettingsNuds[162] = NUDG38YStop;
            SettingsNuds[163] = NUDG38YSpace;
            SettingsNuds[164] = NUDMaxMoveWhenProbing;
            SettingsNuds[165] = NudFixture1Xoffset;
            SettingsNuds[166] = NudFixture1Yoffset;
            SettingsNuds[167] = NudFixture1Zoffset;
            SettingsNuds[168] = NudFixture2Xoffset;
            SettingsNuds[169] = NudFixture2Yoffset;
            SettingsNuds[170] = NudFixture2Zoffset;
            SettingsNuds[171] = NudFixture3Xoffset;
            SettingsNuds[172] = NudFixture3Yoffset;
            SettingsNuds[173] = NudFixture3Zoffset;


            // Boolean settings are stored as "1" or "0". Slot 12 and slots 38 to 50 are left null.
            settingsCheckBoxes[0] = CBAUTOSETPPMMOnConnect;
            settingsCheckBoxes[1] = CBdisableExtruderAfterJob;
            settingsCheckBoxes[2] = CBdisableHeatedBetAfterJob;
            settingsCheckBoxes[3] = CBdisableMotorsAfterJob;
            settingsCheckBoxes[4] = CBgoParkPositionAfterJob;
            settingsCheckBoxes[5] = CBHomeAfterJobKill;
            settingsCheckBoxes[6] = CBHomeBeforeJobStart;
            settingsCheckBoxes[7] = CBAutoLoadFixtureStl1;
            settingsCheckBoxes[8] = CBAutoLoadFixtureStl2;
            settingsCheckBoxes[9] = CBAutoLoadFixtureStl3;
            settingsCheckBoxes[10] = CBAutoLoadFixtureStl4;
            settingsCheckBoxes[11] = CBShowDefaultPrintBed;

            settingsCheckBoxes[13] = CBReverseBMotor;
            settingsCheckBoxes[14] = CBReverseCMotor;
            settingsCheckBoxes[15] = CBReverseAMotor;
            settingsCheckBoxes[16] = CBReverseXMotor;
            settingsCheckBoxes[17] = CBReverseYMotor;
            settingsCheckBoxes[18] = CBReverseZMotor;

            settingsCheckBoxes[19] = CBSimpleUserMode;
            settingsCheckBoxes[20] = CBRunFilterEverySlice;
            settingsCheckBoxes[21] = CBXMotorStepPolarity;
            settingsCheckBoxes[22] = CBYMotorStepPolarity;
            settingsCheckBoxes[23] = CBZMotorStepPolarity;
            settingsCheckBoxes[24] = CBAMotorStepPolarity;
            settingsCheckBoxes[25] = CBBMotorStepPolarity;
            settingsCheckBoxes[26] = CBCMotorStepPolarity;
            settingsCheckBoxes[27] = CBCoolantFloodPolarity;
            settingsCheckBoxes[28] = CBCoolantMistPolarity;
            settingsCheckBoxes[29] = CBDangerLedPolarity;
            settingsCheckBoxes[30] = CBAirAssistPolarity;
            settingsCheckBoxes[31] = CBChamberFanPolarity;
            settingsCheckBoxes[32] = CBResponseLedPolarity;
            settingsCheckBoxes[33] = CBTargetLaserPolarity;
            settingsCheckBoxes[34] = CBUltimusPolarity;
            settingsCheckBoxes[35] = CBVacuumPolarity;
            settingsCheckBoxes[36] = CBWorkLightPolarity;
            settingsCheckBoxes[37] = CBBuzzerPolarity;

            settingsCheckBoxes[51] = CBXAxisInstalled;
            settingsCheckBoxes[52] = CBYAxisInstalled;
            settingsCheckBoxes[53] = CBZAxisInstalled;
            settingsCheckBoxes[54] = CBAAxisInstalled;
            settingsCheckBoxes[55] = CBBAxisInstalled;
            settingsCheckBoxes[56] = CBCAxisInstalled;
            settingsCheckBoxes[57] = CBReverseXMotorHomeDirection;
            settingsCheckBoxes[58] = CBReverseYMotorHomeDirection;
            settingsCheckBoxes[59] = CBReverseZMotorHomeDirection;
            settingsCheckBoxes[60] = CBReverseAMotorHomeDirection;
            settingsCheckBoxes[61] = CBReverseBMotorHomeDirection;
            settingsCheckBoxes[62] = CBReverseCMotorHomeDirection;
            settingsCheckBoxes[63] = CBFullScreenMode;
            settingsCheckBoxes[64] = CBLeftHandXaxis;
            settingsCheckBoxes[65] = CBCleanBrushesOnJobStart;
            settingsCheckBoxes[66] = CBZaxisUP;
            settingsCheckBoxes[67] = CBEnableVoice;

            // These check boxes are saved from their Text ("Low", "High" or "None"), not from
            // their Checked state.
            TriStateBoxes[1] = CBInvertBHomeSense;
            TriStateBoxes[2] = CBInvertCHomeSense;
            TriStateBoxes[3] = CBInvertAHomeSense;
            TriStateBoxes[4] = CBInvertXHomeSense;
            TriStateBoxes[5] = CBInvertYHomeSense;
            TriStateBoxes[6] = CBInvertZHomeSense;
            TriStateBoxes[7] = CBXLimit1Polarity;
            TriStateBoxes[8] = CBYLimit1Polarity;
            TriStateBoxes[9] = CBZLimit1Polarity;
            TriStateBoxes[10] = CBALimit1Polarity;
            TriStateBoxes[11] = CBBLimit1Polarity;
            TriStateBoxes[12] = CBCLimit1Polarity;
            TriStateBoxes[13] = CBXLimit2Polarity;
            TriStateBoxes[14] = CBYLimit2Polarity;
            TriStateBoxes[15] = CBZLimit2Polarity;
            TriStateBoxes[16] = CBALimit2Polarity;
            TriStateBoxes[17] = CBBLimit2Polarity;
            TriStateBoxes[18] = CBCLimit2Polarity;
            TriStateBoxes[19] = CBXDriverFaultPolarity;
            TriStateBoxes[20] = CBYDriverFaultPolarity;
            TriStateBoxes[21] = CBZDriverFaultPolarity;
            TriStateBoxes[22] = CBADriverFaultPolarity;
            TriStateBoxes[23] = CBBDriverFaultPolarity;
            TriStateBoxes[24] = CBCDriverFaultPolarity;
            TriStateBoxes[25] = CBXMotorEnablePolarity;
            TriStateBoxes[26] = CBYMotorEnablePolarity;
            TriStateBoxes[27] = CBZMotorEnablePolarity;
            TriStateBoxes[28] = CBAMotorEnablePolarity;
            TriStateBoxes[29] = CBBMotorEnablePolarity;
            TriStateBoxes[30] = CBCMotorEnablePolarity;

            // The trailing comments give the logical material number. Materials 6 to 10 map to the
            // controls numbered 21 to 25.
            ComboBoxes[0] = comboBoxMaterial1; //material1
            ComboBoxes[1] = comboBoxMaterial2; //material2
            ComboBoxes[2] = comboBoxMaterial3; //material3
            ComboBoxes[3] = comboBoxMaterial4; //material4
            ComboBoxes[4] = comboBoxMaterial5; //material5
            ComboBoxes[5] = comboBoxMaterial21; //material6
            ComboBoxes[6] = comboBoxMaterial22; //material7
            ComboBoxes[7] = comboBoxMaterial23; //material8
            ComboBoxes[8] = comboBoxMaterial24; //material9
            ComboBoxes[9] = comboBoxMaterial25; //material10

            // Slots 10 to 19 hold the ten output pin assignment selectors, io1 to io10 in the
            // trailing comments.
            ComboBoxes[10] = comboBoxM7CoolantPinAssignment; //io1
            ComboBoxes[11] = comboBoxM8CoolantPinAssignment; //io2
            ComboBoxes[12] = comboBoxDangerHotLedPinAssignment; //io3
            ComboBoxes[13] = comboBoxWorkLightPinAssignment; //io4
            ComboBoxes[14] = comboBoxResponseLedPinAssignment; //io5
            ComboBoxes[15] = comboBoxAlarmPinAssignment; //io6
            ComboBoxes[16] = comboBoxChamberFanAssignment; //io7
            ComboBoxes[17] = comboBoxTargetLaserPinAssignment; //io8
            ComboBoxes[18] = comboBoxAirAssistPinAssignment; //io9
            ComboBoxes[19] = comboBoxVacuumPinAssignment; //io10

            // Slots 20 to 24 hold the remaining option lists, and slots 25 to 29 stay null.
            ComboBoxes[20] = comboBoxProbeType;
            ComboBoxes[21] = comboBoxTouchMotionAxis;
            ComboBoxes[22] = comboBoxEventSource;
            ComboBoxes[23] = comboBoxGcodeVisualMode;
            ComboBoxes[24] = comboBoxUltimusVPinSelect;


            Utils.RegMemory.RestoreWindowPos("printerSettingsWindow", this);

            // CreateSubKey opens "printer" if it already exists and creates it otherwise, so the
            // constructor works both on first run and later.
            repetierKey = Utils.Custom.BaseKey;

            printerKey = repetierKey.CreateSubKey("printer");

            // The "Hydra" profile is loaded first, and UpdateDimensions is called after it.
            load("Hydra");
            UpdateDimensions();

            // translate is subscribed for later language changes and also run once now. Its body
            // is empty, so both calls currently do nothing.
            Repetrel.Main.main.languageChanged += new Repetrel.languageChangedEvent(translate);
            translate();

        }

        public void translate()
        {
            // Note:  no need to do control names in designer see properties for translation.
        }





        /// <summary>
        /// Reverses ConvertColortoInt32. The string is parsed as a decimal UInt32, then bytes are
        /// taken from bits 24, 16, 8 and 0 as alpha, red, green and blue. Example: "4290822336"
        /// (0xFFC0C0C0) gives A=255, R=G=B=192, which is Silver. Convert.ToUInt32 throws
        /// FormatException on non-numeric text and OverflowException above 4294967295. A null
        /// string parses as 0, which gives fully transparent black.
        /// </summary>
        public Color ConvertTOColorFrom32Bit(string ColorString)
        {
            uint ColorInt = Convert.ToUInt32(ColorString);
            Color ColorToConvert = Color.Fuchsia;
            int a;
            // Values above int.MaxValue become negative after the cast, and the right shift then
            // fills with sign bits. The & 0xFF mask removes those extra bits, so every channel
            // still comes out in the range 0 to 255.
            a = ((int)ColorInt >> 24) & 0xFF;
            int r;
            r = ((int)ColorInt >> 16) & 0xFF;
            int g;
            g = ((int)ColorInt >> 8) & 0xFF;
            int b;
            b = ((int)ColorInt >> 0) & 0xFF;
            ColorToConvert = Color.FromArgb(a, r, g, b);
            return ColorToConvert;
        }

        /// <summary>
        /// Packs the color as A&lt;&lt;24 | R&lt;&lt;16 | G&lt;&lt;8 | B. Each channel is at most
        /// 255 and has its own 8-bit field, so the additions never carry into each other. Example:
        /// Silver (255, 192, 192, 192) gives 4278190080 + 12632256 = 4290822336. Callers store the
        /// result as a decimal string.
        /// </summary>
        public UInt32 ConvertColortoInt32(Color ColortoConvert)
        {
            UInt32 c;
            c = 0;
            c = c + (UInt32)ColortoConvert.B;
            c = c + ((UInt32)ColortoConvert.G << 8);
            c = c + ((UInt32)ColortoConvert.R << 16);
            c = c + ((UInt32)ColortoConvert.A << 24);
            return c;
        }


        /// <summary>
        /// Writes every setting into the registry subkey named printername, under the "printer" key
        /// opened by the constructor. It also sets currentPrinterKey to that subkey and updates the
        /// main window's printer dimensions.
        /// </summary>
        public void save(string printername)
        {
            // An empty name writes nothing and leaves currentPrinterKey and the main window
            // dimensions unchanged. A null name throws NullReferenceException here.
            if (printername.Length == 0)
                return;
            // CreateSubKey opens an existing profile rather than clearing it. Any value that save
            // skips, such as a combo box with no selection, keeps its earlier stored value.
            Microsoft.Win32.RegistryKey key = printerKey.CreateSubKey(printername);
            currentPrinterKey = key;

            key.SetValue("TextBoxDumpAreaLeft", TextBoxDumpAreaLeft.Text);
            key.SetValue("TextBoxDumpAreaFront", TextBoxDumpAreaFront.Text);
            key.SetValue("TextBoxDumpAreaWidth", TextBoxDumpAreaWidth.Text);
            key.SetValue("TextBoxDumpAreaDepth", TextBoxDumpAreaDepth.Text);
            key.SetValue("TextBoxFilterPath", TextBoxFilterPath.Text);
            key.SetValue("textBoxSurferbuddyRootDirectory", textBoxSurferbuddyRootDirectory.Text);
            key.SetValue("textBoxQcDumpPath", textBoxQcDumpPath.Text);

            key.SetValue("textBoxFixtureStl1", textBoxFixtureStl1.Text);
            key.SetValue("textBoxFixtureStl2", textBoxFixtureStl2.Text);
            key.SetValue("textBoxFixtureStl3", textBoxFixtureStl3.Text);
            key.SetValue("textBoxFixtureStl4", textBoxFixtureStl4.Text);


            // Head positions come from the main window's print panel, not from this form, and are
            // stored with ToString.
            key.SetValue("XHeadMasterLocation", ((Repetrel.Main)Repetrel.Main.main).printPanel.XHeadMasterLocation.ToString());
            key.SetValue("YHeadMasterLocation", ((Repetrel.Main)Repetrel.Main.main).printPanel.YHeadMasterLocation.ToString());
            key.SetValue("ZHeadMasterLocation", ((Repetrel.Main)Repetrel.Main.main).printPanel.ZHeadMasterLocation.ToString());
            // Colors go through ConvertColortoInt32 and are stored as decimal strings, which is
            // the form ConvertTOColorFrom32Bit parses.
            key.SetValue("BedGridColor", ConvertColortoInt32(GridColor.BackColor).ToString());
            key.SetValue("BedBackColor", ConvertColortoInt32(background.BackColor).ToString());
            key.SetValue("SelectedColor", ConvertColortoInt32(selectedFilament.BackColor).ToString());
            key.SetValue("filament1Color", ConvertColortoInt32(HeadFilamentColors[0]).ToString());
            key.SetValue("filament2Color", ConvertColortoInt32(HeadFilamentColors[1]).ToString());
            key.SetValue("filament3Color", ConvertColortoInt32(HeadFilamentColors[2]).ToString());
            key.SetValue("filament4Color", ConvertColortoInt32(HeadFilamentColors[3]).ToString());
            key.SetValue("filament5Color", ConvertColortoInt32(HeadFilamentColors[4]).ToString());
            key.SetValue("filament6Color", ConvertColortoInt32(HeadFilamentColors[5]).ToString());
            key.SetValue("filament7Color", ConvertColortoInt32(HeadFilamentColors[6]).ToString());
            key.SetValue("filament8Color", ConvertColortoInt32(HeadFilamentColors[7]).ToString());
            key.SetValue("filament9Color", ConvertColortoInt32(HeadFilamentColors[8]).ToString());
            key.SetValue("filament10Color", ConvertColortoInt32(HeadFilamentColors[9]).ToString());

            // Each numeric control's decimal Value is stored as text under the control's Name.
            foreach (NumericUpDown n in SettingsNuds)
            {
                if (n == null)
                    continue;
                key.SetValue(n.Name, n.Value.ToString());
            }

            int val = 0;

            foreach (CheckBox c in settingsCheckBoxes)
            {
                if (c == null)
                    continue;
                // val is reset for every box, so an unchecked box stores "0" and does not inherit
                // the previous box's value.
                val = 0;
                if (c.Checked) val = 1;
                key.SetValue(c.Name, val.ToString());
            }

            foreach (CheckBox t in TriStateBoxes)
            {
                if (t == null)
                    continue;
                // Mapping: "Low" gives 0, "High" gives 1 and "None" gives 2. Any other Text falls
                // through to the reset value 0, the same as "Low".
                val = 0;
                if (t.Text == "Low") val = 0;
                if (t.Text == "High") val = 1;
                if (t.Text == "None") val = 2;
                key.SetValue(t.Name, val.ToString());
            }

            foreach (ComboBox cb in ComboBoxes)
            {
                if (cb == null)
                    continue;
                // A combo box with nothing selected is skipped rather than written as empty. The
                // subkey then keeps whatever was stored for it before.
                if (cb.SelectedItem == null)
                    continue;
                // The stored value is the selected item's display text, not its index.
                key.SetValue(cb.Name, cb.SelectedItem.ToString());
            }

            // Copies the travel limits to the main window: X travel becomes width, Y travel
            // becomes depth and Z travel becomes height, each converted from decimal to float.
            Main.main.printerWidth = (float)NUDXMaxTravelInMM.Value;
            Main.main.printerDepth = (float)NUDYMaxTravelInMM.Value;
            Main.main.printerHeight = (float)NUDZMaxTravelInMM.Value;

        }
    }
}
