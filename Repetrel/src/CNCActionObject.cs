using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// A CNC (milling) G-code program, read like any G-code file and split into one tool path
    /// per tool change ("T1 M6"): each holds its tool's moves and the description the program
    /// gives the tool in a comment such as "(T1 D=3.175 flat end mill)".
    /// </summary>
    [Serializable]
    public class CNCActionObject : GcodeActionObject
    {
        /// <summary>The main window's G-code editor, handed over by the composer.</summary>
        [XmlIgnore] public FastColoredTextBoxNS.FastColoredTextBox RTBGCodeEditor;

        [XmlIgnore] public List<MillToolAction> ToolPaths = new List<MillToolAction>();

        static readonly Regex ToolComment = new Regex(@"^[(;]\s*T(\d+)\b\s*(.*?)\)?\s*$", RegexOptions.IgnoreCase);
        static readonly Regex ToolChange = new Regex(@"^T(\d+)", RegexOptions.IgnoreCase);

        public CNCActionObject() : base(GCODEFILETYPE.NC)
        {
            actionType = ActionType.CNCFile;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload)) return false;
            if (!FileToBigDisplayOnly1E6lines) CreateToolPaths();
            return true;
        }

        /// <summary>Splits the program's moves at each tool change into ToolPaths.</summary>
        public void CreateToolPaths()
        {
            ToolPaths = new List<MillToolAction>();
            Dictionary<int, string> descriptions = new Dictionary<int, string>();
            List<int> changeLines = new List<int>();
            List<int> changeTools = new List<int>();
            for (int i = 0; i < MyGcodeList.Count; i++)
            {
                string line = System.Text.Encoding.ASCII.GetString(MyGcodeList[i]).Trim();
                Match c = ToolComment.Match(line);
                if (c.Success)
                {
                    int t = int.Parse(c.Groups[1].Value);
                    if (!descriptions.ContainsKey(t)) descriptions[t] = ("T" + t + " " + c.Groups[2].Value).Trim();
                    continue;
                }
                Match m = ToolChange.Match(line);
                if (!m.Success) continue;
                int tool = int.Parse(m.Groups[1].Value);
                GCodeShort gs = new GCodeShort(line);
                if (gs.comment.Length > 0 && !descriptions.ContainsKey(tool))
                    descriptions[tool] = ("T" + tool + " " + gs.comment.Trim('(', ')', ';', ' ')).Trim();
                changeLines.Add(i);
                changeTools.Add(tool);
            }
            // Moves before the first tool change belong to the tool that was in the spindle (0).
            if (changeLines.Count == 0 || visual.moves.Any(mv => mv.Line < changeLines[0]))
            {
                changeLines.Insert(0, 0);
                changeTools.Insert(0, 0);
            }
            for (int k = 0; k < changeLines.Count; k++)
            {
                int start = changeLines[k];
                int end = k + 1 < changeLines.Count ? changeLines[k + 1] - 1 : MyGcodeList.Count - 1;
                int tool = changeTools[k];
                MillToolAction ta = new MillToolAction
                {
                    toolNumber = tool,
                    StartLine = start,
                    EndLine = end,
                    ToolDescription = descriptions.TryGetValue(tool, out string d) ? d : null,
                    FULLFILENAME = FULLFILENAME,
                };
                ta.Moves = visual.moves.Where(mv => mv.Line >= start && mv.Line <= end).ToList();
                ta.TEXT = ta.ToolDescription ?? "T" + tool;
                ToolPaths.Add(ta);
            }
        }

        /// <summary>Layer number (1 = first) of a program line; 0 before the first layer.</summary>
        int LayerOfLine(int line)
        {
            for (int i = 0; i < ListLayerInfos.Count; i++)
                if (line >= ListLayerInfos[i].StartLine && line <= ListLayerInfos[i].EndLine) return i + 1;
            return 0;
        }

        /// <summary>Draws the cutting moves of layers firstLayer..lastLayer (1 = first), one colour per tool.</summary>
        public void Add3DVectorsToGL(int firstLayer, int lastLayer, Color[] headColors)
        {
            GL.PushMatrix();
            GL.Translate(xOffset, yOffset, zOffset);
            GL.Begin(PrimitiveType.Lines);
            foreach (MillToolAction ta in ToolPaths)
            {
                Color c = headColors != null && headColors.Length > 0 ? headColors[Math.Abs(ta.toolNumber) % headColors.Length] : COLOR;
                if (ISSELECTED) c = SelectedColor;
                GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
                foreach (GCodeMove m in ta.Moves)
                {
                    if (!m.Working) continue;
                    int layer = LayerOfLine(m.Line);
                    if (layer < firstLayer || layer > lastLayer) continue;
                    GL.Vertex3(m.From);
                    GL.Vertex3(m.To);
                }
            }
            GL.End();
            GL.PopMatrix();
        }
    }
}
