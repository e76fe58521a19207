using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// The root of the project tree. It holds the project's settings and builds the frame of a
    /// generated program: the text of the pre- and post-recipes (G-code files, .rcp) and the
    /// header and ending made from the project's machining settings. In simulation it loads
    /// the print file and draws it layer by layer.
    /// </summary>
    [Serializable]
    public class ProjectActionObject : GcodeActionObject
    {
        /// <summary>The recipe file whose text goes before the header.</summary>
        public string PRERECIPEFORGCODE { get; set; } = "";
        /// <summary>The recipe file whose text goes after the ending.</summary>
        public string POSTRECIPEFORGCODE { get; set; } = "";

        /// <summary>The last layer the simulation shows (1 = first); all layers after a load.</summary>
        public int LastLayerToDisplay { get; set; }

        [XmlIgnore] public Color[] HeadStlColors;

        /// <summary>The recipe text read so far for the program being built.</summary>
        [XmlIgnore] public StringBuilder RecipeText = new StringBuilder();

        public ProjectActionObject()
        {
            actionType = ActionType.Project;
        }

        /// <summary>Loads the print file for the simulation; the root does not watch it for changes.</summary>
        public override bool LoadFile(string filename, bool IsReload = false)
        {
            bool ok = base.LoadFile(filename, IsReload);
            fileSystemWatcher.EnableRaisingEvents = false;
            LastLayerToDisplay = numberOfLayersTall;
            return ok;
        }

        static string F(float v)
        {
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The lines of a recipe file joined with '\n'; "" when no recipe is chosen or its file is gone.
        /// </summary>
        static string ReadRecipe(string recipeFile)
        {
            if (string.IsNullOrWhiteSpace(recipeFile) || !File.Exists(recipeFile)) return "";
            string[] lines = File.ReadAllLines(recipeFile);
            return string.Join("\n", lines).TrimEnd('\n');
        }

        /// <summary>Starts a new program: forgets the recipe text read before, reads this recipe and returns its text.</summary>
        public string ClearTextAndReadRecipe(string recipeFile)
        {
            RecipeText.Clear();
            string text = ReadRecipe(recipeFile);
            RecipeText.Append(text);
            return text;
        }

        /// <summary>Reads the last recipe of the program (after its ending) and returns its text.</summary>
        public string LastTextReadReceipe(string recipeFile)
        {
            string text = ReadRecipe(recipeFile);
            if (RecipeText.Length > 0 && text.Length > 0) RecipeText.Append('\n');
            RecipeText.Append(text);
            return text;
        }

        /// <summary>
        /// The program's header: millimetres and absolute moves, the tool (head) chosen and
        /// coolant on when asked. (The composer adds the lift to the clearance height.)
        /// </summary>
        public string CreateGcodeHeader()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("; Header of ").Append(string.IsNullOrEmpty(fullFileName) ? TEXT : Path.GetFileName(fullFileName)).Append('\n');
            sb.Append("G21 ; mm\n");
            sb.Append("G90 ; absolute\n");
            if (ToolPosition > 0) sb.Append('T').Append(ToolPosition).Append('\n');
            if (Coolant) sb.Append("M8\n");
            return sb.ToString();
        }

        /// <summary>The program's ending: a lift to the clearance height, coolant off, back to X0 Y0.</summary>
        public string CreateEndingGcode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("; Ending\n");
            sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
            if (Coolant) sb.Append("M9\n");
            sb.Append("G0 X0 Y0\n");
            return sb.ToString();
        }

        /// <summary>Empties the simulation model.</summary>
        public void clearVisualBuffer()
        {
            visual.moves.Clear();
            visual.layers.Clear();
            visual.stats();
            ListLayerInfos.Clear();
            LastLayerToDisplay = 0;
        }

        /// <summary>
        /// Draws the simulation: the working moves up to LastLayerToDisplay (only that layer when
        /// singleLayer), coloured by head; while playing, the travel moves too.
        /// </summary>
        public void Add3DVectorsToGL(Color[] headColors, bool singleLayer, bool playing)
        {
            int last = LastLayerToDisplay <= 0 ? ListLayerInfos.Count : Math.Min(LastLayerToDisplay, ListLayerInfos.Count);
            int lastLine = last > 0 ? ListLayerInfos[last - 1].EndLine : int.MaxValue;
            int firstLine = singleLayer && last > 0 ? ListLayerInfos[last - 1].StartLine : 0;
            GL.PushMatrix();
            GL.Translate(xOffset, yOffset, zOffset);
            GL.Begin(PrimitiveType.Lines);
            foreach (GCodeMove m in visual.moves)
            {
                if (m.Line < firstLine || m.Line > lastLine) continue;
                if (!m.Working && !playing) continue;
                Color c = !m.Working ? Color.Gray
                    : headColors != null && m.Head >= 0 && m.Head < headColors.Length ? headColors[m.Head] : COLOR;
                GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
                GL.Vertex3(m.From);
                GL.Vertex3(m.To);
            }
            GL.End();
            GL.PopMatrix();
        }
    }
}
