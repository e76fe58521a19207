using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>Shapes a new text object before it is added: its text, font and size, drawn in the 3D view while the panel shows.</summary>
    public class PanelText : UserControl
    {
        public ProjectComposer projectComposer;
        public FontActionObject actionObjectForCreation = new FontActionObject();
        public TextBox txtText = new TextBox { Text = "Text" };
        public NumericUpDown NUDFontSize = PanelLayout.Nud(1, 1000, 20);

        public PanelText()
        {
            actionObjectForCreation.TEXT = txtText.Text;
            PanelLayout.Row(this, "Text", txtText).TextChanged += (s, e) => UpdateText();
            PanelLayout.Row(this, "Size (pt)", NUDFontSize).ValueChanged += (s, e) => UpdateText();
            PanelLayout.NameFields(this);
        }

        void UpdateText()
        {
            actionObjectForCreation.TEXT = txtText.Text;
            actionObjectForCreation.FontSize = (float)NUDFontSize.Value;
            actionObjectForCreation.UpdateText();
            projectComposer?.RequestReDraw3D();
        }

        public void Add3DVectorsToGL()
        {
            actionObjectForCreation.Add3DVectorsToGL();
        }
    }
}
