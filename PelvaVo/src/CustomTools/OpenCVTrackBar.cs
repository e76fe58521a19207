/*
 * A WinForms user control that pairs a filter picker (a combo box plus three numeric parameter
 * boxes) with a custom-painted slider carrying one or two value markers. Choosing a filter, either
 * through Default_FilterType or SetupFilterApperance, sets the combo index and then
 * EnableFunctions decides which parameter boxes and value labels are shown. Value1 and Value2 are
 * the source of truth: Range2Pos turns them into the pixel positions PosL and PosR, and Pos2Range
 * turns dragged positions back into values. OnPaint draws the ticks, markers and labels, and it
 * also sets the pixel span XPosMin..XPosMax that both conversions rely on, so position math done
 * before the first paint uses zero for that span. Mouse drags raise RangeChanging while moving and
 * RangeChanged on release; the '+' and '-' keys, the kernel box and the combo box raise
 * RangeChanged directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomTools
{
    #region CLASS __OpenCVTrackBar

    /// <summary>
    /// The upper area holds the combo box and numeric boxes. OnPaint draws the slider below them,
    /// on a baseline whose height depends on the combo box height and the value font.
    /// </summary>
    public class OpenCVTrackBar : UserControl
    {
        /// <summary>
        /// Kept in step with filterSelected only through the Default_FilterType setter; writing
        /// this field directly changes nothing on screen.
        /// </summary>
        public FilterType FilterSelected;
        /// <summary>
        /// Holds the enum member name when set through Default_FilterType, but the combo's display
        /// text when EnableFunctions runs, for example "Pass_Through" versus "Pass through".
        /// </summary>
        public string filterSelected = "None";
        /// <summary>
        /// Only the Label value changes painting: OnPaint then draws LabelText centered at the top
        /// of the control.
        /// </summary>
        public CheckStyle CheckBoxFunction = CheckStyle.Label;
        public string LabelText = "Function";
        public enum CheckStyle
        {
            Label, CheckBox, checkButton
        }
        /// <summary>
        /// Member order matches the combo box item order index for index, and SetupFilterApperance
        /// relies on this by using the member names as case labels and their positions as the
        /// SelectedIndex.
        /// </summary>
        public enum FilterType {
            OFF,                        // [ 0 ]
            Pass_Through,               // [ 1 ]
            Smooth_inc_dec,             // [ 2 ]
            Gama_Correct,               // [ 3 ]
            adaptive_Threshold,         // [ 4 ]
            Threshold_Binary,           // [ 5 ]
            subtract,                   // [ 6 ]
            Canny,                      // [ 7 ]
            Erode,                      // [ 8 ]
            DilateImage,                // [ 9 ]
            SmoothGaussian,             // [ 10 ]
            SmoothBilatral,             // [ 11 ]
            SmoothMedian,               // [ 12 ]
            SmoothBlurr,                // [ 13 ]
            equalizehisto,              // [ 14 ]
            Sobel};                     // [ 15 ]

        public enum ActiveMarkType
        {
            none, left, right
        }

        /// <summary>
        /// Static, so every instance shares this colour and width; each control picks up a change
        /// when it next rebuilds its TickPen.
        /// </summary>
        public static Color TickColor = Color.Silver;
        public static int tickmarkWidth = 2;
        public string ValuePrefix1 = "Pre1=";
        public string ValuePrefix2 = "Pre2=";
        public Font ValueFont = new Font("Times New Roman", 10, FontStyle.Regular);
        public Color ValueColor = Color.White;
        public bool DisplayValue1 = true;
        public bool DisplayValue2 = true;
        public SolidBrush ValueFontBrush = new SolidBrush(Color.White);
        /// <summary>
        /// One StringFormat is shared by every DrawString call in OnPaint, so its alignment is set
        /// again before each use.
        /// </summary>
        StringFormat Valuestrformat = new StringFormat();
        private SizeF stringSize = new SizeF();
        public SolidBrush ForeBrush = new SolidBrush(DefaultForeColor);


        public enum RangeBarOrientation
        {
            horizontal, vertical
        }
        /// <summary>
        /// Pixel bounds of marker travel, computed in OnPaint as MarkWidth + 1 and Width -
        /// MarkWidth - 1; they stay zero until the first paint.
        /// </summary>
        private int XPosMin;
        private int XPosMax;
        public bool EnableValue2 = true;
        public Color colorInner = Color.LightGreen;
        public Color colorRange = Color.Lime;
        public Color colorShadowLight = Color.Lime;
        public Color colorShadowDark = Color.FromKnownColor(KnownColor.ControlDarkDark);
        public Pen TickPen = new Pen(TickColor, tickmarkWidth);
        private int sizeShadow = 1;
        public enum TopBottomOrientation
        {
            top,
            bottom,
            both
        }

        public delegate void RangeChangedEventHandler(object sender, EventArgs e);
        public delegate void RangeChangingEventHandler(object sender, EventArgs e);

        public event RangeChangedEventHandler RangeChanged;
        public event RangeChangedEventHandler RangeChanging;

        /// <summary>
        /// Chooses which value the '+' and '-' keys change; it is set by mouse clicks and drags and
        /// cleared when focus leaves the control.
        /// </summary>
        private ActiveMarkType ActiveMark = ActiveMarkType.none;
        private RangeBarOrientation orientationBar = RangeBarOrientation.horizontal;
        private TopBottomOrientation orientationScale = TopBottomOrientation.bottom;
        /// <summary>
        /// Value1 pairs with Minimum1/Maximum1 (left, upper marker) and Value2 with
        /// Minimum2/Maximum2 (right, lower marker); they are doubles, but the public int properties
        /// truncate them.
        /// </summary>
        public double Minimum1 = 0;
        public double Maximum1 = 255;
        public double Minimum2 = 0;
        public double Maximum2 = 255;
        public double Value1 = 100;
        public double Value2 = 100;
        private int BarHeight = 8;
        private int MarkWidth = 8;
        private int MarkHeight = 20;
        public int TickMarkLength = 6;
        /// <summary>
        /// Number of intervals between ticks: OnPaint draws numAxisDivision + 1 ticks, and none
        /// when the value is 1 or less.
        /// </summary>
        private int numAxisDivision = 10;
        /// <summary>
        /// Pixel x of each marker's tip, recomputed from the values by Range2Pos.
        /// </summary>
        private int PosL = 0;
        private int PosR = 0;
        /// <summary>
        /// The five vertices of each pentagon marker, filled in by OnPaint. The mouse handlers also
        /// use them for hit testing, so the clickable areas follow the last paint.
        /// </summary>
        private Point[] MarkPnt1 = new Point[5];
        private Point[] MarkPnt2 = new Point[5];
        /// <summary>
        /// Drag flags, set by OnMouseDown on a marker hit and cleared by every OnMouseUp.
        /// </summary>
        private bool MoveLMark = false;
        private bool MoveRMark = false;
        public bool CheckBoxEnabled = false;
        private System.ComponentModel.Container components = null;
        public OpenCVTrackBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls added to Controls are disposed by the base class; only the designer
            // container is released here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        #region NUDEffect1
        public NumericUpDown NUDEffect1Kernel;
        public NumericUpDown NUDEffect1Pram2;
        public NumericUpDown NUDEffect1Pram1;
        #endregion
        #region FilterCombobox
        public ComboBox comboBoxEffect1;
        #endregion
        /// <summary>
        /// The kernel box steps by 2 from 1 to 31, giving odd sizes such as 1, 3, 5 from its start
        /// value of 3; both parameter boxes run from 0 to 255. Combo items must stay in FilterType
        /// order. The control's own events are wired to the handlers further down.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxEffect1 = new System.Windows.Forms.ComboBox();
            
            this.NUDEffect1Kernel = new System.Windows.Forms.NumericUpDown();
            this.NUDEffect1Pram2 = new System.Windows.Forms.NumericUpDown();
            this.NUDEffect1Pram1 = new System.Windows.Forms.NumericUpDown();
            
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Kernel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Pram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Pram1)).BeginInit();
            this.SuspendLayout();
            // comboBoxEffect1
            // 
            this.comboBoxEffect1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
            this.comboBoxEffect1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEffect1.FormattingEnabled = true;
            this.comboBoxEffect1.Items.AddRange(new object[] {
            "OFF",
            "Pass through",
            "Smooth inc/dec",
            "Gama correct",
            "adaptive threshold",
            "Threshold Binary",
            "subtract base value",
            "Canny Edge Detect",
            "Erode Image",
            "Dilate Image",
            "Smooth Gaussian",
            "Smooth Bilateral",
            "Smooth Median",
            "Smooth Blur",
            "EqualizeHisto",
            "Sobel"});
            this.comboBoxEffect1.Location = new System.Drawing.Point(1, 0);
            this.comboBoxEffect1.Name = "comboBoxEffect1";
            this.comboBoxEffect1.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEffect1.TabIndex = 23;
            this.comboBoxEffect1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEffect1_SelectedIndexChanged);
            // 
            // NUDEffect1Kernel
            // 
            this.NUDEffect1Kernel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.NUDEffect1Kernel.BackColor = System.Drawing.Color.Black;
            this.NUDEffect1Kernel.ForeColor = System.Drawing.Color.Cyan;
            this.NUDEffect1Kernel.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUDEffect1Kernel.Location = new System.Drawing.Point(3, 22);
            this.NUDEffect1Kernel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.NUDEffect1Kernel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDEffect1Kernel.Name = "NUDEffect1Kernel";
            this.NUDEffect1Kernel.Size = new System.Drawing.Size(36, 20);
            this.NUDEffect1Kernel.TabIndex = 22;
            this.NUDEffect1Kernel.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.NUDEffect1Kernel.ValueChanged += new System.EventHandler(this.NUDEffect1Kernel_ValueChanged);
            // NUDEffect1Pram2
            // 
            this.NUDEffect1Pram2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.NUDEffect1Pram2.BackColor = System.Drawing.Color.Black;
            this.NUDEffect1Pram2.ForeColor = System.Drawing.Color.Cyan;
            this.NUDEffect1Pram2.Location = new System.Drawing.Point(77, 22);
            this.NUDEffect1Pram2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUDEffect1Pram2.Name = "NUDEffect1Pram2";
            this.NUDEffect1Pram2.Size = new System.Drawing.Size(36, 20);
            this.NUDEffect1Pram2.TabIndex = 21;
            this.NUDEffect1Pram2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // NUDEffect1Pram1
            // 
            this.NUDEffect1Pram1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.NUDEffect1Pram1.BackColor = System.Drawing.Color.Black;
            this.NUDEffect1Pram1.ForeColor = System.Drawing.Color.Cyan;
            this.NUDEffect1Pram1.Location = new System.Drawing.Point(40, 22);
            this.NUDEffect1Pram1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUDEffect1Pram1.Name = "NUDEffect1Pram1";
            this.NUDEffect1Pram1.Size = new System.Drawing.Size(36, 20);
            this.NUDEffect1Pram1.TabIndex = 20;
            this.NUDEffect1Pram1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // OpenCVTrackBar
            // 
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.comboBoxEffect1);
            this.Controls.Add(this.NUDEffect1Kernel);
            this.Controls.Add(this.NUDEffect1Pram2);
            this.Controls.Add(this.NUDEffect1Pram1);
            this.Name = "OpenCVTrackBar";
            this.Size = new System.Drawing.Size(115, 85);
            this.Load += new System.EventHandler(this.OnLoad);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.Leave += new System.EventHandler(this.OnLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Resize += new System.EventHandler(this.OnResize);
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Kernel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Pram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDEffect1Pram1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Switches on FilterType member names. An unknown name matches no case and leaves
        /// everything unchanged. Setting SelectedIndex raises SelectedIndexChanged, and so
        /// RangeChanged, whenever the index actually changes.
        /// </summary>
        public void SetupFilterApperance(string NewFilter)
        {
            switch (NewFilter)
            {
                case "OFF":
                    comboBoxEffect1.SelectedIndex = 0;
                    // EnableFunctions arguments in order: kernel box, parameter 1 box, parameter 2
                    // box, value 1 label, value 2 label. For "Canny", for example, only the
                    // parameter 2 box is shown, and both labels appear.
                    EnableFunctions(false, false, false, false,false);
                    break;
                case "Pass_Through":
                    comboBoxEffect1.SelectedIndex = 1;
                    EnableFunctions(false, false, false, false, false);
                    break;
                case "Smooth_inc_dec":
                    comboBoxEffect1.SelectedIndex = 2;
                    EnableFunctions(false, false, true, false, false);
                    break;
                case "Gama_Correct":
                    comboBoxEffect1.SelectedIndex = 3;
                    EnableFunctions(false, false, false, true, false);
                    break;
                case "adaptive_Threshold":
                    comboBoxEffect1.SelectedIndex = 4;
                    EnableFunctions(true, false, false, true, true);
                    break;
                case "Threshold_Binary":
                    comboBoxEffect1.SelectedIndex = 5;
                    EnableFunctions(false, false, false, true, true);
                    break;
                case "subtract":
                    comboBoxEffect1.SelectedIndex = 6;
                    EnableFunctions(false, false, false, true, false);
                    break;
                case "Canny":
                    comboBoxEffect1.SelectedIndex = 7;
                    EnableFunctions(false, false, true, true, true);
                    break;
                case "Erode":
                    comboBoxEffect1.SelectedIndex = 8;
                    EnableFunctions(false, false, true, false, false);
                    break;
                case "DilateImage":
                    comboBoxEffect1.SelectedIndex = 9;
                    EnableFunctions(false, false, true, false, false);
                    break;
                case "SmoothGaussian":
                    comboBoxEffect1.SelectedIndex = 10;
                    EnableFunctions(true, false, false, false, false);
                    break;
                case "SmoothBilatral":
                    comboBoxEffect1.SelectedIndex = 11;
                    EnableFunctions(true, false, false, true, true);
                    break;
                case "SmoothMedian":
                    comboBoxEffect1.SelectedIndex = 12;
                    EnableFunctions(true, true, false, true, false);
                    break;
                case "SmoothBlurr":
                    comboBoxEffect1.SelectedIndex = 13;
                    EnableFunctions(false, false, false, true, true);
                    break;
                case "equalizehisto":
                    comboBoxEffect1.SelectedIndex = 14;
                    EnableFunctions(false, false, false, false, false);
                    break;
                case "Sobel":
                    comboBoxEffect1.SelectedIndex = 15;
                    EnableFunctions(true, true, true, false, false);
                    break;
            }
        }
        /// <summary>
        /// Must run after a combo item is selected: with no selection, SelectedItem is null and the
        /// ToString call throws. Refresh repaints at once, and if both labels are switched off,
        /// OnPaint draws nothing at all, including the markers.
        /// </summary>
        public void EnableFunctions(bool nudeKernelVisible, bool nude1Visible, bool nude2Visible,bool DisplayTrackBarValue1,bool DisplayTrackBarValue2)
        {
            filterSelected = comboBoxEffect1.SelectedItem.ToString();
            //do we need to configure Nude Kernel
            NUDEffect1Kernel.Visible = nudeKernelVisible;
            //do we need to configure Nude 1 Pram
            NUDEffect1Pram1.Visible = nude1Visible;
            //do we need to configure Nude 2 Pram
            NUDEffect1Pram2.Visible = nude2Visible;
            //should the OpenCVTrackbarControl  Display its sliderbar value label 1
            DisplayValue1 = DisplayTrackBarValue1;
            //should the OpenCVTrackbarControl  Display its sliderbar value label 2
            DisplayValue2 = DisplayTrackBarValue2;
            Refresh();
        }
        /// <summary>
        /// The setter passes the enum name on to SetupFilterApperance, which works because its case
        /// labels are the member names.
        /// </summary>
        public FilterType Default_FilterType
        {
            get { return FilterSelected; }
            set
            {
                FilterSelected = value;
                filterSelected = FilterSelected.ToString();
                SetupFilterApperance(filterSelected);
            }
        }
        public Font Value_Font
        {
            get
            {
                return ValueFont;
            }
            set
            {
                ValueFont = value;
                Invalidate();
            }
        }
        public Color Value_Color
        {
            get
            {
                return ValueColor;
            }
            set
            {
                ValueColor = value;
                // A new brush is built on each change because OnPaint draws the value text with
                // ValueFontBrush, not with ValueColor.
                ValueFontBrush = new SolidBrush(ValueColor);
                Invalidate();
            }
        }
        public string Prefix_1
        {
            get
            {
                return ValuePrefix1;
            }
            set
            {
                ValuePrefix1 = value;
                Invalidate();
            }
        }
        public string Prefix_2
        {
            get
            {
                return ValuePrefix2;
            }
            set
            {
                ValuePrefix2 = value;
                Invalidate();
            }
        }
        public bool Display_Value1
        {
            get
            {
                return DisplayValue1;
            }
            set
            {
                DisplayValue1 = value;
                Invalidate();
            }
        }
        public bool Display_Value2
        {
            get
            {
                return DisplayValue2;
            }
            set
            {
                DisplayValue2 = value;
                Invalidate();
            }
        }
        public int TickLength
        {
            get
            {
                return TickMarkLength;
            }
            set
            {
                // Clamped to the range 1..BarHeight; with BarHeight 8, a request of 20 gives 8 and
                // a request of 0 gives 1.
                TickMarkLength = Math.Min((Math.Max(1, value)), BarHeight);
                TickPen = new Pen(TickColor, tickmarkWidth);
                Invalidate();
                Update();
            }
        }
        public int TickMarkWidth
        {
            get
            {
                return tickmarkWidth;
            }
            set
            {
                // Writing the static width affects every instance, though each one rebuilds its
                // pen only when one of these setters runs on it.
                tickmarkWidth = value;
                TickPen = new Pen(TickColor, tickmarkWidth);
                Invalidate();
                Update();
            }
        }


        public int HeightOfMark
        {
            get
            {
                return MarkHeight;
            }
            set
            {
                // Keeps the mark at least 2 px taller than the bar: with BarHeight 8, any request
                // below 10 becomes 10.
                MarkHeight = Math.Max(BarHeight + 2, value);
                Invalidate();
                Update();
            }
        }

        public int HeightOfBar
        {
            get
            {
                return BarHeight;
            }
            set
            {
                // The partner rule to HeightOfMark: with MarkHeight 20, the bar is capped at 18.
                BarHeight = Math.Min(value, (MarkHeight - 2));
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// The getter truncates the double with a cast. The setter clamps to Minimum2..Maximum2
        /// (300 becomes 255 by default), moves the marker through Range2Pos and repaints children
        /// too. No RangeChanged event is raised.
        /// </summary>
        public int VALUE_2
        {
            get
            {
                return (int)Value2;
            }
            set
            {
                Value2 = value;
                if (Value2 < Minimum2) Value2 = Minimum2;
                else if (Value2 > Maximum2) Value2 = Maximum2;
                Range2Pos();
                Invalidate(true);
            }
        }

        /// <summary>
        /// Same pattern as VALUE_2, but against Minimum1..Maximum1.
        /// </summary>
        public int VALUE_1
        {
            get
            {
                return (int)Value1;
            }
            set
            {
                Value1 = value;
                if (Value1 < Minimum1) Value1 = Minimum1;
                else if (Value1 > Maximum1) Value1 = Maximum1;
                Range2Pos();
                Invalidate(true);
            }
        }

        /// <summary>
        /// Only pulls Value1 down to the new maximum; the new value is not checked against
        /// Minimum1.
        /// </summary>
        public int Max_1
        {
            get
            {
                return (int)Maximum1;
            }
            set
            {
                Maximum1 = value;
                if (Value1 > Maximum1) Value1 = Maximum1;
                Range2Pos();
                Invalidate(true);
            }
        }
        public int Min_1
        {
            get
            {
                return (int)Minimum1;
            }
            set
            {
                // Only lifts Value1 up to the new minimum; it is not checked against Maximum1.
                Minimum1 = value;
                if (Value1 < Minimum1) Value1 = Minimum1;
                Range2Pos();
                Invalidate(true);
            }
        }
        public int Max_2
        {
            get
            {
                return (int)Maximum2;
            }
            set
            {
                Maximum2 = value;
                if (Value2 > Maximum2) Value2 = Maximum2;
                Range2Pos();
                Invalidate(true);
            }
        }
        public int Min_2
        {
            get
            {
                return (int)Minimum2;
            }
            set
            {
                Minimum2 = value;
                if (Value2 < Minimum2) Value2 = Minimum2;
                Range2Pos();
                Invalidate(true);
            }
        }
        /// <summary>
        /// Values of 1 or less make OnPaint skip the ticks entirely.
        /// </summary>
        public int DivisionNum
        {
            get
            {
                return numAxisDivision;
            }
            set
            {
                numAxisDivision = value;
                Refresh();
            }
        }

        public Color InnerColor
        {
            get
            {
                return colorInner;
            }
            set
            {
                colorInner = value; Refresh();
            }
        }
        public Color TickCOLOR
        {
            get
            {
                return TickColor;
            }
            set
            {
                // Assigns the shared static colour, so other instances draw with it once they
                // rebuild their TickPen.
                TickColor = value;
                TickPen = new Pen(TickColor, tickmarkWidth);
                Refresh();
            }
        }

        public Color RangeColor
        {
            get
            {
                return colorRange;
            }
            set
            {
                colorRange = value;
                Refresh();
            }
        }

        public Color ShadowLightColor
        {
            get
            {
                return colorShadowLight;
            }
            set
            {
                colorShadowLight = value;
                Refresh();
            }
        }

        public Color ShadowDarkColor
        {
            get
            {
                return colorShadowDark;
            }
            set
            {
                colorShadowDark = value;
                Refresh();
            }
        }
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // With both value labels hidden, nothing is painted, so the markers and ticks vanish
            // too.
            if ((Display_Value1 == false) && (Display_Value2 == false)) return;
            string strdia = "";
            int strCenter = 5;
            int Height = this.Height;
            int Width = this.Width;
            int TickLeft;
            int TopOfBar, BottomOfBar;
            // These starting values are replaced further down by values based on Reserver.
            int YPosCenter = Height / 2 + 4;
            int YPosBottom = YPosCenter + 8;

            Pen penRange = new Pen(colorRange);
            Pen penShadowLight = new Pen(colorShadowLight);
            Pen penShadowDark = new Pen(colorShadowDark, 1);
            SolidBrush brushShadowLight = new SolidBrush(colorShadowLight);
            SolidBrush brushShadowDark = new SolidBrush(colorShadowDark);
            SolidBrush brushInner;
            SolidBrush brushRange = new SolidBrush(colorRange);


            // The height of a sample string in ValueFont reserves a text row above the baseline.
            SizeF stringSize = e.Graphics.MeasureString("12", ValueFont);
            int FontHightToReserve = (int)stringSize.Height;
            int Reserver = FontHightToReserve;
            int BarOffsetFromTop = 0;
            // Baseline y (Reserver) is the font height plus two combo heights plus 10. For
            // example, a 21 px combo and a 15 px font give 15 + 21 + 21 + 10 = 67.
            BarOffsetFromTop += comboBoxEffect1.Height;
            BarOffsetFromTop += comboBoxEffect1.Height;
            BarOffsetFromTop += 10;
            // An index of 0 (OFF) or -1 (nothing selected) greys out the markers by replacing
            // brushRange with DimGray.
            if (comboBoxEffect1.SelectedIndex < 1)
            {
                brushInner = new SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.InactiveCaption));
                brushRange = new SolidBrush(System.Drawing.Color.DimGray);
            }
            else { brushInner = new SolidBrush(colorInner); }
            Reserver += BarOffsetFromTop;
            // For the default width of 115 and a MarkWidth of 8, markers travel from x = 9 to x =
            // 106.
            XPosMin = MarkWidth + 1;
            XPosMax = Width - MarkWidth - 1;
            if (PosL < XPosMin) PosL = XPosMin;
            if (PosL > XPosMax) PosL = XPosMax;
            if (PosR > XPosMax) PosR = XPosMax;
            if (PosR < XPosMin) PosR = XPosMin;
            // Range2Pos overwrites the clamped PosL/PosR from the values, so at paint time the
            // marker positions always follow Value1 and Value2.
            Range2Pos();
            TickLeft = BarOffsetFromTop;

           

            TopOfBar = TickLeft + 7;
            YPosCenter = Reserver - 3;
            YPosBottom = Reserver + 3;
            e.Graphics.DrawLine(penShadowDark, 2, Reserver, Width - 2, Reserver);
            if (PosL < 0) PosL = 0;
            if (PosR > 1000) PosR = 1000;
            int rangeleft = MarkWidth + 1;
            TopOfBar = Reserver - 20;
            BottomOfBar = Reserver + 2;
            if (numAxisDivision > 1)
            {
                // Section is the pixel gap between ticks. For a span of 9..106 with 10 divisions
                // it is 9.7, so tick k sits at round(k * 9.7) + 9 and the last tick lands on 106.
                double Section = (double)(XPosMax - XPosMin) / (double)numAxisDivision;
                for (int loopCount = 0; loopCount < (numAxisDivision + 1); loopCount++)
                {
                    int line1 = (int)Math.Round((loopCount * Section)) + rangeleft;
                    e.Graphics.DrawLine(TickPen, line1, YPosCenter, line1, YPosBottom);

                }
            }
            /*Left Slider*/

            MarkPnt1[0].X = PosL - 5;
            MarkPnt1[0].Y = Reserver - 17;
            MarkPnt1[1].X = PosL + 5;
            MarkPnt1[1].Y = Reserver - 17;
            MarkPnt1[2].X = PosL + 5;
            MarkPnt1[2].Y = Reserver - 7;
            MarkPnt1[3].X = PosL;
            MarkPnt1[3].Y = Reserver - 2;
            MarkPnt1[4].X = PosL - 5;
            MarkPnt1[4].Y = Reserver - 7;

            // The left marker is a 10 px wide pentagon above the baseline, with its tip 2 px above
            // it at PosL. It is filled in the range colour, then outlined edge by edge in the dark
            // shadow pen.
            e.Graphics.FillPolygon(brushRange, MarkPnt1);
            e.Graphics.DrawLine(penShadowDark, MarkPnt1[0], MarkPnt1[1]);
            e.Graphics.DrawLine(penShadowDark, MarkPnt1[1], MarkPnt1[2]);
            e.Graphics.DrawLine(penShadowDark, MarkPnt1[2], MarkPnt1[3]);
            e.Graphics.DrawLine(penShadowDark, MarkPnt1[3], MarkPnt1[4]);
            e.Graphics.DrawLine(penShadowDark, MarkPnt1[4], MarkPnt1[0]);

            // The right marker and its label are drawn only when value 2 is displayed; the marker
            // is the left one mirrored below the baseline.
            if (DisplayValue2)
            {
                /*Right Slider*/
                MarkPnt2[0].X = PosR - 5;
                MarkPnt2[0].Y = Reserver + 17;
                MarkPnt2[1].X = PosR + 5;
                MarkPnt2[1].Y = Reserver + 17;
                MarkPnt2[2].X = PosR + 5;
                MarkPnt2[2].Y = Reserver + 7;
                MarkPnt2[3].X = PosR;
                MarkPnt2[3].Y = Reserver + 2;
                MarkPnt2[4].X = PosR - 5;
                MarkPnt2[4].Y = Reserver + 7;

                e.Graphics.FillPolygon(brushRange, MarkPnt2);
                e.Graphics.DrawLine(penShadowDark, MarkPnt2[0], MarkPnt2[1]);
                e.Graphics.DrawLine(penShadowDark, MarkPnt2[1], MarkPnt2[2]);
                e.Graphics.DrawLine(penShadowDark, MarkPnt2[2], MarkPnt2[3]);
                e.Graphics.DrawLine(penShadowDark, MarkPnt2[3], MarkPnt2[4]);
                e.Graphics.DrawLine(penShadowDark, MarkPnt2[4], MarkPnt2[0]);

                strdia = Prefix_2 + Value2.ToString();
                this.stringSize = e.Graphics.MeasureString(strdia, ValueFont);
                // strCenter is half the text width plus 7, so a 40 px label is centered 27 px from
                // the marker.
                strCenter = (int)(this.stringSize.Width / 2) + 7;
                // Above half the maximum, the label goes to the left of the marker; otherwise it
                // goes to the right, keeping text near the ends inside the control.
                if (Value2 > (Maximum2 / 2))
                {
                    Valuestrformat.Alignment = StringAlignment.Center;
                    Valuestrformat.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(strdia, ValueFont, ValueFontBrush, PosR - strCenter, Reserver + 2, Valuestrformat);
                }
                else
                {
                    Valuestrformat.Alignment = StringAlignment.Center;
                    Valuestrformat.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(strdia, ValueFont, ValueFontBrush, PosR + strCenter, Reserver + 2, Valuestrformat);
                }
            }
            /*Center top line*/
            if (DisplayValue1)
            {
                // Value 1 text sits one font height plus 2 px above the baseline, placed left or
                // right of PosL by the same half-maximum rule.
                strdia = Prefix_1 + Value1.ToString();
                this.stringSize = e.Graphics.MeasureString(strdia, ValueFont);
                strCenter = (int)(this.stringSize.Width / 2) + 7;
                if (Value1 > (Maximum1 / 2))
                {//Right alighned
                    Valuestrformat.Alignment = StringAlignment.Center;
                    Valuestrformat.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(strdia, ValueFont, ValueFontBrush, PosL - strCenter, Reserver - (FontHightToReserve + 2), Valuestrformat);
                }
                else
                {//left alighned
                    Valuestrformat.Alignment = StringAlignment.Center;
                    Valuestrformat.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(strdia, ValueFont, ValueFontBrush, PosL + strCenter, Reserver - (FontHightToReserve + 2), Valuestrformat);
                }
            }
            if (CheckBoxFunction == CheckStyle.Label)
            {
                // Drawn with the control's Font and ForeColor, horizontally centered and 3 px
                // above the top edge.
                if (LabelText.Length > 0)
                {
                    Valuestrformat.Alignment = StringAlignment.Center;
                    this.stringSize = e.Graphics.MeasureString(LabelText, Font);
                    int mid = Width / 2;
                    ForeBrush = new SolidBrush(this.ForeColor);
                    e.Graphics.DrawString(LabelText, Font, ForeBrush, mid, -3, Valuestrformat);

                }
            }
        }
        /// <summary>
        /// Hit areas are 10x16 rectangles starting at each marker's first vertex; the right one
        /// starts at the tip's y. If both contain the click, the right marker ends up active
        /// because it is checked last. Capture keeps mouse events flowing to this control while a
        /// drag leaves it.
        /// </summary>
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Rectangle r1 = new Rectangle(MarkPnt1[0].X, MarkPnt1[0].Y, 10, 16);
            Rectangle r2 = new Rectangle(MarkPnt2[0].X, MarkPnt2[3].Y, 10, 16);
            if (r1.Contains(e.X, e.Y) == true)
            {
                Capture = true;
                MoveLMark = true;
                ActiveMark = ActiveMarkType.left;
                Invalidate(true);
            }
            if (r2.Contains(e.X, e.Y) == true)
            {
                Capture = true;
                MoveRMark = true;
                ActiveMark = ActiveMarkType.right;
                Invalidate(true);
            }
        }

        /// <summary>
        /// Raises RangeChanged on every button release, whether or not a marker moved.
        /// </summary>
        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Capture = false;
            MoveLMark = false;
            MoveRMark = false;
            Invalidate();
            OnRangeChanged(EventArgs.Empty);
        }

        private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int Height = this.Height;
            int Width = this.Width;

            double LPos = (Value1 * Width) / (Maximum1 - Minimum1);
            double RPos = (Value2 * Width) / (Maximum1 - Minimum1);

            Rectangle r1 = new Rectangle(MarkPnt1[0].X, MarkPnt1[0].Y, 10, 16);
            Rectangle r2 = new Rectangle(MarkPnt2[0].X, MarkPnt2[3].Y, 10, 16);
            // The cursor reflects hover over either marker's hit rectangle, and is forced to the
            // resize cursor during a drag.
            if ((r1.Contains(e.X, e.Y) == true) || (r2.Contains(e.X, e.Y))) 
            {
                Cursor = Cursors.SizeWE;
            }
            else Cursor = Cursors.Arrow;
            // During a drag, the pointer x is clamped to the travel span and converted to a value
            // by Pos2Range. RangeChanging fires on every move, while RangeChanged waits for the
            // button release.
            if (MoveLMark == true)
            {
                Cursor = Cursors.SizeWE;
                PosL = e.X;
                if (PosL < XPosMin) PosL = XPosMin;
                if (PosL > XPosMax) PosL = XPosMax;
                Pos2Range();
                ActiveMark = ActiveMarkType.left;
                Invalidate(true);
                OnRangeChanging(EventArgs.Empty);
            }
            else if (MoveRMark == true)
            {
                Cursor = Cursors.SizeWE;
                PosR = e.X;
                if (PosR > XPosMax) PosR = XPosMax;
                if (PosR < XPosMin) PosR = XPosMin;
                Pos2Range();
                ActiveMark = ActiveMarkType.right;
                Invalidate(true);
                OnRangeChanging(EventArgs.Empty);
            }
        }
        /// <summary>
        /// The inverse of Range2Pos: NetWidth equals XPosMax - XPosMin. For example, at width 115
        /// NetWidth is 97, and PosL 57 gives 0 + round(255 * 48 / 97) = 126. Both markers measure
        /// from XPosMin because they share the same horizontal span.
        /// </summary>
        private void Pos2Range()
        {
            int Width = this.Width;
            int NetWidth = Width - 2 * MarkWidth - 2;
            Value1 = Minimum1 + (int)Math.Round((Maximum1 - Minimum1) * (PosL - XPosMin) / (double)NetWidth);
            Value2 = Minimum2 + (int)Math.Round((Maximum2 - Minimum2) * (PosR - XPosMin) / (double)NetWidth);
        }

        /// <summary>
        /// Maps each value to a pixel: NetLength * (value - min) / (max - min) + XPosMin. With
        /// Value1 100 in 0..255 and NetLength 97, that is 9 + round(38.04) = 47. It depends on
        /// XPosMin from the last paint.
        /// </summary>
        public void Range2Pos()
        {
            int l;
            if (orientationBar == RangeBarOrientation.horizontal) l = Width; else l = Height;
            int NetLength = l - 2 * MarkWidth - 2;
            PosL = XPosMin + (int)Math.Round(NetLength * (double)(Value1 - Minimum1) / (double)(Maximum1 - Minimum1));
            PosR = XPosMin + (int)Math.Round(NetLength * (double)(Value2 - Minimum2) / (double)(Maximum2 - Minimum2));
        }
        private void OnResize(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        /// <summary>
        /// The keys act only when a filter other than OFF is chosen, and on the marker last
        /// clicked. With EnableValue2 on, '+' on the left marker pushes Value2 up to stay at or
        /// above Value1, and '-' on the right marker pulls Value1 down to stay at or below Value2.
        /// </summary>
        private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (comboBoxEffect1.SelectedIndex > 0)
            { 
                #region left Slider
                if (ActiveMark == ActiveMarkType.left)
                {
                    if (e.KeyChar == '+')
                    {
                        Value1++;
                        if (Value1 > Maximum1) Value1 = Maximum1;
                        if (EnableValue2)
                        {
                            if (Value2 < Value1) Value2 = Value1;
                        }
                        OnRangeChanged(EventArgs.Empty);
                    }
                    else if (e.KeyChar == '-')
                    {
                        Value1--;
                        if (Value1 < Minimum1)
                            Value1 = Minimum1;
                        OnRangeChanged(EventArgs.Empty);
                    }
                }
                #endregion
                #region Right Slider
                else if (ActiveMark == ActiveMarkType.right)
                {
                    if (e.KeyChar == '+')
                    {
                        Value2++;
                        if (Value2 > Maximum1) Value2 = Maximum1;
                        OnRangeChanged(EventArgs.Empty);
                    }
                    else if (e.KeyChar == '-')
                    {
                        Value2--;
                        if (Value2 < Minimum1)
                            Value2 = Minimum1;
                        if (EnableValue2)
                        {
                            if (Value2 < Value1) Value1 = Value2;
                        }
                        OnRangeChanged(EventArgs.Empty);
                    }
                }
                #endregion
                // Repainting is enough to move the markers, because OnPaint calls Range2Pos from
                // the updated values.
                Invalidate(true);
            }
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // Double buffering with all painting done in WM_PAINT reduces flicker while markers
            // are dragged.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            Invalidate(true);
            // Update paints at once instead of waiting for the next idle paint.
            Update();
        }

        private void OnLeave(object sender, System.EventArgs e)
        {
            // After focus leaves, the '+' and '-' keys no longer move either marker until one is
            // clicked again.
            ActiveMark = ActiveMarkType.none;
        }

        /// <summary>
        /// Calls RangeChanged only when something is subscribed; it is virtual, so derived controls
        /// can add to it.
        /// </summary>
        public virtual void OnRangeChanged(EventArgs e)
        {
            if (RangeChanged != null)
                RangeChanged(this, e);
        } 
        public virtual void OnRangeChanging(EventArgs e)
        {
            if (RangeChanging != null)
                RangeChanging(this, e);
        }

        /// <summary>
        /// Reports as RangeChanging, passing along the sender's event args, and repaints the
        /// children.
        /// </summary>
        private void Enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (RangeChanging != null)
                RangeChanging(this, e);
            Invalidate(true);
        }

        private void NUDEffect1Kernel_ValueChanged(object sender, EventArgs e)
        {
            // A kernel size change is reported as RangeChanged, with this control as the sender.
            if (RangeChanged != null) RangeChanged(this, e);
        }

        private void comboBoxEffect1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when SetupFilterApperance changes the index from code, not only on user
            // selection.
            if (RangeChanged != null) RangeChanged(this, e);
        }
    }
    #endregion
}
