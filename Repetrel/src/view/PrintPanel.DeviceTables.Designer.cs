using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.view
{
    public partial class PrintPanel : UserControl
    {
        /// <summary>
        /// Sets up toolbar, Z sensor and I/O tabs; every control must be constructed beforehand.
        /// </summary>
        private void InitializeDeviceTables()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPanel));
            this.RTBProcessedData.MouseDoubleClick += RTBProcessedData_MouseDoubleClick;
            this.RTBProcessedData.MouseEnter += RTBConvertedView_MouseEnter;
                textBoxLastReadSource.BackColor = Color.Lime;
                textBoxLastReadSource.Dock = System.Windows.Forms.DockStyle.Top;
                textBoxLastReadSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                textBoxLastReadSource.Location = new Point(0, 80);
                textBoxLastReadSource.Name = "textBoxLastReadSource";
                textBoxLastReadSource.Size = new Size(1704, 29);
                textBoxLastReadSource.TabIndex = 2;
                textBoxLastReadSource.Text = "Not Loaded";

                this.ProgressBarFlashFirmware.Location = new System.Drawing.Point(521, 23);
                this.ProgressBarFlashFirmware.Name = "ProgressBarFlashFirmware";
                this.ProgressBarFlashFirmware.Size = new System.Drawing.Size(68, 29);
                this.ProgressBarFlashFirmware.TabIndex = 2;
                this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                this.toolStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
                this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSaveLoadToFromFile,
            this.TSBDownload,
            this.TSBSelectedYoke,
            this.TSPUpload_Write});
                this.toolStrip1.Location = new System.Drawing.Point(0, 0);
                this.toolStrip1.Name = "toolStrip1";
                this.toolStrip1.Size = new System.Drawing.Size(1704, 80);
                this.toolStrip1.TabIndex = 0;
                this.toolStrip1.Text = "toolStrip1";
                // 
                // TSBSaveLoadToFromFile
                // 
                this.TSBSaveLoadToFromFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                this.TSBSaveLoadToFromFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.loadFirmwareHexFileToolStripMenuItem,
            this.TSMILoadPrinteFirmware,
            this.loadTextFileToolStripMenuItem,
            this.updateDeviceFirmwareToolStripMenuItem,
            this.updatePrinterMainFirmwareToolStripMenuItem});
                this.TSBSaveLoadToFromFile.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TSBSaveLoadToFromFile.Image = ((System.Drawing.Image)(resources.GetObject("TSBSaveLoadToFromFile.Image")));
                this.TSBSaveLoadToFromFile.ImageTransparentColor = System.Drawing.Color.White;
                this.TSBSaveLoadToFromFile.Name = "TSBSaveLoadToFromFile";
                this.TSBSaveLoadToFromFile.Size = new System.Drawing.Size(61, 77);
                this.TSBSaveLoadToFromFile.Text = "toolStripDropDownButton3";
                // 
                // loadToolStripMenuItem
                // 
                this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadToolStripMenuItem.Image")));
                this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
                this.loadToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.loadToolStripMenuItem.Text = "Load";
                this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadFromFileToolStripMenuItem_Click);
                // 
                // saveToolStripMenuItem
                // 
                this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
                this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
                this.saveToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.saveToolStripMenuItem.Text = "Save";
                this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
                // 
                // saveAsToolStripMenuItem
                // 
                this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
                this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
                this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.saveAsToolStripMenuItem.Text = "Save As";
                // 
                // loadFirmwareHexFileToolStripMenuItem
                // 
                this.loadFirmwareHexFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadFirmwareHexFileToolStripMenuItem.Image")));
                this.loadFirmwareHexFileToolStripMenuItem.Name = "loadFirmwareHexFileToolStripMenuItem";
                this.loadFirmwareHexFileToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.loadFirmwareHexFileToolStripMenuItem.Text = "Load Print Head Firmware Hex File";
                this.loadFirmwareHexFileToolStripMenuItem.Click += new System.EventHandler(this.loadFirmwareHexFileToolStripMenuItem_Click_1);
                // 
                // TSMILoadPrinteFirmware
                // 
                this.TSMILoadPrinteFirmware.Image = ((System.Drawing.Image)(resources.GetObject("TSMILoadPrinteFirmware.Image")));
                this.TSMILoadPrinteFirmware.Name = "TSMILoadPrinteFirmware";
                this.TSMILoadPrinteFirmware.Size = new System.Drawing.Size(393, 30);
                this.TSMILoadPrinteFirmware.Text = "Load Printer Firmware Hex File";
             
                // 
                // loadTextFileToolStripMenuItem
                // 
                this.loadTextFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadTextFileToolStripMenuItem.Image")));
                this.loadTextFileToolStripMenuItem.Name = "loadTextFileToolStripMenuItem";
                this.loadTextFileToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.loadTextFileToolStripMenuItem.Text = "Load Text File";
                this.loadTextFileToolStripMenuItem.Click += new System.EventHandler(this.loadTextFileToolStripMenuItem_Click);
                // 
                // updateDeviceFirmwareToolStripMenuItem
                // 
                this.updateDeviceFirmwareToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                this.updateDeviceFirmwareToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updateDeviceFirmwareToolStripMenuItem.Image")));
                this.updateDeviceFirmwareToolStripMenuItem.Name = "updateDeviceFirmwareToolStripMenuItem";
                this.updateDeviceFirmwareToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.updateDeviceFirmwareToolStripMenuItem.Text = "Update Device Firmware";
                this.updateDeviceFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateDeviceFirmwareToolStripMenuItem_Click);
                // 
                // updatePrinterMainFirmwareToolStripMenuItem
                // 
                this.updatePrinterMainFirmwareToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                this.updatePrinterMainFirmwareToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updatePrinterMainFirmwareToolStripMenuItem.Image")));
                this.updatePrinterMainFirmwareToolStripMenuItem.Name = "updatePrinterMainFirmwareToolStripMenuItem";
                this.updatePrinterMainFirmwareToolStripMenuItem.Size = new System.Drawing.Size(393, 30);
                this.updatePrinterMainFirmwareToolStripMenuItem.Text = "Update Printer Main Firmware";
                this.updatePrinterMainFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updatePrinterMainFirmwareToolStripMenuItem_Click);
                // 
                // TSBDownload
                // 
                this.TSBDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                this.TSBDownload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readDevicePropertiesToolStripMenuItem,
            this.readPasswordToolStripMenuItem,
            this.readTempDeviceTableToolStripMenuItem,
            this.TSMIMotionControllerSoap});
                this.TSBDownload.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TSBDownload.ForeColor = System.Drawing.Color.Black;
                this.TSBDownload.Image = ((System.Drawing.Image)(resources.GetObject("TSBDownload.Image")));
                this.TSBDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.TSBDownload.Name = "TSBDownload";
                this.TSBDownload.Size = new System.Drawing.Size(98, 77);
                this.TSBDownload.Text = "DownLoad";
                this.TSBDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                // 
                // readDevicePropertiesToolStripMenuItem
                // 
                this.readDevicePropertiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asciiToolStripMenuItem,
            this.historyPage0AsciiToolStripMenuItem,
            this.historyPage1AsciiToolStripMenuItem});
                this.readDevicePropertiesToolStripMenuItem.Name = "readDevicePropertiesToolStripMenuItem";
                this.readDevicePropertiesToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
                this.readDevicePropertiesToolStripMenuItem.Text = "Read Device Properties";
                this.readDevicePropertiesToolStripMenuItem.Click += new System.EventHandler(this.readDevicePropertiesToolStripMenuItem_Click);
                // 
                // asciiToolStripMenuItem
                // 
                this.asciiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexToolStripMenuItem});
                this.asciiToolStripMenuItem.Name = "asciiToolStripMenuItem";
                this.asciiToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
                this.asciiToolStripMenuItem.Text = "Soap String Ascii";
                this.asciiToolStripMenuItem.Click += new System.EventHandler(this.ReadSoapString_Click);
                // 
                // hexToolStripMenuItem
                // 
                this.hexToolStripMenuItem.Name = "hexToolStripMenuItem";
                this.hexToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
                this.hexToolStripMenuItem.Text = "Soap String Hex";
                this.hexToolStripMenuItem.Click += new System.EventHandler(this.Read_Raw_Device_Soap_Click);
                // 
                // historyPage0AsciiToolStripMenuItem
                // 
                this.historyPage0AsciiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexToolStripMenuItem1});
                this.historyPage0AsciiToolStripMenuItem.Name = "historyPage0AsciiToolStripMenuItem";
                this.historyPage0AsciiToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
                this.historyPage0AsciiToolStripMenuItem.Text = "History Page 0 Ascii";
                this.historyPage0AsciiToolStripMenuItem.Click += new System.EventHandler(this.historyPage0AsciiToolStripMenuItem_Click);
                // 
                // hexToolStripMenuItem1
                // 
                this.hexToolStripMenuItem1.Name = "hexToolStripMenuItem1";
                this.hexToolStripMenuItem1.Size = new System.Drawing.Size(106, 26);
                this.hexToolStripMenuItem1.Text = "Hex";
                this.hexToolStripMenuItem1.Click += new System.EventHandler(this.hexToolStripMenuItem1_Click);
                // 
                // historyPage1AsciiToolStripMenuItem
                // 
                this.historyPage1AsciiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexToolStripMenuItem2});
                this.historyPage1AsciiToolStripMenuItem.Name = "historyPage1AsciiToolStripMenuItem";
                this.historyPage1AsciiToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
                this.historyPage1AsciiToolStripMenuItem.Text = "History Page 1 Ascii";
                this.historyPage1AsciiToolStripMenuItem.Click += new System.EventHandler(this.historyPage1AsciiToolStripMenuItem_Click);
                // 
                // hexToolStripMenuItem2
                // 
                this.hexToolStripMenuItem2.Name = "hexToolStripMenuItem2";
                this.hexToolStripMenuItem2.Size = new System.Drawing.Size(106, 26);
                this.hexToolStripMenuItem2.Text = "Hex";
                this.hexToolStripMenuItem2.Click += new System.EventHandler(this.hexToolStripMenuItem2_Click);
                // 
                // readPasswordToolStripMenuItem
                // 
                this.readPasswordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.motionControllerToolStripMenuItem,
            this.selectedDeviceToolStripMenuItem});
                this.readPasswordToolStripMenuItem.Name = "readPasswordToolStripMenuItem";
                this.readPasswordToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
                this.readPasswordToolStripMenuItem.Text = "Read Password/DevID";
                // 
                // motionControllerToolStripMenuItem
                // 
                this.motionControllerToolStripMenuItem.Name = "motionControllerToolStripMenuItem";
                this.motionControllerToolStripMenuItem.Size = new System.Drawing.Size(201, 26);
                this.motionControllerToolStripMenuItem.Text = "Motion controller";
                this.motionControllerToolStripMenuItem.Click += new System.EventHandler(this.motionControllerToolStripMenuItem_Click);
                // 
                // selectedDeviceToolStripMenuItem
                // 
                this.selectedDeviceToolStripMenuItem.Name = "selectedDeviceToolStripMenuItem";
                this.selectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(201, 26);
                this.selectedDeviceToolStripMenuItem.Text = "Selected Device";
                this.selectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.selectedDeviceToolStripMenuItem_Click);
                // 
                // readTempDeviceTableToolStripMenuItem
                // 
                this.readTempDeviceTableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rTD1TableToolStripMenuItem,
            this.rTD2TableToolStripMenuItem,
            this.rTD3TableToolStripMenuItem,
            this.sTM32TemperatureTableToolStripMenuItem,
            this.positionTableToolStripMenuItem,
            this.ledPWMTableToolStripMenuItem,
            this.pulseTrainTableToolStripMenuItem,
            this.rawTablePageToolStripMenuItem});
                this.readTempDeviceTableToolStripMenuItem.Name = "readTempDeviceTableToolStripMenuItem";
                this.readTempDeviceTableToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
                this.readTempDeviceTableToolStripMenuItem.Text = "Read Device Table";
                // 
                // rTD1TableToolStripMenuItem
                // 
                this.rTD1TableToolStripMenuItem.Name = "rTD1TableToolStripMenuItem";
                this.rTD1TableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.rTD1TableToolStripMenuItem.Text = "RTD 1 Table";
                this.rTD1TableToolStripMenuItem.Click += new System.EventHandler(this.rTD1TableToolStripMenuItem_Click);
                // 
                // rTD2TableToolStripMenuItem
                // 
                this.rTD2TableToolStripMenuItem.Name = "rTD2TableToolStripMenuItem";
                this.rTD2TableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.rTD2TableToolStripMenuItem.Text = "RTD 2 Table";
                this.rTD2TableToolStripMenuItem.Click += new System.EventHandler(this.rTD2TableToolStripMenuItem_Click);
                // 
                // rTD3TableToolStripMenuItem
                // 
                this.rTD3TableToolStripMenuItem.Name = "rTD3TableToolStripMenuItem";
                this.rTD3TableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.rTD3TableToolStripMenuItem.Text = "RTD 3 Table";
                this.rTD3TableToolStripMenuItem.Click += new System.EventHandler(this.rTD3TableToolStripMenuItem_Click);
                // 
                // sTM32TemperatureTableToolStripMenuItem
                // 
                this.sTM32TemperatureTableToolStripMenuItem.Name = "sTM32TemperatureTableToolStripMenuItem";
                this.sTM32TemperatureTableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.sTM32TemperatureTableToolStripMenuItem.Text = "STM32_Temperature table";
                this.sTM32TemperatureTableToolStripMenuItem.Click += new System.EventHandler(this.sTM32TemperatureTableToolStripMenuItem_Click);
                // 
                // positionTableToolStripMenuItem
                // 
                this.positionTableToolStripMenuItem.Name = "positionTableToolStripMenuItem";
                this.positionTableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.positionTableToolStripMenuItem.Text = "Position Table";
                this.positionTableToolStripMenuItem.Click += new System.EventHandler(this.positionTableToolStripMenuItem_Click);
                // 
                // ledPWMTableToolStripMenuItem
                // 
                this.ledPWMTableToolStripMenuItem.Name = "ledPWMTableToolStripMenuItem";
                this.ledPWMTableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.ledPWMTableToolStripMenuItem.Text = "Led PWM Table";
                this.ledPWMTableToolStripMenuItem.Click += new System.EventHandler(this.ReadLedTable_Click);
                // 
                // pulseTrainTableToolStripMenuItem
                // 
                this.pulseTrainTableToolStripMenuItem.Name = "pulseTrainTableToolStripMenuItem";
                this.pulseTrainTableToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.pulseTrainTableToolStripMenuItem.Text = "Pulse Train Table";
                this.pulseTrainTableToolStripMenuItem.Click += new System.EventHandler(this.readPulseTrainTable_Click);
                // 
                // rawTablePageToolStripMenuItem
                // 
                this.rawTablePageToolStripMenuItem.Name = "rawTablePageToolStripMenuItem";
                this.rawTablePageToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
                this.rawTablePageToolStripMenuItem.Text = "Raw Table Page";
                this.rawTablePageToolStripMenuItem.Click += new System.EventHandler(this.rawTablePageToolStripMenuItem_Click);
                // 
                // TSMIMotionControllerSoap
                // 
                this.TSMIMotionControllerSoap.Name = "TSMIMotionControllerSoap";
                this.TSMIMotionControllerSoap.Size = new System.Drawing.Size(240, 26);
                this.TSMIMotionControllerSoap.Text = "Read Motion Settings";
                this.TSMIMotionControllerSoap.Click += new System.EventHandler(this.TSMIMotionControllerSoap_Click);
                // 
                // TSBSelectedYoke
                // 
                this.TSBSelectedYoke.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                this.TSBSelectedYoke.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yoke1ToolStripMenuItem,
            this.yoke2ToolStripMenuItem,
            this.hotBed1ToolStripMenuItem,
            this.motionControllerToolStripMenuItem1});
                this.TSBSelectedYoke.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TSBSelectedYoke.ForeColor = System.Drawing.Color.Black;
                this.TSBSelectedYoke.Image = ((System.Drawing.Image)(resources.GetObject("TSBSelectedYoke.Image")));
                this.TSBSelectedYoke.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.TSBSelectedYoke.Name = "TSBSelectedYoke";
                this.TSBSelectedYoke.Size = new System.Drawing.Size(140, 77);
                this.TSBSelectedYoke.Text = "Select Device";
                this.TSBSelectedYoke.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                // 
                // yoke1ToolStripMenuItem
                // 
                this.yoke1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.device1ToolStripMenuItem,
            this.device2ToolStripMenuItem,
            this.device3ToolStripMenuItem1,
            this.device4ToolStripMenuItem1,
            this.device5ToolStripMenuItem1,
            this.device6ToolStripMenuItem1});
                this.yoke1ToolStripMenuItem.Enabled = false;
                this.yoke1ToolStripMenuItem.Name = "yoke1ToolStripMenuItem";
                this.yoke1ToolStripMenuItem.Size = new System.Drawing.Size(246, 30);
                this.yoke1ToolStripMenuItem.Text = "Yoke 1";
                this.yoke1ToolStripMenuItem.Click += new System.EventHandler(this.yoke1ToolStripMenuItem_Click);
                // 
                // device1ToolStripMenuItem
                // 
                this.device1ToolStripMenuItem.Enabled = false;
                this.device1ToolStripMenuItem.Name = "device1ToolStripMenuItem";
                this.device1ToolStripMenuItem.Size = new System.Drawing.Size(158, 30);
                this.device1ToolStripMenuItem.Text = "Device 1";
                this.device1ToolStripMenuItem.Click += new System.EventHandler(this.device1ToolStripMenuItem_Click);
                // 
                // device2ToolStripMenuItem
                // 
                this.device2ToolStripMenuItem.Enabled = false;
                this.device2ToolStripMenuItem.Name = "device2ToolStripMenuItem";
                this.device2ToolStripMenuItem.Size = new System.Drawing.Size(158, 30);
                this.device2ToolStripMenuItem.Text = "Device 2";
                this.device2ToolStripMenuItem.Click += new System.EventHandler(this.device2ToolStripMenuItem_Click);
                // 
                // device3ToolStripMenuItem1
                // 
                this.device3ToolStripMenuItem1.Enabled = false;
                this.device3ToolStripMenuItem1.Name = "device3ToolStripMenuItem1";
                this.device3ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device3ToolStripMenuItem1.Text = "Device 3";
                this.device3ToolStripMenuItem1.Click += new System.EventHandler(this.device3ToolStripMenuItem1_Click);
                // 
                // device4ToolStripMenuItem1
                // 
                this.device4ToolStripMenuItem1.Enabled = false;
                this.device4ToolStripMenuItem1.Name = "device4ToolStripMenuItem1";
                this.device4ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device4ToolStripMenuItem1.Text = "Device 4";
                this.device4ToolStripMenuItem1.Click += new System.EventHandler(this.device4ToolStripMenuItem1_Click);
                // 
                // device5ToolStripMenuItem1
                // 
                this.device5ToolStripMenuItem1.Enabled = false;
                this.device5ToolStripMenuItem1.Name = "device5ToolStripMenuItem1";
                this.device5ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device5ToolStripMenuItem1.Text = "Device 5";
                this.device5ToolStripMenuItem1.Click += new System.EventHandler(this.device5ToolStripMenuItem1_Click);
                // 
                // device6ToolStripMenuItem1
                // 
                this.device6ToolStripMenuItem1.Enabled = false;
                this.device6ToolStripMenuItem1.Name = "device6ToolStripMenuItem1";
                this.device6ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device6ToolStripMenuItem1.Text = "Device 6";
                this.device6ToolStripMenuItem1.Click += new System.EventHandler(this.device6ToolStripMenuItem1_Click);
                // 
                // yoke2ToolStripMenuItem
                // 
                this.yoke2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.device1ToolStripMenuItem1,
            this.device2ToolStripMenuItem1,
            this.device3ToolStripMenuItem2,
            this.device4ToolStripMenuItem2,
            this.device5ToolStripMenuItem2,
            this.device6ToolStripMenuItem2});
                this.yoke2ToolStripMenuItem.Enabled = false;
                this.yoke2ToolStripMenuItem.Name = "yoke2ToolStripMenuItem";
                this.yoke2ToolStripMenuItem.Size = new System.Drawing.Size(246, 30);
                this.yoke2ToolStripMenuItem.Text = "Yoke 2";
                this.yoke2ToolStripMenuItem.Click += new System.EventHandler(this.yoke2ToolStripMenuItem_Click);
                // 
                // device1ToolStripMenuItem1
                // 
                this.device1ToolStripMenuItem1.Enabled = false;
                this.device1ToolStripMenuItem1.Name = "device1ToolStripMenuItem1";
                this.device1ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device1ToolStripMenuItem1.Text = "Device 1";
                this.device1ToolStripMenuItem1.Click += new System.EventHandler(this.device1ToolStripMenuItem1_Click);
                // 
                // device2ToolStripMenuItem1
                // 
                this.device2ToolStripMenuItem1.Enabled = false;
                this.device2ToolStripMenuItem1.Name = "device2ToolStripMenuItem1";
                this.device2ToolStripMenuItem1.Size = new System.Drawing.Size(158, 30);
                this.device2ToolStripMenuItem1.Text = "Device 2";
                this.device2ToolStripMenuItem1.Click += new System.EventHandler(this.device2ToolStripMenuItem1_Click);
                // 
                // device3ToolStripMenuItem2
                // 
                this.device3ToolStripMenuItem2.Enabled = false;
                this.device3ToolStripMenuItem2.Name = "device3ToolStripMenuItem2";
                this.device3ToolStripMenuItem2.Size = new System.Drawing.Size(158, 30);
                this.device3ToolStripMenuItem2.Text = "Device 3";
                this.device3ToolStripMenuItem2.Click += new System.EventHandler(this.device3ToolStripMenuItem2_Click);
                // 
                // device4ToolStripMenuItem2
                // 
                this.device4ToolStripMenuItem2.Enabled = false;
                this.device4ToolStripMenuItem2.Name = "device4ToolStripMenuItem2";
                this.device4ToolStripMenuItem2.Size = new System.Drawing.Size(158, 30);
                this.device4ToolStripMenuItem2.Text = "Device 4";
                this.device4ToolStripMenuItem2.Click += new System.EventHandler(this.device4ToolStripMenuItem2_Click);
                // 
                // device5ToolStripMenuItem2
                // 
                this.device5ToolStripMenuItem2.Enabled = false;
                this.device5ToolStripMenuItem2.Name = "device5ToolStripMenuItem2";
                this.device5ToolStripMenuItem2.Size = new System.Drawing.Size(158, 30);
                this.device5ToolStripMenuItem2.Text = "Device 5";
                this.device5ToolStripMenuItem2.Click += new System.EventHandler(this.device5ToolStripMenuItem2_Click);
                // 
                // device6ToolStripMenuItem2
                // 
                this.device6ToolStripMenuItem2.Enabled = false;
                this.device6ToolStripMenuItem2.Name = "device6ToolStripMenuItem2";
                this.device6ToolStripMenuItem2.Size = new System.Drawing.Size(158, 30);
                this.device6ToolStripMenuItem2.Text = "Device 6";
                this.device6ToolStripMenuItem2.Click += new System.EventHandler(this.device6ToolStripMenuItem2_Click);
                // 
                // hotBed1ToolStripMenuItem
                // 
                this.hotBed1ToolStripMenuItem.Enabled = false;
                this.hotBed1ToolStripMenuItem.Name = "hotBed1ToolStripMenuItem";
                this.hotBed1ToolStripMenuItem.Size = new System.Drawing.Size(246, 30);
                this.hotBed1ToolStripMenuItem.Text = "HotBed 1";
                this.hotBed1ToolStripMenuItem.Click += new System.EventHandler(this.hotBed1ToolStripMenuItem_Click);
                // 
                // motionControllerToolStripMenuItem1
                // 
                this.motionControllerToolStripMenuItem1.Name = "motionControllerToolStripMenuItem1";
                this.motionControllerToolStripMenuItem1.Size = new System.Drawing.Size(246, 30);
                this.motionControllerToolStripMenuItem1.Text = "Motion Controller";
                this.motionControllerToolStripMenuItem1.Click += new System.EventHandler(this.motionControllerToolStripMenuItem1_Click);
                // 
                // TSPUpload_Write
                // 
                this.TSPUpload_Write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                this.TSPUpload_Write.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteMotionSettings,
            this.WriteRTD1Table,
            this.WriteRTD2Table,
            this.WriteRTD3Table,
            this.writestm32TempTable,
            this.WriteLedTable,
            this.WritePulseTrainTable,
            this.WriteSoapString,
            this.WriteHistoryData,
            this.WriteRawPageData,
            this.requestPasswordToolStripMenuItem});
                this.TSPUpload_Write.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TSPUpload_Write.ForeColor = System.Drawing.Color.Black;
                this.TSPUpload_Write.Image = ((System.Drawing.Image)(resources.GetObject("TSPUpload_Write.Image")));
                this.TSPUpload_Write.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.TSPUpload_Write.Name = "TSPUpload_Write";
                this.TSPUpload_Write.Size = new System.Drawing.Size(77, 77);
                this.TSPUpload_Write.Text = "UpLoad";
                this.TSPUpload_Write.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                // 
                // WriteMotionSettings
                // 
                this.WriteMotionSettings.Name = "WriteMotionSettings";
                this.WriteMotionSettings.Size = new System.Drawing.Size(307, 26);
                this.WriteMotionSettings.Text = "Write Motion Settings";
                this.WriteMotionSettings.Click += new System.EventHandler(this.WriteMotionSettings_Click);
                // 
                // WriteRTD1Table
                // 
                this.WriteRTD1Table.Name = "WriteRTD1Table";
                this.WriteRTD1Table.Size = new System.Drawing.Size(307, 26);
                this.WriteRTD1Table.Text = "Write RTD1 Table";
                this.WriteRTD1Table.Click += new System.EventHandler(this.WriteRTD1Table_Click);
                // 
                // WriteRTD2Table
                // 
                this.WriteRTD2Table.Name = "WriteRTD2Table";
                this.WriteRTD2Table.Size = new System.Drawing.Size(307, 26);
                this.WriteRTD2Table.Text = "Write RTD2 Table";
                this.WriteRTD2Table.Click += new System.EventHandler(this.WriteRTD2Table_Click);
                // 
                // WriteRTD3Table
                // 
                this.WriteRTD3Table.Name = "WriteRTD3Table";
                this.WriteRTD3Table.Size = new System.Drawing.Size(307, 26);
                this.WriteRTD3Table.Text = "Write RTD3 Table";
                this.WriteRTD3Table.Click += new System.EventHandler(this.WriteRTD3Table_Click);
                // 
                // writestm32TempTable
                // 
                this.writestm32TempTable.Name = "writestm32TempTable";
                this.writestm32TempTable.Size = new System.Drawing.Size(307, 26);
                this.writestm32TempTable.Text = "Write STM32_Temperature_Table";
                this.writestm32TempTable.Click += new System.EventHandler(this.writestm32TempTable_Click);
                // 
                // WriteLedTable
                // 
                this.WriteLedTable.Name = "WriteLedTable";
                this.WriteLedTable.Size = new System.Drawing.Size(307, 26);
                this.WriteLedTable.Text = "Write Led Table";
                this.WriteLedTable.Click += new System.EventHandler(this.WriteLedTable_Click);
                //
                // WritePulseTrainTable
                // 
                this.WritePulseTrainTable.Name = "WritePulseTrainTable";
                this.WritePulseTrainTable.Size = new System.Drawing.Size(307, 26);
                this.WritePulseTrainTable.Text = "Write Pulse Train Table";
                this.WritePulseTrainTable.Click += new System.EventHandler(this.WritePulseTrainTable_Click);
                //
                // WriteSoapString
                // 
                this.WriteSoapString.Name = "WriteSoapString";
                this.WriteSoapString.Size = new System.Drawing.Size(307, 26);
                this.WriteSoapString.Text = "Write Soap String";
                this.WriteSoapString.Click += new System.EventHandler(this.WriteSoapString_Click);
                // 
                // WriteHistoryData
                // 
                this.WriteHistoryData.Name = "WriteHistoryData";
                this.WriteHistoryData.Size = new System.Drawing.Size(307, 26);
                this.WriteHistoryData.Click += new System.EventHandler(this.WriteHistoryData_Click);
                //
                // WriteRawPageData
                // 
                this.WriteRawPageData.Name = "WriteRawPageData";
                this.WriteRawPageData.Size = new System.Drawing.Size(307, 26);
                //
                // requestPasswordToolStripMenuItem
                // 
                this.requestPasswordToolStripMenuItem.Name = "requestPasswordToolStripMenuItem";
                this.requestPasswordToolStripMenuItem.Size = new System.Drawing.Size(307, 26);
                this.requestPasswordToolStripMenuItem.Text = "Request Password";
                this.requestPasswordToolStripMenuItem.Click += new System.EventHandler(this.requestPasswordToolStripMenuItem_Click);


                tabPage9.Location = new System.Drawing.Point(104, 4);
                tabPage9.Name = "tabPage9";
                tabPage9.Size = new System.Drawing.Size(1704, 344);
                tabPage9.TabIndex = 10;
                tabPage9.Text = "ZSenesors";

                tabPage9.Controls.Add(this.groupBox2);
                tabPage9.BackColor = System.Drawing.Color.Black;
                tabPage9.ForeColor = System.Drawing.Color.Cyan;
                // 
                // groupBox2
                // 
                this.groupBox2.BackColor = System.Drawing.Color.Black;
                groupBox2.Controls.Add(this.checkBoxRepeatZCalibration);
                groupBox2.Controls.Add(label7);
                groupBox2.Controls.Add(this.NUDZHome5);
                groupBox2.Controls.Add(this.NUDZHome3);
                groupBox2.Controls.Add(NUDZHome2);
                groupBox2.Controls.Add(NUDZHome4);
                groupBox2.Controls.Add(this.buttonCalibrateZAxis);
                groupBox2.Controls.Add(this.NUDZHome1);
                groupBox2.Controls.Add(label14);
                groupBox2.Controls.Add(label3);
                groupBox2.Controls.Add(label10);
                groupBox2.Controls.Add(label11);
                groupBox2.Controls.Add(label8);
                groupBox2.Controls.Add(label9);
                groupBox2.Controls.Add(label12);
                groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                groupBox2.ForeColor = System.Drawing.Color.Cyan;
                groupBox2.Location = new System.Drawing.Point(3, 13);
                groupBox2.Name = "groupBox2";
                groupBox2.Size = new System.Drawing.Size(215, 324);
                groupBox2.TabIndex = 110;
                groupBox2.TabStop = false;
                groupBox2.Text = "Z Sensors";
                checkBoxRepeatZCalibration.Appearance = System.Windows.Forms.Appearance.Button;
                checkBoxRepeatZCalibration.AutoSize = true;
                checkBoxRepeatZCalibration.BackColor = System.Drawing.Color.DimGray;
                checkBoxRepeatZCalibration.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
                checkBoxRepeatZCalibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBoxRepeatZCalibration.ForeColor = System.Drawing.Color.Black;
                checkBoxRepeatZCalibration.Location = new System.Drawing.Point(6, 249);
                checkBoxRepeatZCalibration.MaximumSize = new System.Drawing.Size(200, 40);
                checkBoxRepeatZCalibration.MinimumSize = new System.Drawing.Size(200, 40);
                checkBoxRepeatZCalibration.Name = "checkBoxRepeatZCalibration";
                checkBoxRepeatZCalibration.RightToLeft = System.Windows.Forms.RightToLeft.No;
                checkBoxRepeatZCalibration.Size = new System.Drawing.Size(200, 40);
                checkBoxRepeatZCalibration.TabIndex = 111;
                checkBoxRepeatZCalibration.Text = "Enable Z Loop Test";
                checkBoxRepeatZCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBoxRepeatZCalibration.UseVisualStyleBackColor = false;
                // 
                // label7
                // 
                label7.AutoSize = true;
                label7.BackColor = System.Drawing.Color.Transparent;
                label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label7.ForeColor = System.Drawing.Color.Aqua;
                label7.Location = new System.Drawing.Point(16, 213);
                label7.Name = "label7";
                label7.Size = new System.Drawing.Size(60, 24);
                label7.TabIndex = 107;
                label7.Text = "Bottom";
                label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label7.UseCompatibleTextRendering = true;
                // 
                // NUDZHome5
                // 
                NUDZHome5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                NUDZHome5.Location = new System.Drawing.Point(6, 185);
                NUDZHome5.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
                NUDZHome5.Name = "NUDZHome5";
                NUDZHome5.Size = new System.Drawing.Size(84, 26);
                NUDZHome5.TabIndex = 91;
                NUDZHome5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                NUDZHome5.Value = new decimal(new int[] {
            300000,
            0,
            0,
            0});
                // 
                // NUDZHome3
                // 
                NUDZHome3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                NUDZHome3.Location = new System.Drawing.Point(6, 117);
                NUDZHome3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
                NUDZHome3.Name = "NUDZHome3";
                NUDZHome3.Size = new System.Drawing.Size(84, 26);
                NUDZHome3.TabIndex = 87;
                NUDZHome3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                NUDZHome3.Value = new decimal(new int[] {
            200000,
            0,
            0,
            0});
                // 
                // NUDZHome2
                // 
                NUDZHome2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                NUDZHome2.Location = new System.Drawing.Point(6, 83);
                NUDZHome2.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
                NUDZHome2.Name = "NUDZHome2";
                NUDZHome2.Size = new System.Drawing.Size(84, 26);
                NUDZHome2.TabIndex = 85;
                NUDZHome2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                NUDZHome2.Value = new decimal(new int[] {
            150000,
            0,
            0,
            0});
                // 
                // NUDZHome4
                // 
                NUDZHome4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                NUDZHome4.Location = new System.Drawing.Point(6, 151);
                NUDZHome4.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
                NUDZHome4.Name = "NUDZHome4";
                NUDZHome4.Size = new System.Drawing.Size(84, 26);
                NUDZHome4.TabIndex = 89;
                NUDZHome4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                NUDZHome4.Value = new decimal(new int[] {
            250000,
            0,
            0,
            0});
                // 
                // buttonCalibrateZAxis
                // 
                this.buttonCalibrateZAxis.BackColor = System.Drawing.Color.Yellow;
                this.buttonCalibrateZAxis.FlatAppearance.BorderColor = System.Drawing.Color.Black;
                this.buttonCalibrateZAxis.FlatAppearance.BorderSize = 2;
                errorProvider.SetIconAlignment(buttonCalibrateZAxis, System.Windows.Forms.ErrorIconAlignment.TopLeft);
                this.buttonCalibrateZAxis.Image = ((System.Drawing.Image)(resources.GetObject("buttonCalibrateZAxis.Image")));
                this.buttonCalibrateZAxis.Location = new System.Drawing.Point(116, 160);
                this.buttonCalibrateZAxis.MaximumSize = new System.Drawing.Size(90, 90);
                this.buttonCalibrateZAxis.MinimumSize = new System.Drawing.Size(90, 90);
                this.buttonCalibrateZAxis.Name = "buttonCalibrateZAxis";
                this.buttonCalibrateZAxis.Size = new System.Drawing.Size(90, 90);
                this.buttonCalibrateZAxis.TabIndex = 102;
                this.buttonCalibrateZAxis.UseVisualStyleBackColor = false;
                this.buttonCalibrateZAxis.Click += new System.EventHandler(this.buttonCalibrateZAxis_Click);
                // 
                // NUDZHome1
                // 
                NUDZHome1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                NUDZHome1.Location = new System.Drawing.Point(6, 49);
                NUDZHome1.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
                NUDZHome1.Name = "NUDZHome1";
                NUDZHome1.Size = new System.Drawing.Size(84, 26);
                NUDZHome1.TabIndex = 83;
                NUDZHome1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                NUDZHome1.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
                // 
                // label14
                // 
                label14.AutoSize = true;
                label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label14.ForeColor = System.Drawing.Color.Yellow;
                label14.Location = new System.Drawing.Point(117, 139);
                label14.Name = "label14";
                label14.Size = new System.Drawing.Size(92, 24);
                label14.TabIndex = 105;
                label14.Text = "Calibrate";
                // 
                // label3
                // 
                label3.AutoSize = true;
                label3.BackColor = System.Drawing.Color.Transparent;
                label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label3.ForeColor = System.Drawing.Color.Aqua;
                label3.Location = new System.Drawing.Point(25, 27);
                label3.Name = "label3";
                label3.Size = new System.Drawing.Size(41, 24);
                label3.TabIndex = 106;
                label3.Text = "TOP";
                label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label3.UseCompatibleTextRendering = true;
                // 
                // label10
                // 
                label10.AutoSize = true;
                label10.BackColor = System.Drawing.Color.Transparent;
                label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label10.ForeColor = System.Drawing.Color.Aqua;
                label10.Location = new System.Drawing.Point(90, 119);
                label10.MaximumSize = new System.Drawing.Size(25, 20);
                label10.MinimumSize = new System.Drawing.Size(25, 20);
                label10.Name = "label10";
                label10.Size = new System.Drawing.Size(25, 20);
                label10.TabIndex = 95;
                label10.Text = "3";
                label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label10.UseCompatibleTextRendering = true;
                // 
                // label11
                // 
                label11.AutoSize = true;
                label11.BackColor = System.Drawing.Color.Transparent;
                label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label11.ForeColor = System.Drawing.Color.Aqua;
                label11.Location = new System.Drawing.Point(90, 153);
                label11.MaximumSize = new System.Drawing.Size(25, 20);
                label11.MinimumSize = new System.Drawing.Size(25, 20);
                label11.Name = "label11";
                label11.Size = new System.Drawing.Size(25, 20);
                label11.TabIndex = 96;
                label11.Text = "4";
                label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label11.UseCompatibleTextRendering = true;
                // 
                // label8
                // 
                label8.AutoSize = true;
                label8.BackColor = System.Drawing.Color.Transparent;
                label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label8.ForeColor = System.Drawing.Color.Aqua;
                label8.Location = new System.Drawing.Point(90, 51);
                label8.MaximumSize = new System.Drawing.Size(25, 20);
                label8.MinimumSize = new System.Drawing.Size(25, 20);
                label8.Name = "label8";
                label8.Size = new System.Drawing.Size(25, 20);
                label8.TabIndex = 84;
                label8.Text = "1";
                label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label8.UseCompatibleTextRendering = true;
                // 
                // label9
                // 
                label9.AutoSize = true;
                label9.BackColor = System.Drawing.Color.Transparent;
                label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label9.ForeColor = System.Drawing.Color.Aqua;
                label9.Location = new System.Drawing.Point(90, 85);
                label9.MaximumSize = new System.Drawing.Size(25, 20);
                label9.MinimumSize = new System.Drawing.Size(25, 20);
                label9.Name = "label9";
                label9.Size = new System.Drawing.Size(25, 20);
                label9.TabIndex = 92;
                label9.Text = "2";
                label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label9.UseCompatibleTextRendering = true;
                // 
                // label12
                // 
                label12.AutoSize = true;
                label12.BackColor = System.Drawing.Color.Transparent;
                label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label12.ForeColor = System.Drawing.Color.Aqua;
                label12.Location = new System.Drawing.Point(90, 187);
                label12.MaximumSize = new System.Drawing.Size(25, 20);
                label12.MinimumSize = new System.Drawing.Size(25, 20);
                label12.Name = "label12";
                label12.Size = new System.Drawing.Size(25, 20);
                label12.TabIndex = 99;
                label12.Text = "5";
                label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label12.UseCompatibleTextRendering = true;


                this.TPI_OManualControl.BackColor = Color.Black;
                this.TPI_OManualControl.Controls.Add(this.checkBox11);
                this.TPI_OManualControl.Controls.Add(this.checkBox1);
                TPI_OManualControl.Controls.Add(checkBox13);
                TPI_OManualControl.Controls.Add(checkBox5);
                TPI_OManualControl.Controls.Add(checkBox12);
                TPI_OManualControl.Controls.Add(checkBox4);
                TPI_OManualControl.Controls.Add(checkBox6);
                TPI_OManualControl.Controls.Add(checkBox3);
                TPI_OManualControl.Controls.Add(checkBox7);
                TPI_OManualControl.Controls.Add(checkBox8);
                TPI_OManualControl.Controls.Add(checkBox10);
                TPI_OManualControl.Controls.Add(checkBox9);
                TPI_OManualControl.Location = new System.Drawing.Point(104, 4);
                TPI_OManualControl.Name = "TPI_OManualControl";
                TPI_OManualControl.Padding = new System.Windows.Forms.Padding(3);
                TPI_OManualControl.Size = new System.Drawing.Size(1704, 344);
                TPI_OManualControl.TabIndex = 13;
                TPI_OManualControl.Text = "I/O Control";

                this.checkBox11.Appearance = System.Windows.Forms.Appearance.Button;
                this.checkBox11.AutoSize = true;
                this.checkBox11.BackColor = System.Drawing.Color.Silver;
                this.checkBox11.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                this.checkBox11.FlatAppearance.BorderSize = 3;
                this.checkBox11.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                this.checkBox11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.checkBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.checkBox11.ForeColor = System.Drawing.Color.Black;
                this.checkBox11.Location = new System.Drawing.Point(321, 13);
                this.checkBox11.MaximumSize = new System.Drawing.Size(96, 96);
                this.checkBox11.MinimumSize = new System.Drawing.Size(96, 96);
                this.checkBox11.Name = "checkBox11";
                this.checkBox11.Size = new System.Drawing.Size(96, 96);
                this.checkBox11.TabIndex = 427;
                this.checkBox11.Text = "HSS5\r\nM604";
                this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.checkBox11.UseVisualStyleBackColor = false;
                this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
                // 
                // checkBox1
                // 
                this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
                this.checkBox1.AutoSize = true;
                this.checkBox1.BackColor = System.Drawing.Color.Silver;
                this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                this.checkBox1.FlatAppearance.BorderSize = 3;
                this.checkBox1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.checkBox1.ForeColor = System.Drawing.Color.Black;
                this.checkBox1.Location = new System.Drawing.Point(6, 13);
                this.checkBox1.MaximumSize = new System.Drawing.Size(96, 96);
                this.checkBox1.MinimumSize = new System.Drawing.Size(96, 96);
                this.checkBox1.Name = "checkBox1";
                this.checkBox1.Size = new System.Drawing.Size(96, 96);
                this.checkBox1.TabIndex = 417;
                this.checkBox1.Text = "M7\r\nHSS1\r\nM601";
                this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.checkBox1.UseVisualStyleBackColor = false;
                this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
                // 
                // checkBox13
                // 
                checkBox13.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox13.AutoSize = true;
                checkBox13.BackColor = System.Drawing.Color.Silver;
                checkBox13.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox13.FlatAppearance.BorderSize = 3;
                checkBox13.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox13.ForeColor = System.Drawing.Color.Black;
                checkBox13.Location = new System.Drawing.Point(111, 13);
                checkBox13.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox13.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox13.Name = "checkBox13";
                checkBox13.Size = new System.Drawing.Size(96, 96);
                checkBox13.TabIndex = 429;
                checkBox13.Text = "M8\r\nHSS2\r\nM602";
                checkBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox13.UseVisualStyleBackColor = false;
                checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
                // 
                // checkBox5
                // 
                checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox5.AutoSize = true;
                checkBox5.BackColor = System.Drawing.Color.Silver;
                checkBox5.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox5.FlatAppearance.BorderSize = 3;
                checkBox5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox5.ForeColor = System.Drawing.Color.Black;
                checkBox5.Location = new System.Drawing.Point(111, 235);
                checkBox5.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox5.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox5.Name = "checkBox5";
                checkBox5.Size = new System.Drawing.Size(96, 96);
                checkBox5.TabIndex = 421;
                checkBox5.Text = "ODrain2\r\nM610";
                checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox5.UseVisualStyleBackColor = false;
                checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
                // 
                // checkBox12
                // 
                checkBox12.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox12.AutoSize = true;
                checkBox12.BackColor = System.Drawing.Color.Silver;
                checkBox12.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox12.FlatAppearance.BorderSize = 3;
                checkBox12.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox12.ForeColor = System.Drawing.Color.Black;
                checkBox12.Location = new System.Drawing.Point(216, 13);
                checkBox12.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox12.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox12.Name = "checkBox12";
                checkBox12.Size = new System.Drawing.Size(96, 96);
                checkBox12.TabIndex = 428;
                checkBox12.Text = "HSS4\r\nM603";
                checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox12.UseVisualStyleBackColor = false;
                checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
                // 
                // checkBox4
                // 
                checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox4.AutoSize = true;
                checkBox4.BackColor = System.Drawing.Color.Silver;
                checkBox4.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox4.FlatAppearance.BorderSize = 3;
                checkBox4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox4.ForeColor = System.Drawing.Color.Black;
                checkBox4.Location = new System.Drawing.Point(216, 235);
                checkBox4.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox4.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox4.Name = "checkBox4";
                checkBox4.Size = new System.Drawing.Size(96, 96);
                checkBox4.TabIndex = 420;
                checkBox4.Text = "ODrain3\r\nM611";
                checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox4.UseVisualStyleBackColor = false;
                checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
                // 
                // checkBox6
                // 
                checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox6.AutoSize = true;
                checkBox6.BackColor = System.Drawing.Color.Silver;
                checkBox6.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox6.FlatAppearance.BorderSize = 3;
                checkBox6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox6.ForeColor = System.Drawing.Color.Black;
                checkBox6.Location = new System.Drawing.Point(6, 235);
                checkBox6.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox6.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox6.Name = "checkBox6";
                checkBox6.Size = new System.Drawing.Size(96, 96);
                checkBox6.TabIndex = 422;
                checkBox6.Text = "ODrain1\r\nM609";
                checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox6.UseVisualStyleBackColor = false;
                checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
                // 
                // checkBox3
                // 
                checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox3.AutoSize = true;
                checkBox3.BackColor = System.Drawing.Color.Silver;
                checkBox3.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox3.FlatAppearance.BorderSize = 3;
                checkBox3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox3.ForeColor = System.Drawing.Color.Black;
                checkBox3.Location = new System.Drawing.Point(321, 235);
                checkBox3.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox3.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox3.Name = "checkBox3";
                checkBox3.Size = new System.Drawing.Size(96, 96);
                checkBox3.TabIndex = 419;
                checkBox3.Text = "ODrain4\r\nM612";
                checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox3.UseVisualStyleBackColor = false;
                checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
                // 
                // checkBox7
                // 
                checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox7.AutoSize = true;
                checkBox7.BackColor = System.Drawing.Color.Silver;
                checkBox7.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox7.FlatAppearance.BorderSize = 3;
                checkBox7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox7.ForeColor = System.Drawing.Color.Black;
                checkBox7.Location = new System.Drawing.Point(321, 124);
                checkBox7.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox7.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox7.Name = "checkBox7";
                checkBox7.Size = new System.Drawing.Size(96, 96);
                checkBox7.TabIndex = 423;
                checkBox7.Text = "HSS9\r\nM608";
                checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox7.UseVisualStyleBackColor = false;
                checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
                // 
                // checkBox8
                // 
                checkBox8.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox8.AutoSize = true;
                checkBox8.BackColor = System.Drawing.Color.Silver;
                checkBox8.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox8.FlatAppearance.BorderSize = 3;
                checkBox8.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox8.ForeColor = System.Drawing.Color.Black;
                checkBox8.Location = new System.Drawing.Point(216, 124);
                checkBox8.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox8.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox8.Name = "checkBox8";
                checkBox8.Size = new System.Drawing.Size(96, 96);
                checkBox8.TabIndex = 424;
                checkBox8.Text = "HSS8\r\nM607";
                checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox8.UseVisualStyleBackColor = false;
                checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
                // 
                // checkBox10
                // 
                checkBox10.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox10.AutoSize = true;
                checkBox10.BackColor = System.Drawing.Color.Silver;
                checkBox10.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox10.FlatAppearance.BorderSize = 3;
                checkBox10.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox10.ForeColor = System.Drawing.Color.Black;
                checkBox10.Location = new System.Drawing.Point(6, 124);
                checkBox10.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox10.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox10.Name = "checkBox10";
                checkBox10.Size = new System.Drawing.Size(96, 96);
                checkBox10.TabIndex = 426;
                checkBox10.Text = "HSS6\r\nM605";
                checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox10.UseVisualStyleBackColor = false;
                checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
                // 
                // checkBox9
                // 
                checkBox9.Appearance = System.Windows.Forms.Appearance.Button;
                checkBox9.AutoSize = true;
                checkBox9.BackColor = System.Drawing.Color.Silver;
                checkBox9.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
                checkBox9.FlatAppearance.BorderSize = 3;
                checkBox9.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                checkBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                checkBox9.ForeColor = System.Drawing.Color.Black;
                checkBox9.Location = new System.Drawing.Point(111, 124);
                checkBox9.MaximumSize = new System.Drawing.Size(96, 96);
                checkBox9.MinimumSize = new System.Drawing.Size(96, 96);
                checkBox9.Name = "checkBox9";
                checkBox9.Size = new System.Drawing.Size(96, 96);
                checkBox9.TabIndex = 425;
                checkBox9.Text = "HSS7\r\nM606";
                checkBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                checkBox9.UseVisualStyleBackColor = false;
                checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);


                labelFeedrate.AutoSize = true;
                labelFeedrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                labelFeedrate.ForeColor = System.Drawing.Color.Aqua;
                labelFeedrate.Location = new System.Drawing.Point(32, 224);
                labelFeedrate.Name = "labelFeedrate";
                labelFeedrate.Size = new System.Drawing.Size(48, 29);
                labelFeedrate.TabIndex = 435;
                labelFeedrate.Text = "0.0";
                // 
                // label42
                // 
                label42.AutoSize = true;
                label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label42.ForeColor = System.Drawing.Color.White;
                label42.Location = new System.Drawing.Point(1, 223);
                label42.Name = "label42";
                label42.Size = new System.Drawing.Size(32, 31);
                label42.TabIndex = 434;
                label42.Text = "F";
                label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                CBShowLiveCoordinates.Appearance = System.Windows.Forms.Appearance.Button;
                CBShowLiveCoordinates.AutoSize = true;
                CBShowLiveCoordinates.BackColor = System.Drawing.Color.Silver;
                CBShowLiveCoordinates.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
                CBShowLiveCoordinates.FlatAppearance.BorderSize = 3;
                CBShowLiveCoordinates.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
                CBShowLiveCoordinates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                CBShowLiveCoordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                CBShowLiveCoordinates.ForeColor = System.Drawing.Color.Black;
                CBShowLiveCoordinates.Location = new System.Drawing.Point(6, 257);
                CBShowLiveCoordinates.MaximumSize = new System.Drawing.Size(120, 50);
                CBShowLiveCoordinates.MinimumSize = new System.Drawing.Size(120, 50);
                CBShowLiveCoordinates.Name = "CBShowLiveCoordinates";
                CBShowLiveCoordinates.Size = new System.Drawing.Size(120, 50);
                CBShowLiveCoordinates.TabIndex = 418;
                CBShowLiveCoordinates.Text = "LIVE\r\nCoOrdinates";
                CBShowLiveCoordinates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.toolTip1.SetToolTip(this.CBShowLiveCoordinates, "turns on Live Corrdinate reporting.");
                CBShowLiveCoordinates.UseCompatibleTextRendering = true;
                CBShowLiveCoordinates.UseVisualStyleBackColor = false;
                CBShowLiveCoordinates.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);

                labelAbsoluteC.AutoSize = true;
                labelAbsoluteC.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                labelAbsoluteC.ForeColor = System.Drawing.Color.Aqua;
                labelAbsoluteC.Location = new System.Drawing.Point(32, 193);
                labelAbsoluteC.Name = "labelAbsoluteC";
                labelAbsoluteC.Size = new System.Drawing.Size(48, 29);
                labelAbsoluteC.TabIndex = 420;
                labelAbsoluteC.Text = "0.0";
        }
    }
}
