using System;
using System.Globalization;
using System.Text;

namespace Repetrel
{
    /// <summary>
    /// One parsed G-code line in compact form. compressedCommand holds the G number (G1 = 1,
    /// G53 = 0x35, G54..G59 = 0x36..0x3B) except G0, which is 0x32 because 0 means "no G
    /// command"; an M code is 1000 + its number. The words X, Y, Z, E, F and Q (a probe value)
    /// are read with has-flags; the comment is the text after ';' or inside '(' ')'.
    /// </summary>
    public class GCodeShort
    {
        public const int G0Code = 0x32;
        public const int MCodeBase = 1000;

        public string Text = "";
        public string comment = "";
        public int compressedCommand = 0;
        /// <summary>The line's G command; Other for M codes and lines without a G word.</summary>
        public GCodeEnum Type => compressedCommand == G0Code ? GCodeEnum.G0 : (compressedCommand > 0 && compressedCommand < MCodeBase ? (GCodeEnum)compressedCommand : GCodeEnum.Other);
        public bool IsCommentLine = false;
        public bool hasX, hasY, hasZ, hasE, hasF, hasQ;
        public float x, y, z, e, f, q;

        public GCodeShort() { }

        public GCodeShort(byte[] line)
        {
            Text = line == null ? "" : Encoding.ASCII.GetString(line).TrimEnd('\r', '\n');
            parse();
        }

        public GCodeShort(string line)
        {
            Text = line ?? "";
            parse();
        }

        /// <summary>Parses Text as a G-code line.</summary>
        public void parse()
        {
            Reset();
            string code = SplitComment(Text);
            string trimmed = Text.TrimStart();
            IsCommentLine = trimmed.Length > 0 && code.Trim().Length == 0;
            ReadWords(code, true);
        }

        /// <summary>
        /// Parses a probe line: only the coordinate words X, Y, Z and the value Q are read (a ':'
        /// after the letter is allowed, as in "X:10.0").
        /// </summary>
        public void parsePointCloud(string probe)
        {
            Text = probe ?? "";
            Reset();
            ReadWords(SplitComment(Text), false);
        }

        void Reset()
        {
            comment = "";
            compressedCommand = 0;
            IsCommentLine = false;
            hasX = hasY = hasZ = hasE = hasF = hasQ = false;
            x = y = z = e = f = q = 0;
        }

        string SplitComment(string line)
        {
            int semi = line.IndexOf(';');
            int paren = line.IndexOf('(');
            int cut = semi < 0 ? paren : (paren < 0 ? semi : Math.Min(semi, paren));
            if (cut < 0) return line;
            comment = line.Substring(cut).Trim();
            return line.Substring(0, cut);
        }

        void ReadWords(string code, bool withCommands)
        {
            int i = 0;
            while (i < code.Length)
            {
                char letter = char.ToUpperInvariant(code[i]);
                if (letter < 'A' || letter > 'Z') { i++; continue; }
                int j = i + 1;
                if (j < code.Length && code[j] == ':') j++;
                int start = j;
                while (j < code.Length && (char.IsDigit(code[j]) || code[j] == '.' || code[j] == '-' || code[j] == '+')) j++;
                if (j == start) { i++; continue; }
                float value;
                if (!float.TryParse(code.Substring(start, j - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) { i = j; continue; }
                switch (letter)
                {
                    case 'X': hasX = true; x = value; break;
                    case 'Y': hasY = true; y = value; break;
                    case 'Z': hasZ = true; z = value; break;
                    case 'E': hasE = true; e = value; break;
                    case 'F': hasF = true; f = value; break;
                    case 'Q': hasQ = true; q = value; break;
                    case 'G':
                        if (withCommands && compressedCommand == 0)
                            compressedCommand = (int)value == 0 ? G0Code : (int)value;
                        break;
                    case 'M':
                        if (withCommands && compressedCommand == 0) compressedCommand = MCodeBase + (int)value;
                        break;
                }
                i = j;
            }
        }
    }
}
