/*
 * Shows the stored mail settings in a fixed-size dialog, each row filled from the registry through
 * RegMemory, with a default when nothing is stored. Every field is written back only when OK is
 * clicked; Cancel or closing the window leaves the stored values untouched. The OK Click handler
 * runs before the dialog closes with DialogResult.OK, so a caller reading the registry after
 * ShowDialog sees the new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace Repetrel
{
    /// <summary>
    /// The e-mail settings dialog: the SMTP server, port, SSL, sign-in name and password, and the
    /// address mail goes to by default. OK stores them in the registry, where EmailForm reads
    /// them.
    /// </summary>
    public class SettingsEmailForm : Form
    {
        /// <summary>
        /// These fields are public so a caller can read or preset them after construction; the
        /// constructor has already loaded them from the registry.
        /// </summary>
        public TextBox txtServer, txtPort, txtUser, txtPassword, txtSendTo;
        public CheckBox checkSsl;

        public SettingsEmailForm()
        {
            Text = "E-mail settings";
            ClientSize = new Size(380, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtServer = AddRow("SMTP server", 10, RegMemory.GetString("emailSmtpServer", ""));
            txtPort = AddRow("Port", 40, RegMemory.GetInt("emailSmtpPort", 587).ToString());
            txtUser = AddRow("User name", 70, RegMemory.GetString("emailUser", ""));
            txtPassword = AddRow("Password", 100, RegMemory.GetString("emailPassword", ""));
            txtPassword.UseSystemPasswordChar = true;
            txtSendTo = AddRow("Send to", 130, RegMemory.GetString("emailSendTo", ""));
            checkSsl = new CheckBox { Text = "Use SSL", Location = new Point(120, 160), Checked = RegMemory.GetBool("emailSmtpSsl", true) };
            Controls.Add(checkSsl);
            Button ok = new Button { Text = "OK", Location = new Point(200, 195), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Location = new Point(290, 195), DialogResult = DialogResult.Cancel };
            ok.Click += buttonOK_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Adds a caption and a text box on one row at height y. The caption sits 3 pixels lower so
        /// its text lines up with the box's text.
        /// </summary>
        TextBox AddRow(string label, int y, string value)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), AutoSize = true });
            TextBox box = new TextBox { Location = new Point(120, y), Width = 250, Text = value };
            Controls.Add(box);
            return box;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            int port;
            // A port that is not a whole number, such as an empty box or "abc", is stored as 587,
            // the same default the constructor shows.
            if (!int.TryParse(txtPort.Text, out port)) port = 587;
            RegMemory.SetString("emailSmtpServer", txtServer.Text);
            RegMemory.SetInt("emailSmtpPort", port);
            RegMemory.SetString("emailUser", txtUser.Text);
            RegMemory.SetString("emailPassword", txtPassword.Text);
            RegMemory.SetString("emailSendTo", txtSendTo.Text);
            RegMemory.SetBool("emailSmtpSsl", checkSsl.Checked);
        }
    }
}
