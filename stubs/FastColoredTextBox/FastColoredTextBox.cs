// Stand-in for the third-party code-editor control FastColoredTextBoxNS.FastColoredTextBox
// (served by no registry). A plain RichTextBox-based control with the members the program calls:
// Text, SelectedText, AppendText, Clear, the TextChanged/SelectionChanged/mouse events (all from
// RichTextBox), plus OpenFile and SaveToFile. No syntax colouring, folding or line numbers.
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : RichTextBox
    {
        public FastColoredTextBox()
        {
            // A code editor: fixed-pitch font, no wrapping, no link detection.
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
            WordWrap = false;
            DetectUrls = false;
            HideSelection = false;
            AcceptsTab = true;
        }

        /// <summary>Loads a text file into the editor (encoding taken from its byte-order mark, else UTF-8).</summary>
        public void OpenFile(string fileName)
        {
            Text = File.ReadAllText(fileName);
        }

        /// <summary>Loads a text file in the given encoding.</summary>
        public void OpenFile(string fileName, Encoding enc)
        {
            Text = File.ReadAllText(fileName, enc);
        }

        /// <summary>Writes the editor's text to a file in the given encoding.</summary>
        public void SaveToFile(string fileName, Encoding enc)
        {
            File.WriteAllText(fileName, Text, enc);
        }
    }
}
