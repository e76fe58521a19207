/*
 * Declares the state of a Windows Forms settings dialog for a machine with up to six axes, named
 * X, Y, Z, A, B and C. No methods appear here. The state is a replaceable delegate for locating a
 * drive, three registry key references that start as null, and plain float and int values for
 * build volume, travel, bed and dump-area geometry. Everything else is controls grouped by tab
 * page and group box, nearly always one field per axis or per numbered item instead of arrays. Any
 * code holding the form can use the public controls directly, while only the class's own code
 * reaches the private ones.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

using PelvaVo;

namespace Repetrel.view
{
    using Panel = System.Windows.Forms.Panel;
    public partial class FormPrinterSettings : Form
    {
        /// <summary>
        /// Shape of a parameterless callback that returns a Drive. Only the signature lives here;
        /// the body comes from whatever is assigned to LocateFirstJumpDrive.
        /// </summary>
        public delegate Drive FirstJumpDriveDelegate();
        /// <summary>
        /// A public field, not an event, so outside code can overwrite or clear it with plain
        /// assignment. It is null until assigned, and invoking a null delegate throws
        /// NullReferenceException, so callers need a null check. If several handlers are combined
        /// with +=, the invocation returns only the last handler's Drive.
        /// </summary>
        public FirstJumpDriveDelegate LocateFirstJumpDrive;
        /// <summary>
        /// All three keys start as null, so code reading them must handle a key that was never
        /// opened. RegistryKey implements IDisposable, and an opened key keeps its operating-system
        /// handle until Close or Dispose is called on it. Because these are public fields, code
        /// outside the form can also replace them.
        /// </summary>
        public RegistryKey repetierKey = null;
        public RegistryKey printerKey = null;
        public RegistryKey currentPrinterKey = null;

        /// <summary>
        /// Build-volume sizes held as public floats with no initializer, so each reads 0 until
        /// assigned. Nothing here rejects negative, NaN or infinite values.
        /// </summary>
        public float PrintAreaWidth;
        public float PrintAreaDepth;
        public float PrintAreaHeight;
        /// <summary>
        /// Travel limits stored as separate minimum and maximum floats. Nothing in this class keeps
        /// XMin at or below XMax or YMin at or below YMax, so code treating them as a range cannot
        /// assume that order.
        /// </summary>
        public float XMin;
        public float XMax;
        public float YMin;
        public float YMax;
        /// <summary>
        /// The bed is placed by its left and front edges only, two floats that default to 0.
        /// </summary>
        public float BedLeft;
        public float BedFront;

        /// <summary>
        /// The dump area is a rectangle given by an origin corner (left, front) and a size (width,
        /// depth). Four private text boxes with matching names sit alongside these floats. Each
        /// float and its text box are separate stores that agree only after code copies one into
        /// the other.
        /// </summary>
        public float DumpAreaLeft;
        public float DumpAreaFront;
        public float DumpAreaWidth;
        public float DumpAreaDepth;


        /// <summary>
        /// A plain int, not an enum, so no set of allowed values is enforced here, and a form that
        /// never set it reports 0.
        /// </summary>
        public int printerType;
        /// <summary>
        /// Geometry floats named for a rostock build and a CNC Z top. Like the fields above, they
        /// default to 0 and have no range checks.
        /// </summary>
        public float rostockHeight;
        public float rostockRadius;
        public float cncZTop;

        /// <summary>
        /// Most controls from here on are private and reachable only from the form's own code. The
        /// public ones are the controls that other classes may read or change directly.
        /// </summary>
        private System.Windows.Forms.TabPage tabPagePrinter;

        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonApply;
        /// <summary>
        /// An ErrorProvider shows an icon beside a control once error text is set for that control,
        /// and clears the icon when the text is set back to empty.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TabPage tabPageShape;
        private TextBox TextBoxDumpAreaLeft;
        private Label labelDumpAreaDepth;
        private Label labelDumpAreaWidth;
        private Label labelDumpAreaFront;
        private Label labelDumpAreaLeft;
        private TextBox TextBoxDumpAreaDepth;
        private TextBox TextBoxDumpAreaWidth;
        private TextBox TextBoxDumpAreaFront;
        private TabPage TPMachineI_O;
        private GroupBox groupBoxPostSliceFilter;
        private Label labelFilterInfo;
        private CheckBox CBRunFilterEverySlice;
        private TextBox TextBoxFilterPath;
        private Label label42;
        private Label labelAddPrintingTime;
        private GroupBox groupBox5;
        private GroupBox groupBox8;
        /// <summary>
        /// Public check boxes for actions around the start and end of a job. Outside code can read
        /// their Checked state without any accessor on the form.
        /// </summary>
        public CheckBox CBgoParkPositionAfterJob;
        public CheckBox CBdisableHeatedBetAfterJob;
        public CheckBox CBdisableExtruderAfterJob;
        public CheckBox CBdisableMotorsAfterJob;
        public CheckBox CBHomeAfterJobKill;
        public CheckBox CBHomeBeforeJobStart;
        private GroupBox groupBox7;
        private Label label3;
        /// <summary>
        /// NumericUpDown exposes Value as decimal, so copying it into a float or int field needs an
        /// explicit cast. Assigning a Value outside the control's Minimum to Maximum range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown NUDZPulsesPerMM;
        private NumericUpDown NUDYPulsesPerMM;
        private NumericUpDown NUDXPulsesPerMM;
        private Label label2;
        private Label label4;
        public CheckBox CBAUTOSETPPMMOnConnect;
        public CheckBox CBSimpleUserMode;
        public CheckBox CBInvertYHomeSense;
        public CheckBox CBInvertXHomeSense;
        public CheckBox CBInvertZHomeSense;
        private GroupBox groupBox9;
        private NumericUpDown NUDZRetractOnJobKill;
        private GroupBox groupBox10;
        private Label label7;
        private Label label6;
        private Label label5;
        private NumericUpDown NudTranslateY;
        /// <summary>
        /// Re-home speeds for all six axes, declared in the order X, Y, C, B, A, Z. Match a control
        /// to its axis by the letter in its name, not by its position in the list.
        /// </summary>
        private NumericUpDown NUD_RE_HomeSpeedX;
        private NumericUpDown NUD_RE_HomeSpeedY;
        private NumericUpDown NUD_RE_HomeSpeedC;
        private NumericUpDown NUD_RE_HomeSpeedB;
        private NumericUpDown NUD_RE_HomeSpeedA;
        private NumericUpDown NUD_RE_HomeSpeedZ;
        private Label label9;
        private Label label16;
        private Label label17;
        public CheckBox CBInvertCHomeSense;
        public CheckBox CBInvertBHomeSense;
        public CheckBox CBInvertAHomeSense;
        private Label label13;
        private Label label12;
        private Label label11;
        private NumericUpDown NUDCPulsesPerMM;
        private NumericUpDown NUDBPulsesPerMM;
        private NumericUpDown NUDAPulsesPerMM;
        /// <summary>
        /// One reverse-motor check box per axis, six in all, each public.
        /// </summary>
        public CheckBox CBReverseXMotor;
        public CheckBox CBReverseYMotor;
        public CheckBox CBReverseCMotor;
        public CheckBox CBReverseBMotor;
        public CheckBox CBReverseAMotor;
        public CheckBox CBReverseZMotor;
        private TabPage TPToolOffsets;
        /// <summary>
        /// The tool table has a separate diameter field and length field for every tool from 1 to
        /// 21, forty-two fields with no array behind them. Code handling tool n cannot index by n
        /// and must name that tool's two fields, and adding a tool means declaring two more.
        /// </summary>
        private NumericUpDown NUDTool1Diameter;
        private GroupBox groupBox13;
        private NumericUpDown NUDTool21Length;
        private NumericUpDown NUDTool21Diameter;
        private NumericUpDown NUDTool20Length;
        private NumericUpDown NUDTool20Diameter;
        private NumericUpDown NUDTool19Length;
        private NumericUpDown NUDTool19Diameter;
        private Label label46;
        private NumericUpDown NUDTool18Length;
        private NumericUpDown NUDTool18Diameter;
        private NumericUpDown NUDTool17Length;
        private NumericUpDown NUDTool17Diameter;
        private NumericUpDown NUDTool16Length;
        private NumericUpDown NUDTool16Diameter;
        private NumericUpDown NUDTool15Length;
        private NumericUpDown NUDTool15Diameter;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label23;
        private Label label20;
        private Label label24;
        private NumericUpDown NUDTool14Length;
        private NumericUpDown NUDTool14Diameter;
        private NumericUpDown NUDTool13Length;
        private NumericUpDown NUDTool13Diameter;
        private NumericUpDown NUDTool12Length;
        private NumericUpDown NUDTool12Diameter;
        private NumericUpDown NUDTool11Length;
        private NumericUpDown NUDTool11Diameter;
        private NumericUpDown NUDTool10Length;
        private NumericUpDown NUDTool10Diameter;
        private NumericUpDown NUDTool9Length;
        private NumericUpDown NUDTool9Diameter;
        private NumericUpDown NUDTool8Length;
        private NumericUpDown NUDTool8Diameter;
        private NumericUpDown NUDTool7Length;
        private NumericUpDown NUDTool7Diameter;
        private NumericUpDown NUDTool6Length;
        private NumericUpDown NUDTool6Diameter;
        private NumericUpDown NUDTool5Length;
        private NumericUpDown NUDTool5Diameter;
        private NumericUpDown NUDTool4Length;
        private NumericUpDown NUDTool4Diameter;
        private NumericUpDown NUDTool3Length;
        private NumericUpDown NUDTool3Diameter;
        private NumericUpDown NUDTool2Length;
        private NumericUpDown NUDTool2Diameter;
        private Label label22;
        private Label label21;
        private Label label18;
        private NumericUpDown NUDTool1Length;
        private TabPage TPG54Offsets;
        private GroupBox groupBox14;
        private Label label19;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label62;
        private Label label63;
        private Button buttonUpDateFromTextBox;
        private Button button3;
        private Button button2;
        /// <summary>
        /// The radius control is private, but the check box that decides whether the radius is
        /// subtracted is public. Outside code can read that choice without access to the radius
        /// value itself.
        /// </summary>
        private NumericUpDown NUDEdgeFinderRadius;
        private Label label41;
        public CheckBox CBSubtractEdgefinderRadius;
        private TabPage TPHardwareConfig;
        private GroupBox groupBox20;
        /// <summary>
        /// Park positions come first, then per-axis motion limits: acceleration, deceleration,
        /// no-ramp speed and G0 speed. Each is a set of six controls, one for each axis letter.
        /// </summary>
        private NumericUpDown NUDXParkPosition;
        private NumericUpDown NUDYParkPosition;
        private NumericUpDown NUDZParkPosition;
        private NumericUpDown NUDAParkPosition;
        private NumericUpDown NUDBParkPosition;
        private NumericUpDown NUDCParkPosition;
        private GroupBox groupBox18;
        private NumericUpDown NUDXAcceleration;
        private NumericUpDown NUDYAcceleration;
        private NumericUpDown NUDZAcceleration;
        private NumericUpDown NUDAAcceleration;
        private NumericUpDown NUDBAcceleration;
        private NumericUpDown NUDCAcceleration;
        private NumericUpDown NUDXNoRampSpeed;
        private NumericUpDown NUDYNoRampSpeed;
        private NumericUpDown NUDZNoRampSpeed;
        private NumericUpDown NUDANoRampSpeed;
        private NumericUpDown NUDBNoRampSpeed;
        private NumericUpDown NUDCNoRampSpeed;
        private GroupBox groupBox17;
        private NumericUpDown NUDXG0Speed;
        private NumericUpDown NUDYG0Speed;
        private NumericUpDown NUDZG0Speed;
        private NumericUpDown NUDAG0Speed;
        private NumericUpDown NUDBG0Speed;
        private NumericUpDown NUDCG0Speed;
        private Label label57;
        /// <summary>
        /// Thirty public signal-polarity check boxes: for each of the six axes, one each for driver
        /// fault, limit 1, limit 2, motor enable and motor step. The enable and step boxes are
        /// interleaved across axes, so the axis letter and signal in the name, not the declaration
        /// order, identify a box.
        /// </summary>
        public CheckBox CBCDriverFaultPolarity;
        public CheckBox CBBDriverFaultPolarity;
        public CheckBox CBADriverFaultPolarity;
        public CheckBox CBYDriverFaultPolarity;
        public CheckBox CBZDriverFaultPolarity;
        public CheckBox CBXDriverFaultPolarity;
        public CheckBox CBCLimit2Polarity;
        public CheckBox CBBLimit2Polarity;
        public CheckBox CBALimit2Polarity;
        public CheckBox CBYLimit2Polarity;
        public CheckBox CBZLimit2Polarity;
        public CheckBox CBXLimit2Polarity;
        public CheckBox CBCLimit1Polarity;
        public CheckBox CBBLimit1Polarity;
        public CheckBox CBALimit1Polarity;
        public CheckBox CBYLimit1Polarity;
        public CheckBox CBZLimit1Polarity;
        public CheckBox CBXLimit1Polarity;
        public CheckBox CBCMotorEnablePolarity;
        public CheckBox CBXMotorEnablePolarity;
        public CheckBox CBCMotorStepPolarity;
        public CheckBox CBBMotorEnablePolarity;
        public CheckBox CBXMotorStepPolarity;
        public CheckBox CBYMotorEnablePolarity;
        public CheckBox CBAMotorEnablePolarity;
        public CheckBox CBBMotorStepPolarity;
        public CheckBox CBZMotorEnablePolarity;
        private Label label56;
        public CheckBox CBYMotorStepPolarity;
        public CheckBox CBAMotorStepPolarity;
        public CheckBox CBZMotorStepPolarity;
        private Label label55;
        private Label label54;
        private Label label53;
        private Label label45;
        private Label label44;
        private Label label43;
        private NumericUpDown NUDXDeceleration;
        private NumericUpDown NUDYDeceleration;
        private NumericUpDown NUDZDeceleration;
        private NumericUpDown NUDADeceleration;
        private NumericUpDown NUDBDeceleration;
        private NumericUpDown NUDCDeceleration;
        private Label label59;
        private Label label58;
        private Label label60;
        private Label label61;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label79;
        private Label label76;
        private Label label87;
        private Label label86;
        private Label label85;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label81;
        private Label label80;
        private Label label78;
        /// <summary>
        /// Installed flags for the six axes, public like the polarity boxes.
        /// </summary>
        public CheckBox CBCAxisInstalled;
        public CheckBox CBXAxisInstalled;
        public CheckBox CBZAxisInstalled;
        public CheckBox CBYAxisInstalled;
        public CheckBox CBAAxisInstalled;
        public CheckBox CBBAxisInstalled;
        private Label label77;
        private GroupBox groupBox3;
        private Label label88;
        private Label label75;
        private Label label1;
        private Label label15;
        /// <summary>
        /// Home-sensor offsets for each axis. Only NUDZHomeSensorOffset is public, so it is the
        /// only one of the six that other classes can reach directly.
        /// </summary>
        private NumericUpDown NUDXHomeSensorOffset;
        private NumericUpDown NUDCHomeSensorOffset;
        private NumericUpDown NUDBHomeSensorOffset;
        private NumericUpDown NUDAHomeSensorOffset;
        private NumericUpDown NUDYHomeSensorOffset;
        public NumericUpDown NUDZHomeSensorOffset;
        private Label label89;
        private Label label91;
        /// <summary>
        /// Per-axis maximum velocity and home speed. These home speeds are separate fields from the
        /// re-home speeds declared earlier, so the two sets hold independent values.
        /// </summary>
        private NumericUpDown NUDMaxVelocityXAxis;
        private NumericUpDown NUDMaxVelocityYAxis;
        private NumericUpDown NUDMaxVelocityZAxis;
        private NumericUpDown NUDMaxVelocityAAxis;
        private NumericUpDown NUDMaxVelocityBAxis;
        private NumericUpDown NUDMaxVelocityCAxis;
        private Label label93;
        private Label label92;
        private NumericUpDown NUDHomeSpeedX;
        private NumericUpDown NUDHomeSpeedZ;
        private NumericUpDown NUDHomeSpeedY;
        private Label label94;
        private NumericUpDown NUDHomeSpeedC;
        private NumericUpDown NUDHomeSpeedA;
        private NumericUpDown NUDHomeSpeedB;
        private Label label95;
        private ToolTip toolTip1;
        private Label label96;
        /// <summary>
        /// One axis-type flag per axis. As check boxes they hold a two-way choice through Checked.
        /// </summary>
        public CheckBox CBCAxisType;
        public CheckBox CBXAxisType;
        public CheckBox CBZAxisType;
        public CheckBox CBYAxisType;
        public CheckBox CBAAxisType;
        public CheckBox CBBAxisType;
        private Label label97;
        private NumericUpDown NUDXHomeSensorHysterisis;
        private NumericUpDown NUDZHomeSensorHysterisis;
        private NumericUpDown NUDYHomeSensorHysterisis;
        private Label label90;
        private NumericUpDown NUDCHomeSensorHysterisis;
        private NumericUpDown NUDAHomeSensorHysterisis;
        private NumericUpDown NUDBHomeSensorHysterisis;
        private Label label98;
        private GroupBox GBSurferBuddySettings;
        private Label label99;
        /// <summary>
        /// Reverse home-direction flags for the six axes. They are separate from the reverse-motor
        /// boxes, so the homing direction and the motor direction are stored independently.
        /// </summary>
        public CheckBox CBReverseCMotorHomeDirection;
        public CheckBox CBReverseXMotorHomeDirection;
        public CheckBox CBReverseBMotorHomeDirection;
        public CheckBox CBReverseYMotorHomeDirection;
        private Label label100;
        public CheckBox CBReverseAMotorHomeDirection;
        public CheckBox CBReverseZMotorHomeDirection;
        private Button button8;
        private Button button7;
        private Button button6;
        private Button button5;
        private Button button4;
        private Button button1;
        private Button button9;
        /// <summary>
        /// Work-offset values for G54 through G59, one X, Y and Z control each: eighteen public
        /// fields declared out of order.
        /// </summary>
        public NumericUpDown NUDG57Zoffset;
        public NumericUpDown NUDG56Zoffset;
        public NumericUpDown NUDG55Zoffset;
        public NumericUpDown NUDG59Zoffset;
        public NumericUpDown NUDG54Zoffset;
        public NumericUpDown NUDG58Zoffset;
        public NumericUpDown NUDG59Yoffset;
        public NumericUpDown NUDG59Xoffset;
        public NumericUpDown NUDG58Yoffset;
        public NumericUpDown NUDG58Xoffset;
        public NumericUpDown NUDG57Yoffset;
        public NumericUpDown NUDG57Xoffset;
        public NumericUpDown NUDG56Yoffset;
        public NumericUpDown NUDG56Xoffset;
        public NumericUpDown NUDG55Yoffset;
        public NumericUpDown NUDG55Xoffset;
        public NumericUpDown NUDG54Yoffset;
        public NumericUpDown NUDG54Xoffset;
        private Button button15;
        private Button button14;
        private Button button13;
        private Button button12;
        private Button button11;
        private Button button10;
        private Button button17;
        private Button button16;
        public CheckBox CBFullScreenMode;
        private TextBox textBoxSurferbuddyRootDirectory;
        /// <summary>
        /// Home pop-off distances, one per axis, declared out of axis order like several groups
        /// above.
        /// </summary>
        private NumericUpDown NUDHomePopOffX;
        private NumericUpDown NUDHomePopOffZ;
        private NumericUpDown NUDHomePopOffY;
        private Label label70;
        private NumericUpDown NUDHomePopOffC;
        private NumericUpDown NUDHomePopOffA;
        private NumericUpDown NUDHomePopOffB;
        private Label label71;
        private Label label69;
        public CheckBox CBCleanBrushesOnJobStart;
        public CheckBox CBLeftHandXaxis;
        /// <summary>
        /// Maximum travel per axis, public so other code can read the travel limits straight from
        /// the controls.
        /// </summary>
        public NumericUpDown NUDZMaxTravelInMM;
        public NumericUpDown NUDXMaxTravelInMM;
        public NumericUpDown NUDYMaxTravelInMM;
        public NumericUpDown NUDCMaxTravelInMM;
        public NumericUpDown NUDAMaxTravelInMM;
        public NumericUpDown NUDBMaxTravelInMM;
        private Label label8;
        /// <summary>
        /// Hardware-info tab. Its text boxes for master UART, UID, MCU type, software version and
        /// reset source are public, so code outside the form can fill them in.
        /// </summary>
        private TabPage TPHardwareInfo;
        private Label label102;
        public TextBox textBoxMasterUart;
        public TextBox textBoxUID;
        public TextBox textBoxMCUType;
        public TextBox textBoxSoftwareVersion;
        private Label label101;
        private Label label74;
        private Label label73;
        private Label label72;
        public TextBox textBoxResetSource;
        public CheckBox CBZaxisUP;
        public CheckBox CBAutoLoadPictures;
        private GroupBox groupBox1;
        /// <summary>
        /// Four fixtures, each with a public STL path text box and X, Y and Z offset controls.
        /// Their auto-load check boxes, CBAutoLoadFixtureStl1 to 4, are declared further down.
        /// </summary>
        public TextBox textBoxFixtureStl4;
        public TextBox textBoxFixtureStl3;
        public TextBox textBoxFixtureStl2;
        public NumericUpDown NudFixture1Zoffset;
        public NumericUpDown NudFixture1Yoffset;
        public NumericUpDown NudFixture1Xoffset;
        public TextBox textBoxFixtureStl1;
        public NumericUpDown NudFixture4Xoffset;
        public NumericUpDown NudFixture3Xoffset;
        public NumericUpDown NudFixture2Xoffset;
        public NumericUpDown NudFixture4Zoffset;
        public NumericUpDown NudFixture3Zoffset;
        public NumericUpDown NudFixture2Zoffset;
        public NumericUpDown NudFixture4Yoffset;
        public NumericUpDown NudFixture3Yoffset;
        public NumericUpDown NudFixture2Yoffset;
        private Label label104;
        private Label label103;
        private Label label14;
        private GroupBox groupBox6;
        /// <summary>
        /// Declared through the Panel alias: background and GridColor are public panels, and the
        /// grid-spacing control beside them is public too.
        /// </summary>
        public Panel background;
        private Label label107;
        public Panel GridColor;
        public NumericUpDown NUDPrintBedGridSpace;
        private Label label105;
        private GroupBox groupBox4;
        /// <summary>
        /// Two groups of five filament rows, each row made of a colour panel, a material combo box
        /// and a track bar. In the second group the panels are numbered 6 to 10, while the combo
        /// boxes and track bars are numbered 21 to 25, so no single numeric suffix indexes all
        /// three kinds of control.
        /// </summary>
        public Panel filament6;
        public ComboBox comboBoxMaterial21;
        public ComboBox comboBoxMaterial22;
        public TrackBar trackBar25;
        public ComboBox comboBoxMaterial23;
        public Panel filament10;
        public ComboBox comboBoxMaterial25;
        public ComboBox comboBoxMaterial24;
        private Label label111;
        public Panel filament9;
        public Panel filament7;
        public TrackBar trackBar21;
        public TrackBar trackBar22;
        public Panel filament8;
        private Label label114;
        private Label label112;
        public TrackBar trackBar23;
        public TrackBar trackBar24;
        private Label label113;
        private Label label115;
        private GroupBox groupBox2;
        public Panel filament1;
        public ComboBox comboBoxMaterial1;
        public ComboBox comboBoxMaterial2;
        public ComboBox comboBoxMaterial3;
        public ComboBox comboBoxMaterial4;
        public Panel filament4;
        public TrackBar trackBar1;
        public TrackBar trackBar2;
        public TrackBar trackBar3;
        public TrackBar trackBar4;
        public Panel filament3;
        public Panel filament2;
        public ComboBox comboBoxMaterial5;
        public Panel filament5;
        public TrackBar trackBar5;
        private Label label109;
        private Label labelExtruder1;
        private Label labelExtruder2;
        private Label labelExtruder3;
        private Label label106;
        /// <summary>
        /// The selected-filament track bar and panel are public, separate from the ten numbered
        /// rows.
        /// </summary>
        public TrackBar trackBarSelectedFilament;
        private Label labelOpacity;
        private Label labelSelectedFilament;
        private Label label108;
        private Label label110;
        public Panel selectedFilament;
        private Label label116;
        /// <summary>
        /// Public, so code outside the form can set the software version text shown on this label.
        /// </summary>
        public Label LabelRepetrelSoftwareVersion;
        private GroupBox groupBox11;
        private Label label117;
        /// <summary>
        /// Tool-change X, Y and Z position controls, all public.
        /// </summary>
        public NumericUpDown NUDToolChangeX;
        public NumericUpDown NUDToolChangeY;
        public NumericUpDown NUDToolChangeZ;
        private Label label118;
        private Label label119;
        private Label label120;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private ComboBox comboBoxGcodeVisualMode;
        private Label label121;
        private Label label122;
        private RadioButton radioButton2;
        private TextBox textBox3;
        private RadioButton radioButton1;
        private TextBox textBox2;
        private TextBox textBox1;
        /// <summary>
        /// tabControl1 and two of its pages are public, so other classes can switch the visible
        /// page by setting SelectedTab.
        /// </summary>
        public TabControl tabControl1;
        public TabPage TPVisualizationSettings;
        public TabPage TPCNCSettings;
        public CheckBox CBEnableVoice;
        /// <summary>
        /// Output pin assignments: ten combo boxes here plus comboBoxUltimusVPinSelect below.
        /// Eleven public polarity check boxes, from CBUltimusPolarity to CBCoolantFloodPolarity,
        /// pair with them by name.
        /// </summary>
        private ComboBox comboBoxVacuumPinAssignment;
        private ComboBox comboBoxAirAssistPinAssignment;
        private ComboBox comboBoxTargetLaserPinAssignment;
        private ComboBox comboBoxChamberFanAssignment;
        private ComboBox comboBoxAlarmPinAssignment;
        private ComboBox comboBoxResponseLedPinAssignment;
        private ComboBox comboBoxWorkLightPinAssignment;
        private ComboBox comboBoxDangerHotLedPinAssignment;
        private ComboBox comboBoxM8CoolantPinAssignment;
        private ComboBox comboBoxM7CoolantPinAssignment;
        public TabControl tabControl2;
        private TabPage tabPage2;
        public TabPage TP_AdvancedSettings;
        /// <summary>
        /// Z-probe group: touch feed rate, maximum move while probing, touch axis, event source and
        /// probe type. G38 start, stop and spacing values for X and Y follow.
        /// </summary>
        private GroupBox groupBoxZProbeSettings;
        public NumericUpDown NUDTouchFeedRate;
        public NumericUpDown NUDMaxMoveWhenProbing;
        /// <summary>
        /// Unlike most labels in this class, label125 and label137 through label145 are public, so
        /// outside code can change their text.
        /// </summary>
        public Label label125;
        public Label label137;
        public ComboBox comboBoxTouchMotionAxis;
        public ComboBox comboBoxEventSource;
        public ComboBox comboBoxProbeType;
        public Label label138;
        public NumericUpDown NUDG38YSpace;
        public Label label145;
        public NumericUpDown NUDG38XSpace;
        public NumericUpDown NUDG38YStop;
        public Label label144;
        public NumericUpDown NUDG38XStop;
        public NumericUpDown NUDG38YStart;
        public Label label143;
        public Label label142;
        public Label label141;
        public NumericUpDown NUDG38XStart;
        public Label label140;
        public Label label139;
        private Button button19;
        private Button button18;
        /// <summary>
        /// Public toggle buttons declared next to the pin-assignment and polarity controls.
        /// </summary>
        public ToggleButton toggleButton9;
        public ToggleButton toggleButton8;
        public ToggleButton toggleButton7;
        public ToggleButton toggleButton6;
        public ToggleButton toggleButton5;
        public ToggleButton toggleButton4;
        public ToggleButton toggleButton3;
        public ToggleButton toggleButton2;
        public ToggleButton toggleButtonCoolantMist;
        public ToggleButton TBM7;
        private ComboBox comboBoxUltimusVPinSelect;
        public ToggleButton toggleButton1;
        private Label label134;
        private Label label133;
        private Label label132;
        private Label label131;
        private Label label130;
        private Label label129;
        private Label label128;
        private Label label127;
        private Label label126;
        private Label label124;
        private Label label123;
        public CheckBox CBUltimusPolarity;
        public CheckBox CBVacuumPolarity;
        public CheckBox CBAirAssistPolarity;
        public CheckBox CBTargetLaserPolarity;
        public CheckBox CBChamberFanPolarity;
        public CheckBox CBBuzzerPolarity;
        public CheckBox CBResponseLedPolarity;
        public CheckBox CBWorkLightPolarity;
        public CheckBox CBDangerLedPolarity;
        public CheckBox CBCoolantMistPolarity;
        public CheckBox CBCoolantFloodPolarity;
        private GroupBox groupBox12;
        private Label label147;
        private Label label136;
        private Label label146;
        /// <summary>
        /// Two public numeric controls with generic names inside groupBox12.
        /// </summary>
        public NumericUpDown numericUpDown1;
        public NumericUpDown numericUpDown2;
        private TabPage tabPage1;
        /// <summary>
        /// Public text box for a QC dump path, readable and writable from outside the form.
        /// </summary>
        public TextBox textBoxQcDumpPath;
        private Label label135;
        private Label label148;
        /// <summary>
        /// Auto-load flags for fixtures 1 to 4, kept apart from the STL path boxes they go with.
        /// </summary>
        public CheckBox CBAutoLoadFixtureStl4;
        public CheckBox CBAutoLoadFixtureStl3;
        public CheckBox CBAutoLoadFixtureStl2;
        public CheckBox CBAutoLoadFixtureStl1;
        public CheckBox CBShowDefaultPrintBed;
        private Button buttonSubmitKey;
        private Button buttonFlashFirmwareKey;
        /// <summary>
        /// The firmware key and seed-string text boxes are public, so outside code can read or fill
        /// them; the submit and flash buttons next to them are private.
        /// </summary>
        public TextBox textBoxFirmwareKey;
        private Label label149;
        private Label label10;
        public TextBox textBoxFirmwareSeedString;
        private Label label150;
        /// <summary>
        /// The last private button in the declarations.
        /// </summary>
        private Button button20;
    }
}
