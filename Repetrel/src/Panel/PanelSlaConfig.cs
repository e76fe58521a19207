using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>SLA printing: LCD resolution and pixel pitch (which give the fixture size), exposure, waits and paths.</summary>
    public class PanelSlaConfig : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NudSLAPitchMicrons = PanelLayout.Nud(1, 1000, 50);
        public NumericUpDown NudSLAExposuureTime = PanelLayout.Nud(0, 100000, 8000);
        public NumericUpDown NudSLAWaitTime = PanelLayout.Nud(0, 100000, 1000);
        public NumericUpDown NudSLAOpacity = PanelLayout.Nud(0, 255, 255);
        public ComboBox cmbSLALCDResolution = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtSLAGcodePath = new TextBox();
        public TextBox txtSLASequenceImageFolder = new TextBox();

        public PanelSlaConfig()
        {
            cmbSLALCDResolution.Items.AddRange(new object[] { "2560x1440", "3840x2160", "1920x1080" });
            cmbSLALCDResolution.SelectedIndex = 0;
            PanelLayout.Row(this, "LCD resolution", cmbSLALCDResolution);
            PanelLayout.Row(this, "Pixel pitch (um)", NudSLAPitchMicrons);
            PanelLayout.Row(this, "Exposure (ms)", NudSLAExposuureTime);
            PanelLayout.Row(this, "Wait (ms)", NudSLAWaitTime);
            PanelLayout.Row(this, "Opacity", NudSLAOpacity);
            PanelLayout.Row(this, "G-code path", txtSLAGcodePath);
            PanelLayout.Row(this, "Image folder", txtSLASequenceImageFolder);
            PanelLayout.NameFields(this);
        }

        /// <summary>The LCD's printable area in mm: its pixels times the pitch ("2560x1440" at 50 um gives 128 x 72). Empty when the resolution does not read.</summary>
        public SizeF getFixtureSize()
        {
            string[] wh = (cmbSLALCDResolution.Text ?? "").Split('x');
            if (wh.Length != 2 || !int.TryParse(wh[0], out int w) || !int.TryParse(wh[1], out int h)) return SizeF.Empty;
            float mm = (float)NudSLAPitchMicrons.Value / 1000f;
            return new SizeF(w * mm, h * mm);
        }
    }
}
