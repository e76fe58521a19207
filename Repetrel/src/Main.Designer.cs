using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using Repetrel.Properties;
using Utils;
using WBrowser;
using SplashScreen;
using Repetrel.view;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Management;
using System.Linq.Expressions;
using System.Threading;
using System.Drawing.Imaging;
using System.Net.Cache;
using System.Security.Policy;
using System.Media;
using System.Diagnostics;
using System.Data.Odbc;

namespace Repetrel
{
    partial class Main
    {
        private void ShowPartPicturesFromDGV(DataGridView DgvSource, string[] HeaderFormatString)
        {
            ClearDGV(DGVExport);

            DataGridViewImageColumn IMGCell = new DataGridViewImageColumn();
            IMGCell.Image = (Image)tsbShowPictures.Image.Clone();
            DGVExport.Columns.Add(IMGCell);
            AddHeaderColumns(DGVExport, HeaderFormatString);

            int PartNumberColumnOut, PartLongDesccolomnOut, PartDirectoryColumnIn, PartLongDescColumnIn;
            string PartNumberW, propertiesFileName;
            int DGVROWC;
            string SourcePartNumber, defaultFolder;

            foreach (DataGridViewColumn c in DGVExport.Columns)
            {
                c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            PartNumberColumnOut = 2;
            PartLongDesccolomnOut = 1;

            PartDirectoryColumnIn = FindKeyColumnIndex(DgvSource, "GEPart");
            PartLongDescColumnIn = FindKeyColumnIndex(DgvSource, "DESC");
            if (PartDirectoryColumnIn < 0) PartDirectoryColumnIn = 0;

            IMGCell.HeaderText = "Image";
            IMGCell.Name = "img";

            DGVROWC = 0;

            PartNumberW = "";
            defaultFolder = getdefaultcomponentFolder();

            if(DgvSource .SelectedRows.Count <1)
            {
                DgvSource.SelectAll();
            }

            foreach (DataGridViewRow item in DgvSource.SelectedRows)
            {
                DGVExport.Rows.Add();
                if (item.Cells[PartDirectoryColumnIn].Value == null)
                {
                    continue;
                }

                SourcePartNumber = item.Cells[PartDirectoryColumnIn].Value.ToString();

                DGVExport.Rows[DGVROWC].Cells[PartNumberColumnOut].Value = SourcePartNumber;
                propertiesFileName = defaultFolder + @"\" + item.Cells[PartDirectoryColumnIn].Value?.ToString() + "\\Properties";
                if (System.IO.File.Exists(propertiesFileName))
                {
                    PartWorkArray = DeSerializeArray(propertiesFileName);
                    DGVExport.Rows[DGVROWC].Cells[1].Value = (PartWorkArray[1]).ToString();
                    DGVExport.Rows[DGVROWC].Height = 80;
                }

                DGVROWC = DGVROWC + 1;
            }

            DGVExport.Columns[0].Width = 150;
            DGVExport.Columns[1].Width = 200;
            DGVExport.Columns[2].Width = 150;
            DGVExport.Columns[0].Width = 200;
            DGVExport.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            PlugInPicturesToDGV(DGVExport, 0, 0);

            DGVExport.Sort(DGVExport.Columns[PartNumberColumnOut], ListSortDirection.Ascending);

            //delete last empy row
            if (DGVExport.Rows[0].Cells[1].Value == null)
            {
                DGVExport.Rows.Remove(DGVExport.Rows[0]);
            }
        }

        public void PlugInPicturesToDGV(DataGridView DGVTOPaint, int PartNumberCell, int PictureCellNumber)
        {
            string PictureFileName;
            string defaultComponentFolder = currentPartNumber;

            try
            {
                for (int i = 0; i < DGVExport.Rows.Count; i++)
                {
                    PictureFileName = getdefaultcomponentFolder() + @"\" + DGVExport.Rows[i].Cells[2].Value?.ToString() + @"\DefaultLabelImage.jpg";

                    if (System.IO.File.Exists(PictureFileName))
                    {
                        FileInfo fi = new FileInfo(PictureFileName);
                        if (fi.Length > 100)
                        {
                            DGVTOPaint.Rows[i].Cells[PictureCellNumber].Value = ResizeImage(PictureFileName, 180, 60, true);
                        }
                    }
                }


            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error while pluging in pictures to Data Grid View " + Ex.ToString());
            }

        }

        static public Image ResizeImage(string file, int width, int height, bool onlyResizeIfWider)
        {
            using (Image img = Image.FromFile(file))
            {
                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (onlyResizeIfWider && img.Width <= width)
                    width = img.Width;

                int newHeight = img.Height * width / img.Width;
                if (newHeight > height)
                {
                    // Resize with height instead
                    width = img.Width * height / img.Height;
                    newHeight = height;
                }

                Image image = img.GetThumbnailImage(width, newHeight, null, IntPtr.Zero);
                img.Dispose();
                return image;
            }
        }

        private void DGVExport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            initializePartsManagerFields();
            RefreshCurrentPartData(DGVExport, 2);
        }

        private void ProgressBarPrintJob_Load(object sender, EventArgs e)
        {
        }

        private void pDFTutorialsToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            string searchFolder = @"C:\repetrel\Manuals";
            ToolStripMenuItem ms = (ToolStripMenuItem)sender;
            RegMemory.PopulateTSMIWithFilesInFolder(ms, searchFolder, ActionFileTypes.PDF);
        }

        private void accesoryManualsToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            string searchFolder = @"C:\repetrel\Manuals\Accesories";
            ToolStripMenuItem ms = (ToolStripMenuItem)sender;
            RegMemory.PopulateTSMIWithFilesInFolder(ms, searchFolder, ActionFileTypes.PDF);
        }

        private void toolStripMenuItem13_Click_2(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O0");
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O1");
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O2");
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O3");
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O4");
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            HotInjectCommands.AddLast("M672 O5");
        }

        private void OpenFileTMSI_MouseHover(object sender, EventArgs e)
        {
            RegMemory.PopulateTSMIWithRecentFiles(OpenFileTMSI, RegMemory.ProjectFileHistory, ActionFileTypes.HYPROJ);
        }

        private void listUSBDevicesOnThisComputerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagementObjectSearcher searcher =new ManagementObjectSearcher("SELECT * FROM Win32_USBHub");
            printPanel.lb_read.Items.Clear();

            foreach (ManagementObject device in searcher.Get())
            {
                printPanel.lb_read.Items.Add(device.Properties["Description"].Value.ToString());
            }

            String systemPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "control.exe");
            System.Diagnostics.Process.Start(systemPath, "/name Microsoft.DevicesAndPrinters");
        }

        private void startDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("devmgmt.msc");
        }

        private void sImplyCamCNCFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd1 = new OpenFileDialog();
            string oldDirectory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.GCODE);
            if (Directory.Exists(oldDirectory)) ofd1.InitialDirectory = oldDirectory;
            ofd1.Filter = "SimplyCam GCODE Files (.nc)|*.NC|All Files(*.*)|*.*";
            if (ofd1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string s1 = ofd1.FileName;
            FastRTBEditor1.Clear();
            FastRTBEditor1.OpenFile(s1);
            ofd1.Dispose();

            if (FastRTBEditor1.Text.Length < 20)
            {
                MessageBox.Show("File appears to be invalid, to short");
                return;
            }

            string fn = Path.GetFileNameWithoutExtension(s1);
            String directory = Path.GetDirectoryName(s1);
            string newfile = directory + @"\" + fn;
            newfile = newfile + ".NC.Gcode";  //preserve origonal, add gcode extension

            string newText = FastRTBEditor1.Text;
        }

        private void TSBOpenFolderInBrowser_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(currentPartDirectory))
            {
                System.Diagnostics.Process.Start(currentPartDirectory);
            }
        }

        private void TSBFindPart_Click(object sender, EventArgs e)
        {
            string fs = ComboBoxSearchItem.Text;
            if (fs.Length < 1) return;
            SearchDGVSearch(DgvPartsList, 1, fs, true);
        }

        private void TSBAddPartToOrderList_Click(object sender, EventArgs e)
        {
        }

        private void axAcroPDF1_Enter(object sender, EventArgs e)
        {
        }

        private void pickandPlaceCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
        }

        private void hYRELPasteAndLiquidHeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToColdFlowSettings();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void TSMISendPrusaRecipiesToUSB_Click(object sender, EventArgs e)
        {
            string dir = ProjectComposerControl1.PrusaDirectory + "\\Printer";
            ZipandShiptoUSB(dir,"PrusaSlicer_Printer_Recipies.zip" );
            dir = ProjectComposerControl1.PrusaDirectory + "\\Print";
            ZipandShiptoUSB(dir, "PrusaSlicer_Print_Recipies.zip");
            dir = ProjectComposerControl1.PrusaDirectory + "\\Filament";
            ZipandShiptoUSB(dir, "PrusaSlicer_filament_Recipies.zip");

        }

        private void richTextBoxAuxEditor2_MouseClick(object sender, MouseEventArgs e)
        {
            CurrentRTB = FastRTBEditor2;
        }
        private void richTextBoxAuxEditor2_MouseDown(object sender, MouseEventArgs e)
        {
            FastColoredTextBoxNS.FastColoredTextBox RTBTrackEdit = sender as FastColoredTextBoxNS.FastColoredTextBox;
            if (RTBTrackEdit == null) return;
            CurrentRTB = RTBTrackEdit;
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem15_Click_1(object sender, EventArgs e)
        {
            if (Clipboard.GetImage() ==null) return;
            PictureViewerEditor.Image = (Bitmap)Clipboard.GetImage().Clone();
        }

        private void TSMIM7OutPutStatus_Click(object sender, EventArgs e)
        {
            DDlightFuncitonIndex = 10;
            HotInjectCommands.AddLast("M672 S10");
            TSBWorkLightStatus.Text = "M7-Status";
        }

        private void m7TurnOnAUXOUTPUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HotInjectCommand("M7 ; turn on aux output 1");
        }

        private void m8TurnOnAuxOutput2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HotInjectCommand("M8 ; turn on aux output 2");
            
        }

        private void readSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RTBGCodeEditor.Clear();
            HotInjectCommands.AddLast("M761 P1 S1");
        }

        private void writeSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            RTBGCodeEditor.Clear();
            Microsoft.Win32.RegistryKey k = printPanel.printerKey.CreateSubKey("Hydra");
            
            foreach (string s in k.GetValueNames())
            {
                string s2 = s + " = " + k.GetValue(s).ToString() +"\n";
                RTBGCodeEditor.AppendText(s2);

            }

            if (MessageBox.Show("Do you really want to Write Settings to 407 " , "",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RTBGCodeEditor.Clear();

                HotInjectCommands.AddLast("M762 P666 S0");
                RTBGCodeEditor.AppendText("Erasing 407 settings flash \n");
                System.Threading.Thread.Sleep(1000);
                foreach (string s in k.GetValueNames())
                {
                    string s1 = "M762 P666 S1;" + s + "=" + k.GetValue(s).ToString() +"\n";
                    HotInjectCommands.AddLast(s1);
                    RTBGCodeEditor.AppendText(s1);

                }
            }
        }

        private void m9TurnOFFAuxOUTPUTSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HotInjectCommand("M9 ; turn oFF Both Outputs");
        }

        private void sTLToolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void gcodeToolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void jobToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage((Image)PictureViewerEditor.GetVisibleBitmap());
        }

        private void openAllFilesInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPictureFilesInDirectory();
        }

        private void openFIleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap bmp = new Bitmap(ofd.FileName);
                PictureViewerEditor.Image = bmp;
            }
            ofd.Dispose();
        }

        private void buttonApplySettings_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        private void screenShotToProjectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(projectFolderFilesName))
            {
                MessageBox.Show("No Active Project, please open one first");
                return;
            }
                
            toolStripDropDownButton2.DropDown.Close();
            this.Refresh();
            Point p1 = new Point(0, 0);
            Point p2 = PointToScreen(p1);

            Rectangle rect = this.Bounds;
            Graphics g;
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height, // make sure it captures the entire form
            System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            g = Graphics.FromImage(bitmap);
            g.CopyFromScreen(p2.X, p2.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);

            string filename = projectFolderFilesName + @"\screenshot.bmp";
            for (int i = 0; i < 99; i++)
            {
                if (!System.IO.File.Exists(filename))
                {
                    break;
                }
                filename = projectFolderFilesName + @"\screenshot_" + i.ToString() + ".bmp";
            }
            this.Refresh();

            // file does not exist, save the screen shot
            // Saved through a stream: GDI+ under Mono opens file names itself and does not fold backslashes.
            using (FileStream file = File.Create(filename)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);


        }

        private void saveProject(bool saveAs)
        {
            
            
            if (string.IsNullOrEmpty(projectLocation) | saveAs )
            {
                string path = @"C:\RepetrelProjects\";
                if (!System.IO.Directory.Exists(path))
                {
                     System.IO.Directory.CreateDirectory(@"C:\RepetrelProjects\");

                }
                SaveFileDialog svd = new SaveFileDialog();
                svd.InitialDirectory = path;
                svd.Filter = "Zentrix project files (*.hyproj)|*.hyproj";
                DialogResult res = svd.ShowDialog();

                if (res != DialogResult.OK) return;
                projectLocation = svd.FileName; 
                this.Text = @"Zentrix " + projectLocation;
            }

            if (string.IsNullOrEmpty(projectLocation)) { MessageBox.Show("Invalid file selection.  Please try again."); }
            else
            {
                SerializableTreeCollection treeData = SerializableTreeCollection.convertTreeNodeCollection(ProjectComposerControl1.treeViewActionObjects,projectLocation);
                treeData.hotHeadSettings = printPanel.GetCurrentMachineSoapStringConfig();
                string projectImagesDirectory = @"C:\RepetrelProjects\" + Path.GetFileNameWithoutExtension(projectLocation) + @"\";
                CopyProjectFiles( projectImagesDirectory);


                //Code to serialize the TreeView Data.
                XmlSerializer xmlStreamOptions = new XmlSerializer(treeData.GetType());
                StreamWriter _streamWriter = new StreamWriter(projectLocation);
                xmlStreamOptions.Serialize(_streamWriter, treeData);
                _streamWriter.Close();
                RegMemory.SaveToRecentFileHistory(projectLocation, ActionFileTypes.HYPROJ);


                GCodePrintFileName = projectImagesDirectory + "Project.Gcode";

                StreamWriter NewStreamWriter = new System.IO.StreamWriter(GCodePrintFileName);

                if(printerSettings.CBHomeBeforeJobStart.Checked)
                {
                    NewStreamWriter.Write("G91 \n");
                    NewStreamWriter.Write("G0 Z5.0\n");

                    NewStreamWriter.Write("G90 \n");
                    NewStreamWriter.Write("G28 X0 Y0\n");
                    NewStreamWriter.Write("G92 X0 Y0\n");
                }

                //start off motion so that people don't complain they don't zero
                NewStreamWriter.Write("G91 \n");
                NewStreamWriter.Write("G1 X.001 F1201\n");
                NewStreamWriter.Write("G1 X-.001 F1200\n");
                NewStreamWriter.Write("G90 \n");



                printPanel.WriteInitialPrintHeadParameters(NewStreamWriter);

                main.ProjectComposerControl1.TotalProjectPrintTime = 0;  // set to zero before a new calculation is started
                int GCodeLineCount= ProjectComposerControl1.WriteAllObjectsGcodeToPrintFile(NewStreamWriter);   // time is computed when objects are put to NewGcodeFile

                NewStreamWriter.Write(@"M106 T10 S0 P0 W0; turn off the laser" + "\n");
                NewStreamWriter.Write("\nM30 ;End of Print Job\n\n");
                NewStreamWriter.Close();
            }
        }
 
        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveProject(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( slic3r !=null)
            {
                slic3r.KillProcesses();
            }
            main.serialCommTool1.writeToSerialPort("\b");  // clear cmd line of prev partial commands
                                                           // add a head reset here to keep head and ui in sync.
            printPanel.HardResetPrinterCommunications();  

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
