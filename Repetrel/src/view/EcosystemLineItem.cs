/*
 * A WinForms row control that pairs a local application path (a file, or a folder when
 * CHOOSEFOLDER is set) with a web URL, using one shared text box for both. WebURLIsBeingShown
 * decides which of the two values the box shows. It also decides which field the TextChanged
 * handler writes edits back into. The execute button switches the box to the path, and a second
 * click within 700 ms launches the file or opens the folder in Explorer. The URL button switches
 * to the URL, and a quick second click navigates the main browser tab. Double-clicking the box
 * either passes the URL to OpenWebBrowserWithURL or opens a file or folder picker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;

namespace Repetrel.View
{
    public class EcosystemLineItem : UserControl
    {
        /// <summary>
        /// Called with the current URL when the URL button is right-clicked or the box is
        /// double-clicked in URL mode; while null, both actions do nothing.
        /// </summary>
        public stringDelegate OpenWebBrowserWithURL;

        public Button buttonExecute;

        public Button buttonGOTOURL;

        public Label LabelApplicationName;

        public TextBox textBoxEXELocation;

        private string URL = "";

        /// <summary>
        /// Display mode of the shared text box; the button handlers set it before writing text, so
        /// the TextChanged handler routes the text to the right field.
        /// </summary>
        public bool WebURLIsBeingShown = false;

        public string ApplicationPath = "";

        /// <summary>
        /// Selects a folder picker instead of a file picker, and is the only way the execute button
        /// can open a directory in Explorer.
        /// </summary>
        private bool chooseFolder = false;

        /// <summary>
        /// Both click timestamps start at construction time, so a first click within 700 ms of
        /// creating the row already counts as a double click.
        /// </summary>
        private DateTime lastEXEClick = DateTime.Now;

        private DateTime lastWEBClick = DateTime.Now;

        private IContainer components = null;

        public EcosystemLineItem()
        {
            InitializeComponent();
        }

		public void setURL(string _url)
		{
			URL = _url;
            // In path mode the URL is stored but the box keeps showing the path.
            if (WebURLIsBeingShown)
                textBoxEXELocation.Text = URL;
		}

		public string getURL()
		{
			return URL;
		}

        public bool CHOOSEFOLDER
        {
            get { return chooseFolder; }
            set { chooseFolder = value; }
        }

        public string EXELOCATION
        {
            get
            {
                return ApplicationPath;
            }
            set
            {
                ApplicationPath = value;
                // Writing the box here fires TextChanged, which stores the same text back into
                // ApplicationPath because the mode is path.
                if (!WebURLIsBeingShown)
                {
                    textBoxEXELocation.Text = ApplicationPath;
                    if (System.IO.File.Exists(ApplicationPath))
                    {
                        buttonExecute.Image = System.Drawing.Icon.ExtractAssociatedIcon(ApplicationPath).ToBitmap();
                    } else if (Directory.Exists(ApplicationPath))
                    {
                        // Folder rows get a fixed icon from disk if it exists; otherwise the
                        // button image is left unchanged.
                        if (File.Exists("C:\\repetrel\\bin\\Resources\\OpenAllFile.ico"))
                        {
                            buttonExecute.Image = Image.FromFile("C:\\repetrel\\bin\\Resources\\OpenAllFile.ico");
                        }
                    }
                }
            }
        }

        public string LABELTEXT
        {
            get
            {
                return LabelApplicationName.Text;
            }
            set
            {
                LabelApplicationName.Text = value;
            }
        }

        private void buttonShowEXE_Path_Click(object sender, EventArgs e)
        {
            if (!WebURLIsBeingShown)
                textBoxEXELocation.Text = ApplicationPath;
        }

		private void buttonGOTOURL_Click(object sender, EventArgs e)
		{
            // The flag must flip before the text is written, or TextChanged would overwrite
            // ApplicationPath with the URL.
            WebURLIsBeingShown = true;

			textBoxEXELocation.Text = URL;

			//Determine if the time elapsed since last click is less than the set limit: likelihood that double-click was intended.
			TimeSpan diff = DateTime.Now.Subtract(lastWEBClick);
			// Example: clicks at 0 ms and 500 ms navigate on the second click, while clicks 800 ms
			// apart only show the URL. The timestamp updates after every click, so each further
			// quick click navigates again.
			if (diff.TotalMilliseconds < 700)
			{
				try
				{
					Main.BrowserForm.NavigateToURL(textBoxEXELocation.Text);
					Main.main.tabControlView.SelectedTab = Main.main.TPWebBrowser;
				}
				catch (Exception ex)
				{
					// A failure in either the navigation or the tab switch ends up here.
					MessageBox.Show("Invalid URL.  Please try again.");
					Trace.WriteLine(ex);
				}
			}

			//Store the time of last click for determination on next pass
			lastWEBClick = DateTime.Now;
		}

        private void buttonExecute_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown runs before Click. A non-left press only switches the box to the URL,
            // since Click follows the left button.
            if (e.Button == MouseButtons.Left)
            { 
                WebURLIsBeingShown = false;
                textBoxEXELocation.Text = ApplicationPath;
            }
            else
            {
                WebURLIsBeingShown = true;
                textBoxEXELocation.Text = URL;
            }
        }

        private void buttonGOTOURL_MouseDown(object sender, MouseEventArgs e)
        {
            // Left clicks are handled by buttonGOTOURL_Click; only the right button forwards the
            // URL.
            if (e.Button == MouseButtons.Right)
            {
                if (OpenWebBrowserWithURL == null)
                    return;

                OpenWebBrowserWithURL(URL);
            }
        }

		private void textBoxEXELocation_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            if (WebURLIsBeingShown)
            {
                if (OpenWebBrowserWithURL == null)
                    return;

                OpenWebBrowserWithURL(URL);
            }
            else
            {
                if (!CHOOSEFOLDER)
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();

                    if ((textBoxEXELocation.Text != "") && (textBoxEXELocation.Text != null))
                    {
                        // GetDirectoryName throws on malformed paths; the dialog then opens in its
                        // default directory.
                        try
                        {
                            string DirPath = Path.GetDirectoryName(textBoxEXELocation.Text);
                            openFileDialog1.InitialDirectory = DirPath;
                        }
                        catch (Exception)
                        {
                            //do nothing
                        }
                    }

                    if (DialogResult.OK == openFileDialog1.ShowDialog())
                    {
                        // Assigning through EXELOCATION rather than the field also refreshes the
                        // box and the button icon.
                        EXELOCATION = openFileDialog1.FileName;
                    }
                }
                else
                {
                    FolderBrowserDialog openFolderDialog1 = new FolderBrowserDialog();

                    if ((textBoxEXELocation.Text != "") && (textBoxEXELocation.Text != null))
                    {
                        try
                        {
                            // Only an existing directory is preselected in the folder dialog.
                            if (System.IO.Directory.Exists(textBoxEXELocation.Text))
                            {
                                string DirPath = textBoxEXELocation.Text;
                                openFolderDialog1.SelectedPath = DirPath;
                            }
                        }
                        catch (Exception)
                        {
                            //do nothing
                        }
                    }
                    if (DialogResult.OK == openFolderDialog1.ShowDialog())
                    {
                        EXELOCATION = openFolderDialog1.SelectedPath;
                    }
                }
            }
		}
		
		private void textBoxEXELocation_TextChanged(object sender, EventArgs e)
		{
            // Keeps the box and the backing field in sync as the user types, in whichever mode is
            // active.
            if (WebURLIsBeingShown)
            {
                URL = textBoxEXELocation.Text;
            }
            else
            {
                ApplicationPath = textBoxEXELocation.Text;
            }
		}
		
		private void buttonExecute_Click(object sender, EventArgs e)
		{
            // Same ordering as the URL button: set path mode first so TextChanged writes into
            // ApplicationPath.
            WebURLIsBeingShown = false;
			textBoxEXELocation.Text = ApplicationPath;

			//Determine if the time elapsed since last click is less than the set limit: likelihood that double-click was intended.
			TimeSpan diff = DateTime.Now.Subtract(lastEXEClick);
			if (diff.TotalMilliseconds < 700)
			{
				try
				{
                    // A folder path fails File.Exists, so folder rows are opened in Explorer by
                    // the Directory.Exists branch below.
                    if (File.Exists(textBoxEXELocation.Text))
                    {
                        // Example: "C:\tools\foo.exe" becomes "foo", and any running process named
                        // foo blocks the launch, whatever its path.
                        string target = Path.GetFileNameWithoutExtension(textBoxEXELocation.Text);
                        Process[] existing = Process.GetProcessesByName(target);
                        if(existing.Length > 0)
                        {
                            MessageBox.Show("An instance of the selected application is already running/starting up.  Please use that instance.");
                        }
                        else
                        {
                            Process.Start(textBoxEXELocation.Text);
                        }
                    }
                    else if (CHOOSEFOLDER && Directory.Exists(textBoxEXELocation.Text))
                    {
                        // The path is quoted so a folder name with spaces reaches Explorer as one
                        // argument.
                        Process.Start("explorer.exe", "\"" + textBoxEXELocation.Text + "\"");
                    }
                    else
                    {
                        MessageBox.Show("Invalid EXE path.  Please try again.");
                    }
                }
				catch (Exception ex)
				{
					// Start failures are only traced, so the user sees no message.
					Trace.WriteLine(ex);
				}
			}

			//Store the time of last click for determination on next pass
			lastEXEClick = DateTime.Now;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcosystemLineItem));
            this.buttonExecute = new System.Windows.Forms.Button();
            this.buttonGOTOURL = new System.Windows.Forms.Button();
            this.LabelApplicationName = new System.Windows.Forms.Label();
            this.textBoxEXELocation = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonExecute
            // 
            this.buttonExecute.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExecute.Location = new System.Drawing.Point(153, 1);
            this.buttonExecute.MaximumSize = new System.Drawing.Size(55, 48);
            this.buttonExecute.MinimumSize = new System.Drawing.Size(55, 48);
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new System.Drawing.Size(55, 48);
            this.buttonExecute.TabIndex = 55;
            this.buttonExecute.UseCompatibleTextRendering = true;
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
            this.buttonExecute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonExecute_MouseDown);
            // 
            // buttonGOTOURL
            // 
            this.buttonGOTOURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGOTOURL.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGOTOURL.Image = ((System.Drawing.Image)(resources.GetObject("buttonGOTOURL.Image")));
            this.buttonGOTOURL.Location = new System.Drawing.Point(637, 1);
            this.buttonGOTOURL.MaximumSize = new System.Drawing.Size(55, 48);
            this.buttonGOTOURL.MinimumSize = new System.Drawing.Size(55, 48);
            this.buttonGOTOURL.Name = "buttonGOTOURL";
            this.buttonGOTOURL.Size = new System.Drawing.Size(55, 48);
            this.buttonGOTOURL.TabIndex = 54;
            this.buttonGOTOURL.UseVisualStyleBackColor = true;
            this.buttonGOTOURL.Click += new System.EventHandler(this.buttonGOTOURL_Click);
            this.buttonGOTOURL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonGOTOURL_MouseDown);
            // 
            // LabelApplicationName
            // 
            this.LabelApplicationName.AutoSize = true;
            this.LabelApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelApplicationName.Location = new System.Drawing.Point(5, 12);
            this.LabelApplicationName.Margin = new System.Windows.Forms.Padding(0);
            this.LabelApplicationName.MaximumSize = new System.Drawing.Size(143, 31);
            this.LabelApplicationName.MinimumSize = new System.Drawing.Size(143, 31);
            this.LabelApplicationName.Name = "LabelApplicationName";
            this.LabelApplicationName.Size = new System.Drawing.Size(143, 31);
            this.LabelApplicationName.TabIndex = 52;
            this.LabelApplicationName.Text = "Open SCAD";
            this.LabelApplicationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LabelApplicationName.UseCompatibleTextRendering = true;
            // 
            // textBoxEXELocation
            // 
            this.textBoxEXELocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEXELocation.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.textBoxEXELocation.Location = new System.Drawing.Point(216, 9);
            this.textBoxEXELocation.MaximumSize = new System.Drawing.Size(610, 36);
            this.textBoxEXELocation.MinimumSize = new System.Drawing.Size(0, 36);
            this.textBoxEXELocation.Name = "textBoxEXELocation";
            this.textBoxEXELocation.Size = new System.Drawing.Size(415, 36);
            this.textBoxEXELocation.TabIndex = 51;
            this.textBoxEXELocation.TextChanged += new System.EventHandler(this.textBoxEXELocation_TextChanged);
            this.textBoxEXELocation.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxEXELocation_MouseDoubleClick);
            // 
            // EcosystemLineItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.buttonExecute);
            this.Controls.Add(this.buttonGOTOURL);
            this.Controls.Add(this.LabelApplicationName);
            this.Controls.Add(this.textBoxEXELocation);
            this.Name = "EcosystemLineItem";
            this.Size = new System.Drawing.Size(695, 51);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Signature shared by OpenWebBrowserWithURL; it receives the URL text.
        /// </summary>
        public delegate void stringDelegate(string command);
    }
}
