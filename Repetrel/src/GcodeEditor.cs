using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Repetrel.GcodeClasses
{
    /// <summary>How the editor treats its text: as G-code, or as other text (raw files, point clouds).</summary>
    public enum PARSE_MODE
    {
        GCODE,
        OTHER,
    }

    /// <summary>Text an editor hands on to be printed.</summary>
    public class GcodeEditorEventArgs : EventArgs
    {
        public string Text { get; set; }

        public GcodeEditorEventArgs() { }

        public GcodeEditorEventArgs(string text)
        {
            Text = text;
        }
    }

    public delegate void SendSelectedTextToPrint(object sender, GcodeEditorEventArgs e);
    public delegate void SendSelectedTextToPrintWithoutStartingJob(object sender, GcodeEditorEventArgs e);
    public delegate void RequestResetOffsetEvent(object sender, EventArgs e);

    /// <summary>
    /// The text editor that holds an action object's code. gcodeBytesList is its text split into
    /// lines (ASCII bytes, without line ends), rebuilt whenever the text has changed.
    /// </summary>
    public class GcodeEditor : RichTextBox
    {
        public delegate void simpleDelegate();
        public delegate void listParamDelegate(string[] filePaths);
        public delegate void SimpleIntelegate(string text, bool findReplace);

        public simpleDelegate RequestSaveAs;
        public simpleDelegate RequestUpdateVisualInformation;
        public simpleDelegate RequestRedraw3D;
        public listParamDelegate RequestOpenFiles;
        public SimpleIntelegate RequestFindReplace;

        public event SendSelectedTextToPrint SendTextToPrint;
        public event SendSelectedTextToPrintWithoutStartingJob SendTextToPrintWithoutStartingJob;
        public event RequestResetOffsetEvent requestResetEvent;

        /// <summary>The file the text was read from.</summary>
        public string FilePath { get; set; } = "";

        public PARSE_MODE ParseMode { get; set; } = PARSE_MODE.GCODE;

        /// <summary>True when a line of the text starts with M30 (a program end).</summary>
        public bool IsM30Code { get; private set; }

        readonly List<byte[]> lines = new List<byte[]>();
        bool linesOutdated = true;

        public GcodeEditor()
        {
            Multiline = true;
            WordWrap = false;
            ScrollBars = RichTextBoxScrollBars.Both;
            AllowDrop = true;
            // The reset names the editor's object (its Tag) as the sender.
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Send selected text to printer", null, (s, e) => SendTextToPrint?.Invoke(this, new GcodeEditorEventArgs(SelectedText)));
            ContextMenuStrip.Items.Add("Send selected text without starting a job", null, (s, e) => SendTextToPrintWithoutStartingJob?.Invoke(this, new GcodeEditorEventArgs(SelectedText)));
            ContextMenuStrip.Items.Add("Reset offset", null, (s, e) => requestResetEvent?.Invoke(Tag, EventArgs.Empty));
            ContextMenuStrip.Items.Add("Save as", null, (s, e) => RequestSaveAs?.Invoke());
            ContextMenuStrip.Items.Add("Find", null, (s, e) => RequestFindReplace?.Invoke(SelectedText, false));
            ContextMenuStrip.Items.Add("Find and replace", null, (s, e) => RequestFindReplace?.Invoke(SelectedText, true));
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            base.OnDragEnter(e);
        }

        /// <summary>Files dropped on the editor are handed on to be opened.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] files) RequestOpenFiles?.Invoke(files);
            base.OnDragDrop(e);
        }

        public List<byte[]> gcodeBytesList
        {
            get
            {
                if (linesOutdated) SplitLines(Text ?? "");
                return lines;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                linesOutdated = true;
            }
        }

        void SplitLines(string text)
        {
            lines.Clear();
            IsM30Code = false;
            using (StringReader sr = new StringReader(text))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.TrimStart().StartsWith("M30")) IsM30Code = true;
                    lines.Add(Encoding.ASCII.GetBytes(line));
                }
            }
            linesOutdated = false;
        }

        /// <summary>
        /// Reads a file into the editor. A point cloud is read as other text, not as G-code.
        /// Returns false when the file does not exist.
        /// </summary>
        public bool ReadFile(string fileName, bool pointCloud)
        {
            if (!File.Exists(fileName)) return false;
            FilePath = fileName;
            if (pointCloud) ParseMode = PARSE_MODE.OTHER;
            string text = File.ReadAllText(fileName);
            Text = text;
            SplitLines(Text ?? "");
            return true;
        }

        /// <summary>Inserts a command as its own line at the caret.</summary>
        public void InsertCommand(string command)
        {
            SelectedText = command + Environment.NewLine;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            linesOutdated = true;
            base.OnTextChanged(e);
            RequestUpdateVisualInformation?.Invoke();
        }
    }
}
