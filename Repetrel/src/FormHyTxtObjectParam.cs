using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// Dialog for a new text (laser lettering) object: the text, font, size and whether it is a
    /// serial number. OK asks where to save it, writes the .hytxt file (the FontActionObject as
    /// XML) and leaves its path in fullpath.
    /// </summary>
    public class FormHyTxtObjectParam : Form
    {
        public string fullpath = "";
        TextBox textBoxText = new TextBox { Left = 90, Top = 10, Width = 200, Text = "Text" };
        TextBox textBoxFont = new TextBox { Left = 90, Top = 40, Width = 200, Text = "Arial" };
        NumericUpDown nudSize = new NumericUpDown { Left = 90, Top = 70, Width = 80, Minimum = 1, Maximum = 1000, Value = 20 };
        CheckBox cbSerial = new CheckBox { Left = 90, Top = 100, Width = 200, Text = "Serial number" };

        public FormHyTxtObjectParam()
        {
            Text = "New text object";
            ClientSize = new System.Drawing.Size(300, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Left = 10, Top = 13, Width = 75, Text = "Text" });
            Controls.Add(new Label { Left = 10, Top = 43, Width = 75, Text = "Font" });
            Controls.Add(new Label { Left = 10, Top = 73, Width = 75, Text = "Size (pt)" });
            Controls.AddRange(new Control[] { textBoxText, textBoxFont, nudSize, cbSerial });
            Button ok = new Button { Left = 130, Top = 135, Text = "OK" };
            Button cancel = new Button { Left = 215, Top = 135, Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += buttonOK_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Text object (*.hytxt)|*.hytxt", FileName = textBoxText.Text + ".hytxt" })
            {
                if (sfd.ShowDialog(this) != DialogResult.OK) return;
                fullpath = sfd.FileName;
            }
            FontActionObject text = new FontActionObject();
            text.TEXT = textBoxText.Text;
            text.FontName = textBoxFont.Text;
            text.FontSize = (float)nudSize.Value;
            text.ISSERIALNUMBER = cbSerial.Checked;
            using (FileStream fs = File.Create(fullpath))
                new XmlSerializer(typeof(FontActionObject)).Serialize(fs, text);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Window showing one SLA slice image at a time (the image the projector would show).</summary>
    public class SLAImagePreviewWindow : Form
    {
        public PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = System.Drawing.Color.Black };

        public SLAImagePreviewWindow()
        {
            Text = "SLA preview";
            Controls.Add(pictureBox);
        }
    }
}
