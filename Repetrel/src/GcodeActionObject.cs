using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// A G-code (or P-code) program: the file is read into the editor, its lines are kept as
    /// MyGcodeList, and a GCodeVisual gives its moves, layers, heads and print time. A watcher
    /// reloads it when the file changes on disk (unless IsCheckFileChanged is off).
    /// </summary>
    [Serializable]
    public class GcodeActionObject : ActionObject
    {
        public delegate void FinishLoadFileDelegate(ActionObject actionObject);

        /// <summary>Files over this size are read on a worker thread and shown only in part.</summary>
        public const long BigFileSize = 20 * 1000 * 1000;
        /// <summary>The most lines a too-big file shows in the editor.</summary>
        public const int MaxDisplayedLines = 1000000;

        [XmlIgnore] public FileSystemWatcher fileSystemWatcher = new FileSystemWatcher();
        [XmlIgnore] public DateTime LastModifiedTime;
        [XmlIgnore] public bool FileToBigDisplayOnly1E6lines;
        [XmlIgnore] public bool[] headsUsed = new bool[15];
        [XmlIgnore] public List<byte[]> MyGcodeList = new List<byte[]>();
        [XmlIgnore] public GCodeVisual visual;
        [XmlIgnore] public FinishLoadFileDelegate OnFinishLoadFile;
        [XmlIgnore] public Label XSimulatorPosition;
        [XmlIgnore] public Label YSimulatorPosition;
        [XmlIgnore] public Label ZSimulatorPosition;
        [XmlIgnore] public Utils.PrintSettingsInformation printSettingInfo;

        /// <summary>Estimated print time in seconds.</summary>
        public double PrintTime { get; set; }
        public bool isZebra { get; set; }

        public GcodeActionObject() : this(GCODEFILETYPE.NC)
        {
        }

        public GcodeActionObject(GCODEFILETYPE type)
        {
            actionType = ActionType.Gcode;
            GcodeFileType = type;
            visual = new GCodeVisual { parentObject = this };
            fileSystemWatcher.Changed += FileSystemWatcher_Changed;
        }

        void FileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (!IsCheckFileChanged) return;
            // An editor save raises several change events; one reload per second is enough.
            if ((DateTime.Now - LastModifiedTime).TotalSeconds < 1) return;
            LastModifiedTime = DateTime.Now;
            // The watcher reports on a pool thread; a shown editor is filled on its own thread.
            if (GcodeEditor.IsHandleCreated) GcodeEditor.BeginInvoke(new Action(ReloadFile));
            else ReloadFile();
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;

            fileSystemWatcher.Path = Path.GetDirectoryName(Path.GetFullPath(filename));
            fileSystemWatcher.Filter = Path.GetFileName(filename);
            fileSystemWatcher.EnableRaisingEvents = true;
            LastModifiedTime = DateTime.Now;

            FileToBigDisplayOnly1E6lines = new FileInfo(filename).Length > BigFileSize;
            headsUsed = new bool[15];
            if (FileToBigDisplayOnly1E6lines)
            {
                new System.Threading.Thread(ReadBigGcodeFile).Start(this);
                return true;
            }
            GcodeEditor.ReadFile(filename, false);
            MyGcodeList = GcodeEditor.gcodeBytesList;
            UpdateVisualGcode(false);
            OnFinishLoadFile?.Invoke(this);
            return true;
        }

        public override void ReloadFile()
        {
            LoadFile(FULLFILENAME, true);
            base.ReloadFile();
        }

        /// <summary>
        /// Reads a too-big file on a worker thread: all lines go to MyGcodeList, the first
        /// MaxDisplayedLines to the editor; then the visual is built and OnFinishLoadFile called.
        /// </summary>
        public void ReadBigGcodeFile(object state)
        {
            List<byte[]> list = new List<byte[]>();
            StringBuilder shown = new StringBuilder();
            foreach (string line in File.ReadLines(FULLFILENAME))
            {
                list.Add(Encoding.ASCII.GetBytes(line));
                if (list.Count <= MaxDisplayedLines) shown.AppendLine(line);
            }
            MyGcodeList = list;
            Action show = () => GcodeEditor.Text = shown.ToString();
            if (GcodeEditor.IsHandleCreated) GcodeEditor.Invoke(show); else show();
            UpdateVisualGcode(false);
            OnFinishLoadFile?.Invoke(this);
        }

        /// <summary>
        /// Rebuilds the visual from MyGcodeList and takes from it the bounds, layers, heads used
        /// and print time; with redraw the composer is asked to draw again.
        /// </summary>
        public void UpdateVisualGcode(bool redraw)
        {
            List<GCodeShort> codes = MyGcodeList.Select(b => new GCodeShort(b)).ToList();
            visual.HeadFilamentColors = HeadFilamentColors;
            visual.parseGCodeShortArray(codes, false, 0);
            GCodeAnalyzer a = visual.ana;
            if (a.moveCount > 0)
            {
                XMin = a.xMin; XMax = a.xMax;
                YMin = a.yMin; YMax = a.yMax;
                ZMin = a.zMin; ZMax = a.zMax;
            }
            ListLayerInfos.Clear();
            ListLayerInfos.AddRange(visual.layers);
            numberOfLayersTall = visual.layers.Count;
            for (int i = 0; i < headsUsed.Length && i < visual.headsUsed.Length; i++) headsUsed[i] = visual.headsUsed[i];
            PrintTime = a.printingTime;
            GCODEText = MyGcodeList.Select(b => Encoding.ASCII.GetString(b)).ToArray();
            if (redraw) RequestRedraw3D?.Invoke();
        }

        /// <summary>The program's lines; a too-big file is written whole, not only its shown part.</summary>
        public override int WriteGcodeFromGcodeEditor(StreamWriter sw)
        {
            if (!FileToBigDisplayOnly1E6lines) return base.WriteGcodeFromGcodeEditor(sw);
            foreach (byte[] line in MyGcodeList) sw.WriteLine(Encoding.ASCII.GetString(line));
            return MyGcodeList.Count;
        }

        static readonly Regex XYWord = new Regex(@"([XY])(-?\d*\.?\d+)", RegexOptions.IgnoreCase);

        /// <summary>The program's lines with X and Y of every G0..G3 move shifted by the offsets.</summary>
        protected override void AppendToolPath(StringBuilder sb, float xOff, float yOff)
        {
            foreach (byte[] b in GcodeEditor.gcodeBytesList)
            {
                string line = Encoding.ASCII.GetString(b);
                GCodeShort gs = new GCodeShort(line);
                bool move = gs.compressedCommand == GCodeShort.G0Code || (gs.compressedCommand >= 1 && gs.compressedCommand <= 3);
                if (move && (xOff != 0 || yOff != 0))
                {
                    int cut = line.IndexOfAny(new[] { ';', '(' });
                    string code = cut < 0 ? line : line.Substring(0, cut);
                    string rest = cut < 0 ? "" : line.Substring(cut);
                    code = XYWord.Replace(code, m =>
                    {
                        float v = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) + (char.ToUpper(m.Groups[1].Value[0]) == 'X' ? xOff : yOff);
                        return m.Groups[1].Value + v.ToString("0.####", CultureInfo.InvariantCulture);
                    });
                    line = code + rest;
                }
                sb.Append(line).Append('\n');
            }
        }

        public override void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            visual.Paint2D(g, (x, y) => BedToScreen(x + xOffset, y + yOffset, topleft, bedHeight, hRate, vRate));
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            GL.PushMatrix();
            GL.Translate(XOffset, YOffset, zOffset);
            GL.Rotate(rotationZ, Vector3.UnitZ);
            GL.Scale(scaleX, scaleY, scaleZ);
            visual.Paint();
            GL.PopMatrix();
        }
    }
}
