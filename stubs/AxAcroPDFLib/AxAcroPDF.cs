// Stand-in for the Adobe Acrobat PDF ActiveX control (AxAcroPDFLib.AxAcroPDF), which is COM/Windows-only
// and served by no registry. It renders no PDF: it shows the path of the file it was asked to load.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private readonly Label label = new Label();

        public AxAcroPDF()
        {
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "No PDF loaded";
            Controls.Add(label);
        }

        /// <summary>Loads the file for display; true when the file exists.</summary>
        public bool LoadFile(string fileName)
        {
            bool found = File.Exists(fileName);
            label.Text = (found ? "PDF: " : "PDF not found: ") + fileName;
            return found;
        }

        // Designer code of ActiveX hosts brackets the property set-up with these.
        public void BeginInit() { }
        public void EndInit() { }
    }
}
