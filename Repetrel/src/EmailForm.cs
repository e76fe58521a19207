/*
 * A mail dialog built in code, with the "To" field filled from a stored value and a list of
 * attached file paths. Send reads the SMTP server, port (587 by default), SSL (on by default) and
 * the optional login from RegMemory, then mails the message. On success it closes the dialog with
 * OK. Any exception is shown in a message box and leaves the form open for another try.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Utils;

namespace Repetrel
{
    /// <summary>
    /// The e-mail window: from, to, subject, text and attached files; Send mails it through the
    /// SMTP server of the e-mail settings (SettingsEmailForm).
    /// </summary>
    public class EmailForm : Form
    {
        public TextBox txtSendFrom, txtSendTo, txtSubjectLine, txtBody;
        public List<string> attachments = new List<string>();
        public ListBox listBoxAttachments;

        public EmailForm()
        {
            Text = "Send e-mail";
            ClientSize = new Size(480, 420);
            txtSendFrom = AddRow("From", 10);
            txtSendTo = AddRow("To", 40);
            // The stored address is only read here; this form never writes it back.
            txtSendTo.Text = RegMemory.GetString("emailSendTo", "");
            txtSubjectLine = AddRow("Subject", 70);
            txtBody = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 100), Size = new Size(460, 170) };
            Controls.Add(txtBody);
            listBoxAttachments = new ListBox { Location = new Point(10, 280), Size = new Size(460, 95) };
            Controls.Add(listBoxAttachments);
            Button add = new Button { Text = "Attach…", Location = new Point(10, 385) };
            Button send = new Button { Text = "Send", Location = new Point(300, 385) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(390, 385), DialogResult = DialogResult.Cancel };
            add.Click += buttonAttach_Click;
            send.Click += buttonSend_Click;
            Controls.Add(add);
            Controls.Add(send);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        /// <summary>
        /// Each row has its label on the left and a 400-pixel text box at x 70; the box is returned
        /// so the caller can keep it.
        /// </summary>
        TextBox AddRow(string label, int y)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), AutoSize = true });
            TextBox box = new TextBox { Location = new Point(70, y), Width = 400 };
            Controls.Add(box);
            return box;
        }

        void buttonAttach_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // attachments and the list box are filled together. The list is what Send uses,
                // and the list box only shows it.
                attachments.Add(dialog.FileName);
                listBoxAttachments.Items.Add(dialog.FileName);
            }
        }

        void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The MailMessage constructor throws on an empty or malformed address; the catch
                // below reports it like any send failure.
                using (MailMessage message = new MailMessage(txtSendFrom.Text, txtSendTo.Text, txtSubjectLine.Text, txtBody.Text))
                using (SmtpClient client = new SmtpClient(RegMemory.GetString("emailSmtpServer", ""), RegMemory.GetInt("emailSmtpPort", 587)))
                {
                    foreach (string file in attachments) message.Attachments.Add(new Attachment(file));
                    client.EnableSsl = RegMemory.GetBool("emailSmtpSsl", true);
                    string user = RegMemory.GetString("emailUser", "");
                    // Credentials are set only when a user name is stored; otherwise no login is
                    // given.
                    if (user != "") client.Credentials = new NetworkCredential(user, RegMemory.GetString("emailPassword", ""));
                    client.Send(message);
                }
                // Setting DialogResult closes the form when it was shown with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("The mail was not sent: " + ex.Message);
            }
        }
    }
}
