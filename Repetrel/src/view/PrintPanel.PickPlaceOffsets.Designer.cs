using System;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.view
{
    public partial class PrintPanel : UserControl
    {
        
        /// <summary>
        /// Decimal arrays encode scale and sign: {5,0,0,131072} is 0.05, -2147483648 flag makes
        /// -500.
        /// </summary>
        private void InitializePickPlaceOffsets() 
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // DGVPickNPlaceFeeder
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.NullValue = null;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVPickNPlaceFeeder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.DGVPickNPlaceFeeder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVPickNPlaceFeeder.ContextMenuStrip = this.ContextMenuPick_Place;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.NullValue = null;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVPickNPlaceFeeder.DefaultCellStyle = dataGridViewCellStyle14;
            this.DGVPickNPlaceFeeder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVPickNPlaceFeeder.Location = new System.Drawing.Point(3, 3);
            this.DGVPickNPlaceFeeder.Name = "DGVPickNPlaceFeeder";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVPickNPlaceFeeder.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DGVPickNPlaceFeeder.Size = new System.Drawing.Size(1568, 324);
            this.DGVPickNPlaceFeeder.TabIndex = 1;
            this.DGVPickNPlaceFeeder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPickNPlaceFeeder_CellClick);
            this.DGVPickNPlaceFeeder.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVPickNPlaceFeeder_CellMouseDoubleClick);
            this.DGVPickNPlaceFeeder.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGVPickNPlaceFeeder_DataError);
            this.DGVPickNPlaceFeeder.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVPickNPlaceFeeder_RowHeaderMouseDoubleClick);
            this.DGVPickNPlaceFeeder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGVPickNPlaceFeeder_MouseClick);
            // 
            // TPDrillDGV
            // 
            this.TPDrillDGV.Controls.Add(this.DGVDrillData);
            this.TPDrillDGV.Location = new System.Drawing.Point(104, 4);
            this.TPDrillDGV.Name = "TPDrillDGV";
            this.TPDrillDGV.Padding = new System.Windows.Forms.Padding(3);
            this.TPDrillDGV.Size = new System.Drawing.Size(1574, 330);
            this.TPDrillDGV.TabIndex = 3;
            this.TPDrillDGV.Text = "Drill Data";
            this.TPDrillDGV.UseVisualStyleBackColor = true;
            // 
            // DGVDrillData
            // 
            this.DGVDrillData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGVDrillData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVDrillData.ContextMenuStrip = this.ContextMenuPick_Place;
            this.DGVDrillData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVDrillData.Location = new System.Drawing.Point(3, 3);
            this.DGVDrillData.Name = "DGVDrillData";
            this.DGVDrillData.Size = new System.Drawing.Size(1568, 324);
            this.DGVDrillData.TabIndex = 2;
            this.DGVDrillData.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVDrillData_RowHeaderMouseDoubleClick);
            // 
            // TP_PnP_Offsets
            // 
            this.TP_PnP_Offsets.BackColor = System.Drawing.Color.Black;
            this.TP_PnP_Offsets.Controls.Add(this.buttonG02ZSourceInspectionOffset);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGo2ZPCBInspectionOffset);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabZ_PicknPlaceRun);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabZPCBInspectionOffset);
            this.TP_PnP_Offsets.Controls.Add(this.CBToggleSuctionHead2OnOff);
            this.TP_PnP_Offsets.Controls.Add(this.label37);
            this.TP_PnP_Offsets.Controls.Add(this.buttonApply);
            this.TP_PnP_Offsets.Controls.Add(this.CBEnableXYZeroCalibrate);
            this.TP_PnP_Offsets.Controls.Add(this.CBToggleSuctionHead1OnOff);
            this.TP_PnP_Offsets.Controls.Add(this.label36);
            this.TP_PnP_Offsets.Controls.Add(this.NUDZSourceSetup);
            this.TP_PnP_Offsets.Controls.Add(this.CBToggleBottomCameraLightOnOff);
            this.TP_PnP_Offsets.Controls.Add(this.CBChickenMode);
            this.TP_PnP_Offsets.Controls.Add(this.label33);
            this.TP_PnP_Offsets.Controls.Add(this.CBUseCameraForPartOffsetCalculation);
            this.TP_PnP_Offsets.Controls.Add(this.NUDPnPHeadAddress);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGo2Z_PicknPlaceRun);
            this.TP_PnP_Offsets.Controls.Add(this.buttonSendToZSourceOffset);
            this.TP_PnP_Offsets.Controls.Add(this.groupBox5);
            this.TP_PnP_Offsets.Controls.Add(this.label35);
            this.TP_PnP_Offsets.Controls.Add(this.NUDLeftHeadOffsetY);
            this.TP_PnP_Offsets.Controls.Add(this.label34);
            this.TP_PnP_Offsets.Controls.Add(this.NUDLeftHeadOffsetX);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabPCB_NozzleOffsets);
            this.TP_PnP_Offsets.Controls.Add(this.NUDRightHeadOffsetY);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabZSourceInspectionOffset);
            this.TP_PnP_Offsets.Controls.Add(this.NUDRightHeadOffsetX);
            this.TP_PnP_Offsets.Controls.Add(this.NUDZPCBSetup);
            this.TP_PnP_Offsets.Controls.Add(this.UseRightHeadOffset);
            this.TP_PnP_Offsets.Controls.Add(this.NUDZPicknPlaceRun);
            this.TP_PnP_Offsets.Controls.Add(this.UseLeftHeadOffset);
            this.TP_PnP_Offsets.Controls.Add(this.NUDCameraPcbOffsetX);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabLeftOffsets);
            this.TP_PnP_Offsets.Controls.Add(this.NUDCameraPcbOffsetY);
            this.TP_PnP_Offsets.Controls.Add(this.UseMicroScopeOffset);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabBottomCameraOffsets);
            this.TP_PnP_Offsets.Controls.Add(this.NUDBottomCameraOffsetY);
            this.TP_PnP_Offsets.Controls.Add(this.label13);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabRightOffsets);
            this.TP_PnP_Offsets.Controls.Add(this.button28);
            this.TP_PnP_Offsets.Controls.Add(this.NUDBottomCameraOffsetX);
            this.TP_PnP_Offsets.Controls.Add(this.button29);
            this.TP_PnP_Offsets.Controls.Add(this.NUDMicroscopeOffsetX);
            this.TP_PnP_Offsets.Controls.Add(this.buttonGrabMicroScopeOffsets);
            this.TP_PnP_Offsets.Controls.Add(this.NUDMicroscopeOffsetY);
            this.TP_PnP_Offsets.Location = new System.Drawing.Point(104, 4);
            this.TP_PnP_Offsets.Name = "TP_PnP_Offsets";
            this.TP_PnP_Offsets.Padding = new System.Windows.Forms.Padding(3);
            this.TP_PnP_Offsets.Size = new System.Drawing.Size(1574, 330);
            this.TP_PnP_Offsets.TabIndex = 2;
            this.TP_PnP_Offsets.Text = "Offsets";
            // 
            // buttonG02ZSourceInspectionOffset
            // 
            this.buttonG02ZSourceInspectionOffset.BackColor = System.Drawing.Color.Yellow;
            this.buttonG02ZSourceInspectionOffset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonG02ZSourceInspectionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonG02ZSourceInspectionOffset.ForeColor = System.Drawing.Color.Black;
            this.buttonG02ZSourceInspectionOffset.Location = new System.Drawing.Point(377, 210);
            this.buttonG02ZSourceInspectionOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonG02ZSourceInspectionOffset.Name = "buttonG02ZSourceInspectionOffset";
            this.buttonG02ZSourceInspectionOffset.Size = new System.Drawing.Size(72, 31);
            this.buttonG02ZSourceInspectionOffset.TabIndex = 306;
            this.buttonG02ZSourceInspectionOffset.Text = "GO>>";
            this.buttonG02ZSourceInspectionOffset.UseVisualStyleBackColor = false;
            this.buttonG02ZSourceInspectionOffset.Click += new System.EventHandler(this.buttonG02ZSourceInspectionOffset_Click);
            // 
            // buttonGo2ZPCBInspectionOffset
            // 
            this.buttonGo2ZPCBInspectionOffset.BackColor = System.Drawing.Color.Yellow;
            this.buttonGo2ZPCBInspectionOffset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGo2ZPCBInspectionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGo2ZPCBInspectionOffset.ForeColor = System.Drawing.Color.Black;
            this.buttonGo2ZPCBInspectionOffset.Location = new System.Drawing.Point(377, 245);
            this.buttonGo2ZPCBInspectionOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGo2ZPCBInspectionOffset.Name = "buttonGo2ZPCBInspectionOffset";
            this.buttonGo2ZPCBInspectionOffset.Size = new System.Drawing.Size(72, 31);
            this.buttonGo2ZPCBInspectionOffset.TabIndex = 305;
            this.buttonGo2ZPCBInspectionOffset.Text = "GO>>";
            this.buttonGo2ZPCBInspectionOffset.UseVisualStyleBackColor = false;
            this.buttonGo2ZPCBInspectionOffset.Click += new System.EventHandler(this.buttonGo2ZPCBInspectionOffset_Click);
            // 
            // buttonGrabZ_PicknPlaceRun
            // 
            this.buttonGrabZ_PicknPlaceRun.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabZ_PicknPlaceRun.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabZ_PicknPlaceRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabZ_PicknPlaceRun.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabZ_PicknPlaceRun.Location = new System.Drawing.Point(296, 280);
            this.buttonGrabZ_PicknPlaceRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabZ_PicknPlaceRun.Name = "buttonGrabZ_PicknPlaceRun";
            this.buttonGrabZ_PicknPlaceRun.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabZ_PicknPlaceRun.TabIndex = 304;
            this.buttonGrabZ_PicknPlaceRun.Text = "Grab";
            this.buttonGrabZ_PicknPlaceRun.UseVisualStyleBackColor = false;
            this.buttonGrabZ_PicknPlaceRun.Click += new System.EventHandler(this.buttonGrabZ_PicknPlaceRun_Click);
            // 
            // buttonGrabZPCBInspectionOffset
            // 
            this.buttonGrabZPCBInspectionOffset.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabZPCBInspectionOffset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabZPCBInspectionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabZPCBInspectionOffset.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabZPCBInspectionOffset.Location = new System.Drawing.Point(296, 245);
            this.buttonGrabZPCBInspectionOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabZPCBInspectionOffset.Name = "buttonGrabZPCBInspectionOffset";
            this.buttonGrabZPCBInspectionOffset.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabZPCBInspectionOffset.TabIndex = 303;
            this.buttonGrabZPCBInspectionOffset.Text = "Grab";
            this.buttonGrabZPCBInspectionOffset.UseVisualStyleBackColor = false;
            this.buttonGrabZPCBInspectionOffset.Click += new System.EventHandler(this.buttonGrabZPCBInspectionOffset_Click);
            // 
            // CBToggleSuctionHead2OnOff
            // 
            this.CBToggleSuctionHead2OnOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBToggleSuctionHead2OnOff.AutoSize = true;
            this.CBToggleSuctionHead2OnOff.BackColor = System.Drawing.Color.Silver;
            this.CBToggleSuctionHead2OnOff.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.CBToggleSuctionHead2OnOff.FlatAppearance.BorderSize = 3;
            this.CBToggleSuctionHead2OnOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBToggleSuctionHead2OnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBToggleSuctionHead2OnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBToggleSuctionHead2OnOff.ForeColor = System.Drawing.Color.Black;
            this.CBToggleSuctionHead2OnOff.Location = new System.Drawing.Point(569, 217);
            this.CBToggleSuctionHead2OnOff.MaximumSize = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead2OnOff.MinimumSize = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead2OnOff.Name = "CBToggleSuctionHead2OnOff";
            this.CBToggleSuctionHead2OnOff.Size = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead2OnOff.TabIndex = 416;
            this.CBToggleSuctionHead2OnOff.Text = "Suction\r\n Head2 \nOn/Off";
            this.CBToggleSuctionHead2OnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBToggleSuctionHead2OnOff.UseVisualStyleBackColor = false;
            this.CBToggleSuctionHead2OnOff.CheckedChanged += new System.EventHandler(this.CBToggleSuctionHead2OnOff_CheckedChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.Aqua;
            this.label37.Location = new System.Drawing.Point(11, 243);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(52, 32);
            this.label37.TabIndex = 302;
            this.label37.Text = "Z Pcb \r\nSetup";
            // 
            // buttonApply
            // 
            this.buttonApply.BackColor = System.Drawing.Color.Yellow;
            this.buttonApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApply.Location = new System.Drawing.Point(458, 258);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 55);
            this.buttonApply.TabIndex = 301;
            this.buttonApply.Text = "Apply";
            this.toolTip1.SetToolTip(this.buttonApply, "Saves the settings and updates the 407 \r\nif Automatic configure on Connect is Che" +
        "cked");
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // CBEnableXYZeroCalibrate
            // 
            this.CBEnableXYZeroCalibrate.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBEnableXYZeroCalibrate.AutoSize = true;
            this.CBEnableXYZeroCalibrate.BackColor = System.Drawing.Color.Silver;
            this.CBEnableXYZeroCalibrate.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.CBEnableXYZeroCalibrate.FlatAppearance.BorderSize = 3;
            this.CBEnableXYZeroCalibrate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.CBEnableXYZeroCalibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBEnableXYZeroCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBEnableXYZeroCalibrate.ForeColor = System.Drawing.Color.Black;
            this.CBEnableXYZeroCalibrate.Location = new System.Drawing.Point(671, 111);
            this.CBEnableXYZeroCalibrate.MaximumSize = new System.Drawing.Size(96, 96);
            this.CBEnableXYZeroCalibrate.MinimumSize = new System.Drawing.Size(96, 96);
            this.CBEnableXYZeroCalibrate.Name = "CBEnableXYZeroCalibrate";
            this.CBEnableXYZeroCalibrate.Size = new System.Drawing.Size(96, 96);
            this.CBEnableXYZeroCalibrate.TabIndex = 409;
            this.CBEnableXYZeroCalibrate.Text = " Enable \r\n XY\r\nCalibrate";
            this.CBEnableXYZeroCalibrate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBEnableXYZeroCalibrate.UseVisualStyleBackColor = false;
            this.CBEnableXYZeroCalibrate.Click += new System.EventHandler(this.CBEnableXYZeroCalibrate_Click);
            // 
            // CBToggleSuctionHead1OnOff
            // 
            this.CBToggleSuctionHead1OnOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBToggleSuctionHead1OnOff.AutoSize = true;
            this.CBToggleSuctionHead1OnOff.BackColor = System.Drawing.Color.Silver;
            this.CBToggleSuctionHead1OnOff.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.CBToggleSuctionHead1OnOff.FlatAppearance.BorderSize = 3;
            this.CBToggleSuctionHead1OnOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBToggleSuctionHead1OnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBToggleSuctionHead1OnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBToggleSuctionHead1OnOff.ForeColor = System.Drawing.Color.Black;
            this.CBToggleSuctionHead1OnOff.Location = new System.Drawing.Point(569, 111);
            this.CBToggleSuctionHead1OnOff.MaximumSize = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead1OnOff.MinimumSize = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead1OnOff.Name = "CBToggleSuctionHead1OnOff";
            this.CBToggleSuctionHead1OnOff.Size = new System.Drawing.Size(96, 96);
            this.CBToggleSuctionHead1OnOff.TabIndex = 415;
            this.CBToggleSuctionHead1OnOff.Text = "Suction\r\n Head1\r\nOn/Off";
            this.CBToggleSuctionHead1OnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBToggleSuctionHead1OnOff.UseVisualStyleBackColor = false;
            this.CBToggleSuctionHead1OnOff.CheckedChanged += new System.EventHandler(this.CBToggleSuctionHead1OnOff_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.Aqua;
            this.label36.Location = new System.Drawing.Point(11, 204);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 32);
            this.label36.TabIndex = 300;
            this.label36.Text = "Z Source\r\nSetup";
            // 
            // NUDZSourceSetup
            // 
            this.NUDZSourceSetup.DecimalPlaces = 3;
            this.NUDZSourceSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDZSourceSetup.ForeColor = System.Drawing.Color.Black;
            this.NUDZSourceSetup.Location = new System.Drawing.Point(96, 210);
            this.NUDZSourceSetup.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NUDZSourceSetup.Name = "NUDZSourceSetup";
            this.NUDZSourceSetup.Size = new System.Drawing.Size(93, 29);
            this.NUDZSourceSetup.TabIndex = 298;
            this.NUDZSourceSetup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDZSourceSetup, "this is the Z height\r\n for inspecting the source feeder trays\r\n and setting the K" +
        "ey position for the first part");
            // 
            // CBToggleBottomCameraLightOnOff
            // 
            this.CBToggleBottomCameraLightOnOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBToggleBottomCameraLightOnOff.AutoSize = true;
            this.CBToggleBottomCameraLightOnOff.BackColor = System.Drawing.Color.Silver;
            this.CBToggleBottomCameraLightOnOff.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.CBToggleBottomCameraLightOnOff.FlatAppearance.BorderSize = 3;
            this.CBToggleBottomCameraLightOnOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBToggleBottomCameraLightOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBToggleBottomCameraLightOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBToggleBottomCameraLightOnOff.ForeColor = System.Drawing.Color.Black;
            this.CBToggleBottomCameraLightOnOff.Location = new System.Drawing.Point(569, 9);
            this.CBToggleBottomCameraLightOnOff.MaximumSize = new System.Drawing.Size(96, 96);
            this.CBToggleBottomCameraLightOnOff.MinimumSize = new System.Drawing.Size(96, 96);
            this.CBToggleBottomCameraLightOnOff.Name = "CBToggleBottomCameraLightOnOff";
            this.CBToggleBottomCameraLightOnOff.Size = new System.Drawing.Size(96, 96);
            this.CBToggleBottomCameraLightOnOff.TabIndex = 414;
            this.CBToggleBottomCameraLightOnOff.Text = "Top Camera\r\nLight ON/Off";
            this.CBToggleBottomCameraLightOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBToggleBottomCameraLightOnOff.UseVisualStyleBackColor = false;
            this.CBToggleBottomCameraLightOnOff.CheckedChanged += new System.EventHandler(this.CBToggleBottomCameraLightOnOff_CheckedChanged);
            // 
            // CBChickenMode
            // 
            this.CBChickenMode.AutoSize = true;
            this.CBChickenMode.ForeColor = System.Drawing.Color.Yellow;
            this.CBChickenMode.Location = new System.Drawing.Point(460, 211);
            this.CBChickenMode.Name = "CBChickenMode";
            this.CBChickenMode.Size = new System.Drawing.Size(85, 20);
            this.CBChickenMode.TabIndex = 9;
            this.CBChickenMode.Text = "CHICKEN";
            this.CBChickenMode.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Aqua;
            this.label33.Location = new System.Drawing.Point(460, 122);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(89, 40);
            this.label33.TabIndex = 297;
            this.label33.Text = "PnP Head\r\nAddress";
            // 
            // CBUseCameraForPartOffsetCalculation
            // 
            this.CBUseCameraForPartOffsetCalculation.AutoSize = true;
            this.CBUseCameraForPartOffsetCalculation.ForeColor = System.Drawing.Color.Aqua;
            this.CBUseCameraForPartOffsetCalculation.Location = new System.Drawing.Point(460, 230);
            this.CBUseCameraForPartOffsetCalculation.Name = "CBUseCameraForPartOffsetCalculation";
            this.CBUseCameraForPartOffsetCalculation.Size = new System.Drawing.Size(103, 20);
            this.CBUseCameraForPartOffsetCalculation.TabIndex = 8;
            this.CBUseCameraForPartOffsetCalculation.Text = "Use Camera";
            this.CBUseCameraForPartOffsetCalculation.UseVisualStyleBackColor = true;
            // 
            // NUDPnPHeadAddress
            // 
            this.NUDPnPHeadAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDPnPHeadAddress.ForeColor = System.Drawing.Color.Black;
            this.NUDPnPHeadAddress.Location = new System.Drawing.Point(467, 168);
            this.NUDPnPHeadAddress.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.NUDPnPHeadAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDPnPHeadAddress.Name = "NUDPnPHeadAddress";
            this.NUDPnPHeadAddress.Size = new System.Drawing.Size(65, 31);
            this.NUDPnPHeadAddress.TabIndex = 296;
            this.NUDPnPHeadAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDPnPHeadAddress.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // buttonGo2Z_PicknPlaceRun
            // 
            this.buttonGo2Z_PicknPlaceRun.BackColor = System.Drawing.Color.Yellow;
            this.buttonGo2Z_PicknPlaceRun.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGo2Z_PicknPlaceRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGo2Z_PicknPlaceRun.ForeColor = System.Drawing.Color.Black;
            this.buttonGo2Z_PicknPlaceRun.Location = new System.Drawing.Point(377, 280);
            this.buttonGo2Z_PicknPlaceRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGo2Z_PicknPlaceRun.Name = "buttonGo2Z_PicknPlaceRun";
            this.buttonGo2Z_PicknPlaceRun.Size = new System.Drawing.Size(72, 31);
            this.buttonGo2Z_PicknPlaceRun.TabIndex = 295;
            this.buttonGo2Z_PicknPlaceRun.Text = "GO>>";
            this.buttonGo2Z_PicknPlaceRun.UseVisualStyleBackColor = false;
            this.buttonGo2Z_PicknPlaceRun.Click += new System.EventHandler(this.buttonGo2Z_PicknPlaceRun_Click);
            // 
            // buttonSendToZSourceOffset
            // 
            this.buttonSendToZSourceOffset.BackColor = System.Drawing.Color.Yellow;
            this.buttonSendToZSourceOffset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSendToZSourceOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendToZSourceOffset.ForeColor = System.Drawing.Color.Black;
            this.buttonSendToZSourceOffset.Location = new System.Drawing.Point(377, 170);
            this.buttonSendToZSourceOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSendToZSourceOffset.Name = "buttonSendToZSourceOffset";
            this.buttonSendToZSourceOffset.Size = new System.Drawing.Size(72, 31);
            this.buttonSendToZSourceOffset.TabIndex = 294;
            this.buttonSendToZSourceOffset.Text = "GO>>";
            this.buttonSendToZSourceOffset.UseVisualStyleBackColor = false;
            this.buttonSendToZSourceOffset.Click += new System.EventHandler(this.button24_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.UseTopCamera);
            this.groupBox5.Controls.Add(this.UseBottomCamera);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.Aqua;
            this.groupBox5.Location = new System.Drawing.Point(461, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(96, 108);
            this.groupBox5.TabIndex = 275;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Camera";
            // 
            // UseTopCamera
            // 
            this.UseTopCamera.AutoSize = true;
            this.UseTopCamera.Checked = true;
            this.UseTopCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UseTopCamera.ForeColor = System.Drawing.Color.Aqua;
            this.UseTopCamera.Location = new System.Drawing.Point(6, 32);
            this.UseTopCamera.Name = "UseTopCamera";
            this.UseTopCamera.Size = new System.Drawing.Size(65, 28);
            this.UseTopCamera.TabIndex = 274;
            this.UseTopCamera.TabStop = true;
            this.UseTopCamera.Text = "Top";
            this.UseTopCamera.UseVisualStyleBackColor = true;
            // 
            // UseBottomCamera
            // 
            this.UseBottomCamera.AutoSize = true;
            this.UseBottomCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UseBottomCamera.ForeColor = System.Drawing.Color.Aqua;
            this.UseBottomCamera.Location = new System.Drawing.Point(7, 66);
            this.UseBottomCamera.Name = "UseBottomCamera";
            this.UseBottomCamera.Size = new System.Drawing.Size(85, 24);
            this.UseBottomCamera.TabIndex = 273;
            this.UseBottomCamera.Text = "Bottom";
            this.UseBottomCamera.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.Aqua;
            this.label35.Location = new System.Drawing.Point(9, 287);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 16);
            this.label35.TabIndex = 293;
            this.label35.Text = "Z PnP";
            // 
            // NUDLeftHeadOffsetY
            // 
            this.NUDLeftHeadOffsetY.DecimalPlaces = 3;
            this.NUDLeftHeadOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDLeftHeadOffsetY.ForeColor = System.Drawing.Color.Black;
            this.NUDLeftHeadOffsetY.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDLeftHeadOffsetY.Location = new System.Drawing.Point(195, 9);
            this.NUDLeftHeadOffsetY.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDLeftHeadOffsetY.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDLeftHeadOffsetY.Name = "NUDLeftHeadOffsetY";
            this.NUDLeftHeadOffsetY.Size = new System.Drawing.Size(94, 31);
            this.NUDLeftHeadOffsetY.TabIndex = 277;
            this.NUDLeftHeadOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDLeftHeadOffsetY.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Aqua;
            this.label34.Location = new System.Drawing.Point(11, 168);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 32);
            this.label34.TabIndex = 292;
            this.label34.Text = "Cam>PCB\r\nOffset";
            // 
            // NUDLeftHeadOffsetX
            // 
            this.NUDLeftHeadOffsetX.DecimalPlaces = 3;
            this.NUDLeftHeadOffsetX.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDLeftHeadOffsetX.ForeColor = System.Drawing.Color.Black;
            this.NUDLeftHeadOffsetX.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDLeftHeadOffsetX.Location = new System.Drawing.Point(95, 9);
            this.NUDLeftHeadOffsetX.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDLeftHeadOffsetX.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDLeftHeadOffsetX.Name = "NUDLeftHeadOffsetX";
            this.NUDLeftHeadOffsetX.Size = new System.Drawing.Size(94, 31);
            this.NUDLeftHeadOffsetX.TabIndex = 276;
            this.NUDLeftHeadOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDLeftHeadOffsetX.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // buttonGrabPCB_NozzleOffsets
            // 
            this.buttonGrabPCB_NozzleOffsets.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabPCB_NozzleOffsets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabPCB_NozzleOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabPCB_NozzleOffsets.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabPCB_NozzleOffsets.Location = new System.Drawing.Point(296, 170);
            this.buttonGrabPCB_NozzleOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabPCB_NozzleOffsets.Name = "buttonGrabPCB_NozzleOffsets";
            this.buttonGrabPCB_NozzleOffsets.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabPCB_NozzleOffsets.TabIndex = 291;
            this.buttonGrabPCB_NozzleOffsets.Text = "Grab";
            this.buttonGrabPCB_NozzleOffsets.UseVisualStyleBackColor = false;
            this.buttonGrabPCB_NozzleOffsets.Click += new System.EventHandler(this.buttonGrabHole2Offsets_Click);
            // 
            // NUDRightHeadOffsetY
            // 
            this.NUDRightHeadOffsetY.DecimalPlaces = 3;
            this.NUDRightHeadOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDRightHeadOffsetY.ForeColor = System.Drawing.Color.Black;
            this.NUDRightHeadOffsetY.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDRightHeadOffsetY.Location = new System.Drawing.Point(195, 46);
            this.NUDRightHeadOffsetY.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDRightHeadOffsetY.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDRightHeadOffsetY.Name = "NUDRightHeadOffsetY";
            this.NUDRightHeadOffsetY.Size = new System.Drawing.Size(94, 31);
            this.NUDRightHeadOffsetY.TabIndex = 275;
            this.NUDRightHeadOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDRightHeadOffsetY.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // buttonGrabZSourceInspectionOffset
            // 
            this.buttonGrabZSourceInspectionOffset.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabZSourceInspectionOffset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabZSourceInspectionOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabZSourceInspectionOffset.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabZSourceInspectionOffset.Location = new System.Drawing.Point(296, 211);
            this.buttonGrabZSourceInspectionOffset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabZSourceInspectionOffset.Name = "buttonGrabZSourceInspectionOffset";
            this.buttonGrabZSourceInspectionOffset.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabZSourceInspectionOffset.TabIndex = 290;
            this.buttonGrabZSourceInspectionOffset.Text = "Grab";
            this.buttonGrabZSourceInspectionOffset.UseVisualStyleBackColor = false;
            this.buttonGrabZSourceInspectionOffset.Click += new System.EventHandler(this.buttonGrabHole1Offsets_Click);
            // 
            // NUDRightHeadOffsetX
            // 
            this.NUDRightHeadOffsetX.DecimalPlaces = 3;
            this.NUDRightHeadOffsetX.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDRightHeadOffsetX.ForeColor = System.Drawing.Color.Black;
            this.NUDRightHeadOffsetX.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDRightHeadOffsetX.Location = new System.Drawing.Point(95, 46);
            this.NUDRightHeadOffsetX.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDRightHeadOffsetX.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDRightHeadOffsetX.Name = "NUDRightHeadOffsetX";
            this.NUDRightHeadOffsetX.Size = new System.Drawing.Size(94, 31);
            this.NUDRightHeadOffsetX.TabIndex = 274;
            this.NUDRightHeadOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDRightHeadOffsetX.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // NUDZPCBSetup
            // 
            this.NUDZPCBSetup.DecimalPlaces = 3;
            this.NUDZPCBSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDZPCBSetup.ForeColor = System.Drawing.Color.Black;
            this.NUDZPCBSetup.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDZPCBSetup.Location = new System.Drawing.Point(96, 245);
            this.NUDZPCBSetup.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NUDZPCBSetup.Name = "NUDZPCBSetup";
            this.NUDZPCBSetup.Size = new System.Drawing.Size(93, 29);
            this.NUDZPCBSetup.TabIndex = 289;
            this.NUDZPCBSetup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDZPCBSetup, "this is the height where the microscope\r\n is in focus for  inspecting the PCB facu" +
        "ducials");
            // 
            // UseRightHeadOffset
            // 
            this.UseRightHeadOffset.AutoSize = true;
            this.UseRightHeadOffset.ForeColor = System.Drawing.Color.Aqua;
            this.UseRightHeadOffset.Location = new System.Drawing.Point(12, 46);
            this.UseRightHeadOffset.Name = "UseRightHeadOffset";
            this.UseRightHeadOffset.Size = new System.Drawing.Size(57, 20);
            this.UseRightHeadOffset.TabIndex = 2;
            this.UseRightHeadOffset.Text = "Right\r\n";
            this.UseRightHeadOffset.UseVisualStyleBackColor = true;
            // 
            // NUDZPicknPlaceRun
            // 
            this.NUDZPicknPlaceRun.DecimalPlaces = 3;
            this.NUDZPicknPlaceRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDZPicknPlaceRun.ForeColor = System.Drawing.Color.Black;
            this.NUDZPicknPlaceRun.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDZPicknPlaceRun.Location = new System.Drawing.Point(96, 280);
            this.NUDZPicknPlaceRun.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NUDZPicknPlaceRun.Name = "NUDZPicknPlaceRun";
            this.NUDZPicknPlaceRun.Size = new System.Drawing.Size(93, 29);
            this.NUDZPicknPlaceRun.TabIndex = 288;
            this.NUDZPicknPlaceRun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDZPicknPlaceRun, "This is the Z height for running the actual Pick and Place, \r\nUSE EXTREME CAUTION" +
        ", make sure the HEAD and NOZZLES\r\ndo NOT hit the Feeder platform.");
            // 
            // UseLeftHeadOffset
            // 
            this.UseLeftHeadOffset.AutoSize = true;
            this.UseLeftHeadOffset.ForeColor = System.Drawing.Color.Aqua;
            this.UseLeftHeadOffset.Location = new System.Drawing.Point(12, 15);
            this.UseLeftHeadOffset.Name = "UseLeftHeadOffset";
            this.UseLeftHeadOffset.Size = new System.Drawing.Size(47, 20);
            this.UseLeftHeadOffset.TabIndex = 0;
            this.UseLeftHeadOffset.Text = "Left\r\n";
            this.UseLeftHeadOffset.UseVisualStyleBackColor = true;
            // 
            // NUDCameraPcbOffsetX
            // 
            this.NUDCameraPcbOffsetX.DecimalPlaces = 3;
            this.NUDCameraPcbOffsetX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDCameraPcbOffsetX.ForeColor = System.Drawing.Color.Black;
            this.NUDCameraPcbOffsetX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDCameraPcbOffsetX.Location = new System.Drawing.Point(96, 170);
            this.NUDCameraPcbOffsetX.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDCameraPcbOffsetX.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDCameraPcbOffsetX.Name = "NUDCameraPcbOffsetX";
            this.NUDCameraPcbOffsetX.Size = new System.Drawing.Size(93, 29);
            this.NUDCameraPcbOffsetX.TabIndex = 287;
            this.NUDCameraPcbOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonGrabLeftOffsets
            // 
            this.buttonGrabLeftOffsets.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabLeftOffsets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabLeftOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabLeftOffsets.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabLeftOffsets.Location = new System.Drawing.Point(296, 9);
            this.buttonGrabLeftOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabLeftOffsets.Name = "buttonGrabLeftOffsets";
            this.buttonGrabLeftOffsets.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabLeftOffsets.TabIndex = 278;
            this.buttonGrabLeftOffsets.Text = "Grab";
            this.buttonGrabLeftOffsets.UseVisualStyleBackColor = false;
            this.buttonGrabLeftOffsets.Click += new System.EventHandler(this.buttonGrabLeftOffsets_Click);
            // 
            // NUDCameraPcbOffsetY
            // 
            this.NUDCameraPcbOffsetY.DecimalPlaces = 3;
            this.NUDCameraPcbOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDCameraPcbOffsetY.ForeColor = System.Drawing.Color.Black;
            this.NUDCameraPcbOffsetY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDCameraPcbOffsetY.Location = new System.Drawing.Point(196, 170);
            this.NUDCameraPcbOffsetY.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDCameraPcbOffsetY.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDCameraPcbOffsetY.Name = "NUDCameraPcbOffsetY";
            this.NUDCameraPcbOffsetY.Size = new System.Drawing.Size(93, 29);
            this.NUDCameraPcbOffsetY.TabIndex = 286;
            this.NUDCameraPcbOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UseMicroScopeOffset
            // 
            this.UseMicroScopeOffset.AutoSize = true;
            this.UseMicroScopeOffset.Checked = true;
            this.UseMicroScopeOffset.ForeColor = System.Drawing.Color.Aqua;
            this.UseMicroScopeOffset.Location = new System.Drawing.Point(12, 77);
            this.UseMicroScopeOffset.Name = "UseMicroScopeOffset";
            this.UseMicroScopeOffset.Size = new System.Drawing.Size(64, 36);
            this.UseMicroScopeOffset.TabIndex = 3;
            this.UseMicroScopeOffset.TabStop = true;
            this.UseMicroScopeOffset.Text = "Micro\r\nscope";
            this.UseMicroScopeOffset.UseVisualStyleBackColor = true;
            // 
            // buttonGrabBottomCameraOffsets
            // 
            this.buttonGrabBottomCameraOffsets.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabBottomCameraOffsets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabBottomCameraOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabBottomCameraOffsets.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabBottomCameraOffsets.Location = new System.Drawing.Point(296, 126);
            this.buttonGrabBottomCameraOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabBottomCameraOffsets.Name = "buttonGrabBottomCameraOffsets";
            this.buttonGrabBottomCameraOffsets.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabBottomCameraOffsets.TabIndex = 285;
            this.buttonGrabBottomCameraOffsets.Text = "Grab";
            this.buttonGrabBottomCameraOffsets.UseVisualStyleBackColor = false;
            this.buttonGrabBottomCameraOffsets.Click += new System.EventHandler(this.buttonGrabBottomCameraOffsets_Click);
            // 
            // NUDBottomCameraOffsetY
            // 
            this.NUDBottomCameraOffsetY.DecimalPlaces = 3;
            this.NUDBottomCameraOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDBottomCameraOffsetY.ForeColor = System.Drawing.Color.Black;
            this.NUDBottomCameraOffsetY.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDBottomCameraOffsetY.Location = new System.Drawing.Point(196, 127);
            this.NUDBottomCameraOffsetY.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDBottomCameraOffsetY.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDBottomCameraOffsetY.Name = "NUDBottomCameraOffsetY";
            this.NUDBottomCameraOffsetY.Size = new System.Drawing.Size(93, 29);
            this.NUDBottomCameraOffsetY.TabIndex = 269;
            this.NUDBottomCameraOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Aqua;
            this.label13.Location = new System.Drawing.Point(10, 123);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 32);
            this.label13.TabIndex = 280;
            this.label13.Text = "Bottom\r\nCamera";
            // 
            // buttonGrabRightOffsets
            // 
            this.buttonGrabRightOffsets.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabRightOffsets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabRightOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabRightOffsets.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabRightOffsets.Location = new System.Drawing.Point(296, 46);
            this.buttonGrabRightOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabRightOffsets.Name = "buttonGrabRightOffsets";
            this.buttonGrabRightOffsets.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabRightOffsets.TabIndex = 279;
            this.buttonGrabRightOffsets.Text = "Grab";
            this.buttonGrabRightOffsets.UseVisualStyleBackColor = false;
            this.buttonGrabRightOffsets.Click += new System.EventHandler(this.buttonGrabRightOffsets_Click);
            // 
            // button28
            // 
            this.button28.BackColor = System.Drawing.Color.Yellow;
            this.button28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button28.ForeColor = System.Drawing.Color.Black;
            this.button28.Location = new System.Drawing.Point(377, 126);
            this.button28.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(72, 31);
            this.button28.TabIndex = 275;
            this.button28.Text = "GO>>";
            this.button28.UseVisualStyleBackColor = false;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // NUDBottomCameraOffsetX
            // 
            this.NUDBottomCameraOffsetX.DecimalPlaces = 3;
            this.NUDBottomCameraOffsetX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDBottomCameraOffsetX.ForeColor = System.Drawing.Color.Black;
            this.NUDBottomCameraOffsetX.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDBottomCameraOffsetX.Location = new System.Drawing.Point(96, 127);
            this.NUDBottomCameraOffsetX.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDBottomCameraOffsetX.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDBottomCameraOffsetX.Name = "NUDBottomCameraOffsetX";
            this.NUDBottomCameraOffsetX.Size = new System.Drawing.Size(93, 29);
            this.NUDBottomCameraOffsetX.TabIndex = 270;
            this.NUDBottomCameraOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button29
            // 
            this.button29.BackColor = System.Drawing.Color.Yellow;
            this.button29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button29.ForeColor = System.Drawing.Color.Black;
            this.button29.Location = new System.Drawing.Point(377, 9);
            this.button29.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(72, 105);
            this.button29.TabIndex = 274;
            this.button29.Text = "GO>>";
            this.button29.UseVisualStyleBackColor = false;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // NUDMicroscopeOffsetX
            // 
            this.NUDMicroscopeOffsetX.DecimalPlaces = 3;
            this.NUDMicroscopeOffsetX.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDMicroscopeOffsetX.ForeColor = System.Drawing.Color.Black;
            this.NUDMicroscopeOffsetX.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDMicroscopeOffsetX.Location = new System.Drawing.Point(95, 83);
            this.NUDMicroscopeOffsetX.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDMicroscopeOffsetX.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDMicroscopeOffsetX.Name = "NUDMicroscopeOffsetX";
            this.NUDMicroscopeOffsetX.Size = new System.Drawing.Size(94, 31);
            this.NUDMicroscopeOffsetX.TabIndex = 282;
            this.NUDMicroscopeOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDMicroscopeOffsetX.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // buttonGrabMicroScopeOffsets
            // 
            this.buttonGrabMicroScopeOffsets.BackColor = System.Drawing.Color.Yellow;
            this.buttonGrabMicroScopeOffsets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGrabMicroScopeOffsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGrabMicroScopeOffsets.ForeColor = System.Drawing.Color.Black;
            this.buttonGrabMicroScopeOffsets.Location = new System.Drawing.Point(296, 83);
            this.buttonGrabMicroScopeOffsets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGrabMicroScopeOffsets.Name = "buttonGrabMicroScopeOffsets";
            this.buttonGrabMicroScopeOffsets.Size = new System.Drawing.Size(73, 31);
            this.buttonGrabMicroScopeOffsets.TabIndex = 284;
            this.buttonGrabMicroScopeOffsets.Text = "Grab";
            this.buttonGrabMicroScopeOffsets.UseVisualStyleBackColor = false;
            this.buttonGrabMicroScopeOffsets.Click += new System.EventHandler(this.buttonGrabMicroScopeOffsets_Click);
            // 
            // NUDMicroscopeOffsetY
            // 
            this.NUDMicroscopeOffsetY.DecimalPlaces = 3;
            this.NUDMicroscopeOffsetY.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDMicroscopeOffsetY.ForeColor = System.Drawing.Color.Black;
            this.NUDMicroscopeOffsetY.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.NUDMicroscopeOffsetY.Location = new System.Drawing.Point(195, 83);
            this.NUDMicroscopeOffsetY.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDMicroscopeOffsetY.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDMicroscopeOffsetY.Name = "NUDMicroscopeOffsetY";
            this.NUDMicroscopeOffsetY.Size = new System.Drawing.Size(94, 31);
            this.NUDMicroscopeOffsetY.TabIndex = 283;
            this.NUDMicroscopeOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUDMicroscopeOffsetY.Click += new System.EventHandler(this.NUDMicroscopeOffsetX_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPage6.Location = new System.Drawing.Point(104, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1574, 330);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "Aux I/O ";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.button13);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button12);
            this.panel2.Controls.Add(this.button19);
            this.panel2.Controls.Add(this.button20);
            this.panel2.Controls.Add(this.button21);
            this.panel2.Controls.Add(this.button22);
            this.panel2.Controls.Add(this.button23);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.ForeColor = System.Drawing.Color.Aqua;
            this.panel2.Location = new System.Drawing.Point(1685, 3);
            this.panel2.MaximumSize = new System.Drawing.Size(130, 0);
            this.panel2.MinimumSize = new System.Drawing.Size(130, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(130, 338);
            this.panel2.TabIndex = 2;
            // 
            // button13
            // 
            this.button13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button13.BackColor = System.Drawing.Color.Yellow;
            this.button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button13.ForeColor = System.Drawing.Color.Black;
            this.button13.Location = new System.Drawing.Point(73, 286);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(52, 46);
            this.button13.TabIndex = 7;
            this.button13.Text = "Retry";
            this.button13.UseCompatibleTextRendering = true;
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(73, 163);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(52, 46);
            this.button2.TabIndex = 5;
            this.button2.Text = "Next";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button12
            // 
            this.button12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.ForeColor = System.Drawing.Color.Black;
            this.button12.Location = new System.Drawing.Point(5, 274);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(60, 60);
            this.button12.TabIndex = 6;
            this.button12.Text = "PICK";
            this.button12.UseCompatibleTextRendering = true;
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new System.EventHandler(this.button12_Click_1);
            // 
            // button19
            // 
            this.button19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button19.ForeColor = System.Drawing.Color.Black;
            this.button19.Location = new System.Drawing.Point(5, 163);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(52, 46);
            this.button19.TabIndex = 4;
            this.button19.Text = "PREV";
            this.button19.UseCompatibleTextRendering = true;
            this.button19.UseVisualStyleBackColor = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button20.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20.ForeColor = System.Drawing.Color.Black;
            this.button20.Location = new System.Drawing.Point(4, 59);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(52, 46);
            this.button20.TabIndex = 3;
            this.button20.Text = "<<";
            this.button20.UseVisualStyleBackColor = false;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button21
            // 
            this.button21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button21.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button21.ForeColor = System.Drawing.Color.Black;
            this.button21.Location = new System.Drawing.Point(71, 59);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(52, 46);
            this.button21.TabIndex = 2;
            this.button21.Text = ">>";
            this.button21.UseVisualStyleBackColor = false;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button22
            // 
            this.button22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button22.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button22.ForeColor = System.Drawing.Color.Black;
            this.button22.Location = new System.Drawing.Point(38, 111);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(52, 46);
            this.button22.TabIndex = 1;
            this.button22.Text = "DN";
            this.button22.UseVisualStyleBackColor = false;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button23.ForeColor = System.Drawing.Color.Black;
            this.button23.Location = new System.Drawing.Point(38, 9);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(52, 46);
            this.button23.TabIndex = 0;
            this.button23.Text = "UP";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // TPQuickCodeHelper
            // 
            this.TPQuickCodeHelper.BackColor = System.Drawing.Color.Black;
            this.TPQuickCodeHelper.Controls.Add(this.geTabcontrol3);
            this.TPQuickCodeHelper.Location = new System.Drawing.Point(104, 4);
            this.TPQuickCodeHelper.Name = "TPQuickCodeHelper";
            this.TPQuickCodeHelper.Padding = new System.Windows.Forms.Padding(3);
            this.TPQuickCodeHelper.Size = new System.Drawing.Size(1818, 344);
            this.TPQuickCodeHelper.TabIndex = 7;
            this.TPQuickCodeHelper.Text = "Quick Code";
            // 
            // geTabcontrol3
            // 
            this.geTabcontrol3.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.geTabcontrol3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.geTabcontrol3.Controls.Add(this.tabPage2);
            this.geTabcontrol3.Controls.Add(this.tabPage5);
            this.geTabcontrol3.Controls.Add(this.tabPage3);
            this.geTabcontrol3.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.geTabcontrol3.FontVertical = false;
            this.geTabcontrol3.ItemSize = new System.Drawing.Size(35, 80);
        }
    }
}
