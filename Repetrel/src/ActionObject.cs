using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using OpenTK;
using Repetrel.GcodeClasses;

namespace Repetrel
{
    /// <summary>
    /// One file of a print project as it stands in the composer's tree: its source file, its
    /// place on the bed (offset, rotation, scale) and bounds, selection and colours, the
    /// machining parameters its code is made with, the editor holding its code, and the hooks
    /// that draw it in 2D and 3D. The carried state is kept in public properties, so Clone and
    /// XmlSerializer copy it; links to the composer (delegates, controls, the tree node) are
    /// fields that neither copies.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ShapeActionObject))]
    [XmlInclude(typeof(GerberActionObject))]
    [XmlInclude(typeof(SvgActionObject))]
    [XmlInclude(typeof(IceSvgActionObject))]
    [XmlInclude(typeof(GcodeActionObject))]
    [XmlInclude(typeof(PcodeActionObject))]
    [XmlInclude(typeof(ImageFolderActionObject))]
    [XmlInclude(typeof(PointCloudActionObject))]
    [XmlInclude(typeof(GroupActionObject))]
    public class ActionObject
    {
        #region delegates
        public delegate void simpleDelegate();
        public delegate int simpleIntDelegate(int value);
        public delegate HeadType simpleHeadTypeDelegate(int head);
        public delegate void UpdateHeadPanel(int head);
        public delegate string GetStringDelegate();
        public delegate bool boolDelegate();
        public delegate void simpleStringDelegate(string text);
        public delegate void SelectedActionObjectFromPickEvent(TreeNode node);
        public delegate void SelectedActionObjectFromSelectionEvent(TreeNode node, bool selected);

        [XmlIgnore] public simpleDelegate RequestRedraw3D;
        [XmlIgnore] public simpleIntDelegate RequestHeadStatus;
        [XmlIgnore] public simpleHeadTypeDelegate RequestHeadInfoForSimulation;
        [XmlIgnore] public UpdateHeadPanel RequestUpdateHeadPanel;
        [XmlIgnore] public simpleIntDelegate RequestUpdateProgress;
        [XmlIgnore] public GetStringDelegate RequestGetPreMcodeString;
        [XmlIgnore] public boolDelegate RequestEnabledVALBEZA;

        public event simpleDelegate RequireUpdateProperties;
        public event simpleStringDelegate RequireUpdateErrorMessages;
        public event SelectedActionObjectFromPickEvent selectedActionObjectPickEvent;
        public event SelectedActionObjectFromSelectionEvent selectedActionObjectSelectionEvent;
        #endregion

        #region identity and file
        public ActionType actionType { get; set; } = ActionType.Project;

        /// <summary>Full path of the source file or folder (the storage behind FULLFILENAME).</summary>
        [XmlIgnore] public string fullFileName = "";

        public string FULLFILENAME
        {
            get { return fullFileName; }
            set { fullFileName = value ?? ""; }
        }

        public string TEXT { get; set; } = "";
        public string RecipeFIleName { get; set; } = "";

        /// <summary>When false, a change of the file on disk is not taken as an outside edit.</summary>
        public bool IsCheckFileChanged { get; set; } = true;

        [XmlIgnore] public ActionObjectTreeNode treeNode;
        #endregion

        #region placement and bounds
        public float xOffset { get; set; }
        public float yOffset { get; set; }
        public float zOffset { get; set; }
        public float rotationX { get; set; }
        public float rotationY { get; set; }
        public float rotationZ { get; set; }
        public float scaleX { get; set; } = 1;
        public float scaleY { get; set; } = 1;
        public float scaleZ { get; set; } = 1;

        /// <summary>Bounds of the untransformed geometry.</summary>
        public float XMin { get; set; }
        public float XMax { get; set; }
        public float YMin { get; set; }
        public float YMax { get; set; }
        public float ZMin { get; set; }
        public float ZMax { get; set; }

        public int RepeatXNum { get; set; } = 1;
        public int RepeatYNum { get; set; } = 1;
        public float RepeatXOffset { get; set; }
        public float RepeatYOffset { get; set; }
        public bool RepeatePreview { get; set; }

        /// <summary>A rubber-band rectangle mapped into this object's space.</summary>
        [XmlIgnore] public RectangleF selectRect { get; set; }
        #endregion

        #region selection and display
        [XmlIgnore] public bool isSelected;
        public bool ISSELECTED
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        [XmlIgnore] public bool supressed;
        public bool SUPPRESSED
        {
            get { return supressed; }
            set { supressed = value; }
        }

        public bool visible { get; set; } = true;

        [XmlIgnore] public ZalnotraElement SelectedSubElement;

        [XmlIgnore] public Color COLOR { get; set; } = Color.Yellow;
        [XmlIgnore] public Color SelectedColor { get; set; } = Color.Fuchsia;
        [XmlIgnore] public Color EdgeColor { get; set; } = Color.Black;
        public bool ShowEdges { get; set; }

        /// <summary>Colours as ARGB numbers, for the project file.</summary>
        [XmlElement("COLOR")] public int ColorArgb { get { return COLOR.ToArgb(); } set { COLOR = Color.FromArgb(value); } }
        [XmlElement("SelectedColor")] public int SelectedColorArgb { get { return SelectedColor.ToArgb(); } set { SelectedColor = Color.FromArgb(value); } }

        [XmlIgnore] public Color[] HeadFilamentColors;
        [XmlIgnore] public Color[] FeatureColors;
        [XmlIgnore] public PelvaVo.ObjectVisualizationSettingInfo displayinfo;

        /// <summary>Dots per mm of bitmap objects.</summary>
        public float DPmm { get; set; } = 10;

        [XmlIgnore] public Bitmap workingBitMap;
        [XmlIgnore] public Font FONT { get; set; } = SystemFonts.DefaultFont;

        [XmlIgnore] public List<LayerInfo> ListLayerInfos = new List<LayerInfo>();
        public float LayerHeight { get; set; }
        public int numberOfLayersTall { get; set; }
        public GCODEFILETYPE GcodeFileType { get; set; } = GCODEFILETYPE.NORMAL;
        #endregion

        #region machining parameters
        public HeadType HeadTypeIndex { get; set; }
        public int LASERPOWER { get; set; }
        public float ZDOWN { get; set; }
        public float ZUPCLEAR { get; set; } = 5;
        public float ZPOS { get; set; }
        public float ZStep { get; set; }
        public float ZQStep { get; set; } = 1f;
        public float ToolOffset { get; set; }
        public int FEEDRATE { get; set; } = 1000;
        public int ToolPosition { get; set; }
        public float ToolDiameter { get; set; }
        public float Pitch { get; set; }
        public float OVERLAP { get; set; }
        public int ToolChangeLocationX { get; set; }
        public int ToolChangeLocationY { get; set; }
        public int ToolChangeLocationZ { get; set; }
        public bool CBGenerateONLYDrillCode { get; set; }
        public bool CBTrackVectorOn4thAxis { get; set; }
        public bool Coolant { get; set; }
        public CheckState CBProfileStatus { get; set; }
        public DrillMode DrillMode { get; set; }
        public InFillMode InFill { get; set; }

        public float LINENUM { get; set; } = 1;
        public float LINESPACE { get; set; }
        public bool ProfilePreview { get; set; }
        public DirectionType ProfileDirectionType { get; set; }
        public bool ProfileFill { get; set; }
        public bool ProfileOffsetOnly { get; set; }
        public bool ProfileDirectionVisible { get; set; }
        public ProfileOptionType ProfileOptionType { get; set; } = ProfileOptionType.Midset;
        public int ProfileStartPosition { get; set; }
        #endregion

        #region code and editor
        /// <summary>The editor that holds this object's code.</summary>
        [XmlIgnore] public GcodeEditor GcodeEditor = new GcodeEditor();
        [XmlIgnore] public GcodeEditor RTBRawTextDisplay;
        [XmlIgnore] public Control GcodeLogBox;
        [XmlIgnore] public Label GcodeStatus;

        /// <summary>The generated code of this object, one line per entry.</summary>
        [XmlIgnore] public string[] GCODEText { get; set; } = new string[0];

        [XmlIgnore] public HyrelElement Dxfobj = new HyrelElement();
        #endregion

        public ActionObject()
        {
            GcodeEditor.Tag = this;
        }

        #region file
        /// <summary>
        /// Remembers the file (or folder) and returns whether it exists; subclasses read it.
        /// </summary>
        public virtual bool LoadFile(string filename, bool IsReload = false)
        {
            FULLFILENAME = filename;
            if (string.IsNullOrEmpty(TEXT) && !string.IsNullOrEmpty(filename))
                TEXT = Path.GetFileName(filename.TrimEnd('\\', '/'));
            return File.Exists(filename) || Directory.Exists(filename);
        }

        /// <summary>
        /// Called after the file changed on disk. Subclasses read the file again and then call
        /// this, which tells the composer to refresh the properties and the view.
        /// </summary>
        public virtual void ReloadFile()
        {
            RequireUpdateProperties?.Invoke();
            RequestRedraw3D?.Invoke();
        }

        /// <summary>
        /// A copy with the public writable instance properties of this object (values shared,
        /// not duplicated); fields, events and links to the composer are not copied.
        /// </summary>
        public virtual ActionObject Clone()
        {
            ActionObject newObj = (ActionObject)Activator.CreateInstance(GetType());
            foreach (PropertyInfo prop in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (prop.CanRead && prop.CanWrite && prop.GetIndexParameters().Length == 0)
                    prop.SetValue(newObj, prop.GetValue(this, null), null);
            }
            newObj.actionType = actionType;
            return newObj;
        }

        /// <summary>
        /// The copies of the repeat grid: one clone for every grid cell except the first (this
        /// object itself), moved by the cell's multiple of the repeat pitch.
        /// </summary>
        public List<ActionObject> ProcessRepeatActionObject()
        {
            List<ActionObject> list = new List<ActionObject>();
            for (int j = 0; j < RepeatYNum; j++)
            {
                for (int i = 0; i < RepeatXNum; i++)
                {
                    if (i == 0 && j == 0) continue;
                    ActionObject copy = Clone();
                    copy.RepeatXNum = 1;
                    copy.RepeatYNum = 1;
                    copy.RepeatePreview = false;
                    copy.xOffset = xOffset + i * RepeatXOffset;
                    copy.yOffset = yOffset + j * RepeatYOffset;
                    list.Add(copy);
                }
            }
            return list;
        }

        /// <summary>"x,y,z,rx,ry,rz,sx,sy,sz" for the undo history.</summary>
        public string GetParamString()
        {
            return string.Join(",", new[] { xOffset, yOffset, zOffset, rotationX, rotationY, rotationZ, scaleX, scaleY, scaleZ });
        }
        #endregion

        #region geometry
        /// <summary>
        /// The bounding box; transformed = scaled, rotated about Z and moved by the offsets as the
        /// object is drawn.
        /// </summary>
        public Rect3D GetRect(bool transformed)
        {
            if (!transformed) return new Rect3D(XMin, YMin, ZMin, XMax, YMax, ZMax);
            Matrix4 m = GetTransformMatrix(true);
            Rect3D rect = new Rect3D();
            foreach (float x in new[] { XMin, XMax })
                foreach (float y in new[] { YMin, YMax })
                    foreach (float z in new[] { ZMin, ZMax })
                    {
                        Vector3 p = Vector3.TransformPosition(new Vector3(x, y, z), m);
                        rect.Union(new Rect3D(p.X, p.Y, p.Z, p.X, p.Y, p.Z));
                    }
            return rect;
        }

        /// <summary>The transformed box's corner of smallest X and Y (left front).</summary>
        public Point3D LeftTopPoint()
        {
            Rect3D r = GetRect(true);
            return new Point3D(r.MinX, r.MinY, r.MaxZ);
        }

        /// <summary>
        /// Scale, then rotation (X, Y, Z), then the offsets, as a row-vector matrix (OpenTK).
        /// Without withZ the object is taken as flat: no Z offset and only the Z rotation.
        /// </summary>
        public Matrix4 GetTransformMatrix(bool withZ = false)
        {
            Matrix4 m = Matrix4.CreateScale(scaleX, scaleY, withZ ? scaleZ : 1);
            if (withZ)
            {
                m *= Matrix4.CreateRotationX(MathHelper.DegreesToRadians(rotationX));
                m *= Matrix4.CreateRotationY(MathHelper.DegreesToRadians(rotationY));
            }
            m *= Matrix4.CreateRotationZ(MathHelper.DegreesToRadians(rotationZ));
            m *= Matrix4.CreateTranslation(xOffset, yOffset, withZ ? zOffset : 0);
            return m;
        }

        public Matrix4 GetInverseTransformMatrix(bool withZ = false)
        {
            return Matrix4.Invert(GetTransformMatrix(withZ));
        }

        /// <summary>Reads an object saved as XML by its own type, as the given kind, named by its file; null when the file is not that XML.</summary>
        protected static T ReadXml<T>(string fileName, ActionType type) where T : ActionObject
        {
            T read;
            try
            {
                using (FileStream fs = File.OpenRead(fileName))
                    read = (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            read.actionType = type;
            read.FULLFILENAME = fileName;
            return read;
        }

        /// <summary>Unit normal of the triangle a, b, c.</summary>
        protected static Vector3 normal(Vector3 a, Vector3 b, Vector3 c)
        {
            Vector3 n = Vector3.Cross(b - a, c - a);
            return n.LengthSquared > 0 ? Vector3.Normalize(n) : n;
        }

        /// <summary>Rebuilds drawable and tool path points after a change; shape objects do the work.</summary>
        public virtual void UpdatePathPoints(bool updateElements = true)
        {
        }
        #endregion

        #region drawing
        /// <summary>
        /// Draws the object on the 2D bed picture; hRate and vRate are pixels per mm, Y grows up
        /// from the bed's bottom edge.
        /// </summary>
        public virtual void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
        }

        /// <summary>Draws the object at its offsets, and each repeat copy when the preview is on.</summary>
        public void Add3DVectorsToGL()
        {
            Add3DVectorsToGL(xOffset, yOffset, false);
            if (!RepeatePreview) return;
            for (int j = 0; j < RepeatYNum; j++)
                for (int i = 0; i < RepeatXNum; i++)
                    if (i != 0 || j != 0)
                        Add3DVectorsToGL(xOffset + i * RepeatXOffset, yOffset + j * RepeatYOffset, true);
        }

        /// <summary>Draws the object with OpenGL at the given X/Y place.</summary>
        public virtual void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
        }

        /// <summary>Maps a bed point (mm) to the 2D picture.</summary>
        protected static PointF BedToScreen(float x, float y, PointF topleft, float bedHeight, float hRate, float vRate)
        {
            return new PointF(x * hRate + topleft.X, (bedHeight - y) * vRate + topleft.Y);
        }
        #endregion

        #region code
        /// <summary>Writes the editor's code to the print file; returns the number of lines written.</summary>
        public virtual int WriteGcodeFromGcodeEditor(StreamWriter sw)
        {
            int count = 0;
            foreach (byte[] line in GcodeEditor.gcodeBytesList)
            {
                sw.WriteLine(Encoding.ASCII.GetString(line));
                count++;
            }
            return count;
        }

        /// <summary>
        /// Appends this object's tool path, without header or ending, once for every cell of the
        /// repeat grid.
        /// </summary>
        public virtual void GenerateGCodeWithoutHeader(StringBuilder sb)
        {
            for (int j = 0; j < Math.Max(1, RepeatYNum); j++)
                for (int i = 0; i < Math.Max(1, RepeatXNum); i++)
                    AppendToolPath(sb, xOffset + i * RepeatXOffset, yOffset + j * RepeatYOffset);
        }

        /// <summary>Appends one copy of the tool path placed at the given offsets.</summary>
        protected virtual void AppendToolPath(StringBuilder sb, float xOff, float yOff)
        {
        }

        /// <summary>Writes a message to the log box given by the composer, and tells its listeners.</summary>
        public void LogMessage(string text)
        {
            if (GcodeLogBox is TextBoxBase tb) tb.AppendText(text + Environment.NewLine);
            else if (GcodeLogBox is ListBox lb) lb.Items.Add(text);
            RequireUpdateErrorMessages?.Invoke(text);
        }
        #endregion
    }
}
