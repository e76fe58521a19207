/*
 * Asks whether to update and shows the installed revision. "Update now" opens a file chooser and
 * starts the chosen program, while "Later" or Escape closes the dialog with Cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>
    /// The software update dialog: shows the installed revision and lets the user update now,
    /// by choosing the downloaded update program, which is then started, or later.
    /// </summary>
    public class UpdateDecisionForm : Form
    {
        public UpdateDecisionForm()
        {
            Text = "Software update";
            ClientSize = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label
            {
                Text = "Installed: Repetrel Rev" + RevisionHistory.MajorStep + "\nUpdate now with a downloaded update program?",
                Location = new Point(10, 10),
                Size = new Size(340, 60)
            });
            // This button has no DialogResult, so backing out of the file chooser leaves the
            // dialog open for another try.
            Button now = new Button { Text = "Update now…", Location = new Point(150, 80), Width = 100 };
            Button later = new Button { Text = "Later", Location = new Point(260, 80), DialogResult = DialogResult.Cancel };
            now.Click += buttonUpdateNow_Click;
            Controls.Add(now);
            Controls.Add(later);
            CancelButton = later;
        }

        void buttonUpdateNow_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Programs (*.exe;*.msi)|*.exe;*.msi|All Files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // Only after the chosen program has been started does setting DialogResult close
                // this dialog with OK.
                Process.Start(dialog.FileName);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
