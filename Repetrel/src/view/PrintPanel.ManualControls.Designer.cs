namespace Repetrel.view
{
    partial class PrintPanel
    {
        /// <summary>
        /// Part 7 of InitializeComponent: the live coordinate labels, the manual control pages
        /// (jog, A/B/C, job status), the print job worker and the first half of arrowButtonYPlus.
        /// </summary>
        private void InitializeManualControls()
        {
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 31);
            this.label1.TabIndex = 501;
            this.label1.Text = "X";
            // 
            // labelAbsoluteX
            // 
            this.labelAbsoluteX.AutoSize = true;
            this.labelAbsoluteX.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluteX.ForeColor = System.Drawing.Color.Aqua;
            this.labelAbsoluteX.Location = new System.Drawing.Point(32, 38);
            this.labelAbsoluteX.Name = "labelAbsoluteX";
            this.labelAbsoluteX.Size = new System.Drawing.Size(48, 29);
            this.labelAbsoluteX.TabIndex = 502;
            this.labelAbsoluteX.Text = "0.0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(1, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 31);
            this.label17.TabIndex = 503;
            this.label17.Text = "Y";
            // 
            // labelAbsoluteY
            // 
            this.labelAbsoluteY.AutoSize = true;
            this.labelAbsoluteY.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluteY.ForeColor = System.Drawing.Color.Aqua;
            this.labelAbsoluteY.Location = new System.Drawing.Point(32, 69);
            this.labelAbsoluteY.Name = "labelAbsoluteY";
            this.labelAbsoluteY.Size = new System.Drawing.Size(48, 29);
            this.labelAbsoluteY.TabIndex = 504;
            this.labelAbsoluteY.Text = "0.0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(1, 99);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 31);
            this.label38.TabIndex = 505;
            this.label38.Text = "Z";
            // 
            // labelAbsoluteZ
            // 
            this.labelAbsoluteZ.AutoSize = true;
            this.labelAbsoluteZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluteZ.ForeColor = System.Drawing.Color.Aqua;
            this.labelAbsoluteZ.Location = new System.Drawing.Point(32, 100);
            this.labelAbsoluteZ.Name = "labelAbsoluteZ";
            this.labelAbsoluteZ.Size = new System.Drawing.Size(48, 29);
            this.labelAbsoluteZ.TabIndex = 506;
            this.labelAbsoluteZ.Text = "0.0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(1, 130);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 31);
            this.label18.TabIndex = 507;
            this.label18.Text = "A";
            // 
            // labelAbsoluteA
            // 
            this.labelAbsoluteA.AutoSize = true;
            this.labelAbsoluteA.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluteA.ForeColor = System.Drawing.Color.Aqua;
            this.labelAbsoluteA.Location = new System.Drawing.Point(32, 131);
            this.labelAbsoluteA.Name = "labelAbsoluteA";
            this.labelAbsoluteA.Size = new System.Drawing.Size(48, 29);
            this.labelAbsoluteA.TabIndex = 508;
            this.labelAbsoluteA.Text = "0.0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(1, 161);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 31);
            this.label16.TabIndex = 509;
            this.label16.Text = "B";
            // 
            // labelAbsoluteB
            // 
            this.labelAbsoluteB.AutoSize = true;
            this.labelAbsoluteB.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluteB.ForeColor = System.Drawing.Color.Aqua;
            this.labelAbsoluteB.Location = new System.Drawing.Point(32, 162);
            this.labelAbsoluteB.Name = "labelAbsoluteB";
            this.labelAbsoluteB.Size = new System.Drawing.Size(48, 29);
            this.labelAbsoluteB.TabIndex = 510;
            this.labelAbsoluteB.Text = "0.0";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(1, 192);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(32, 31);
            this.label39.TabIndex = 511;
            this.label39.Text = "C";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Yellow;
            this.label40.Location = new System.Drawing.Point(3, 5);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 24);
            this.label40.TabIndex = 512;
            this.label40.Text = "Position";
            // 
            // tabManualPrintControl
            // 
            this.tabManualPrintControl.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabManualPrintControl.Controls.Add(this.TPManualControls);
            this.tabManualPrintControl.Controls.Add(this.TP_ABC_Controls);
            this.tabManualPrintControl.Controls.Add(this.TPProcessStatus);
            this.tabManualPrintControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabManualPrintControl.Location = new System.Drawing.Point(0, 0);
            this.tabManualPrintControl.Multiline = true;
            this.tabManualPrintControl.Name = "tabManualPrintControl";
            this.tabManualPrintControl.SelectedIndex = 0;
            this.tabManualPrintControl.Size = new System.Drawing.Size(1100, 321);
            this.tabManualPrintControl.TabIndex = 513;
            // 
            // TPManualControls
            // 
            this.TPManualControls.Controls.Add(this.label6);
            this.TPManualControls.Controls.Add(this.label5);
            this.TPManualControls.Controls.Add(this.labelRelativeX);
            this.TPManualControls.Controls.Add(this.labelRelativeY);
            this.TPManualControls.Controls.Add(this.labelRelativeZ);
            this.TPManualControls.Controls.Add(this.arrowButtonXMinus);
            this.TPManualControls.Controls.Add(this.arrowButtonXPlus);
            this.TPManualControls.Controls.Add(this.arrowButtonYMinus);
            this.TPManualControls.Controls.Add(this.arrowButtonYPlus);
            this.TPManualControls.Controls.Add(this.arrowButtonZMinus);
            this.TPManualControls.Controls.Add(this.arrowButtonZPlus);
            this.TPManualControls.Controls.Add(this.CBFineMove);
            this.TPManualControls.Controls.Add(this.buttonHomeAll);
            this.TPManualControls.Controls.Add(this.ButtonHomeZG28);
            this.TPManualControls.Controls.Add(this.buttonCenterOnBuildPlatform);
            this.TPManualControls.Controls.Add(this.button1);
            this.TPManualControls.Controls.Add(this.panelEnableZCalibrate);
            this.TPManualControls.Controls.Add(this.label28);
            this.TPManualControls.Controls.Add(this.labelMHLX);
            this.TPManualControls.Controls.Add(this.labelMHLY);
            this.TPManualControls.Controls.Add(this.label30);
            this.TPManualControls.BackColor = System.Drawing.Color.Black;
            this.TPManualControls.Location = new System.Drawing.Point(4, 4);
            this.TPManualControls.Name = "TPManualControls";
            this.TPManualControls.Padding = new System.Windows.Forms.Padding(3);
            this.TPManualControls.Size = new System.Drawing.Size(1062, 313);
            this.TPManualControls.TabIndex = 0;
            this.TPManualControls.Text = "Manual";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Yellow;
            this.label6.Location = new System.Drawing.Point(6, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 20);
            this.label6.TabIndex = 514;
            this.label6.Text = "Jog Offsets";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(6, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 20);
            this.label5.TabIndex = 515;
            this.label5.Text = "X/Y";
            this.toolTip1.SetToolTip(this.label5, "Click a value to zero it");
            // 
            // CBFineMove
            // 
            this.CBFineMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBFineMove.BackColor = System.Drawing.Color.Silver;
            this.CBFineMove.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.CBFineMove.FlatAppearance.BorderSize = 3;
            this.CBFineMove.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBFineMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBFineMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBFineMove.ForeColor = System.Drawing.Color.Black;
            this.CBFineMove.Location = new System.Drawing.Point(530, 3);
            this.CBFineMove.Name = "CBFineMove";
            this.CBFineMove.Size = new System.Drawing.Size(120, 50);
            this.CBFineMove.TabIndex = 516;
            this.CBFineMove.Text = "FINE\r\nMove";
            this.CBFineMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.CBFineMove, "Jogs by the fine steps");
            this.CBFineMove.UseVisualStyleBackColor = false;
            this.CBFineMove.CheckedChanged += new System.EventHandler(this.CBFineMove_CheckedChanged);
            // 
            // buttonHomeAll
            // 
            this.buttonHomeAll.BackColor = System.Drawing.Color.White;
            this.buttonHomeAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonHomeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeAll.ForeColor = System.Drawing.Color.Black;
            this.buttonHomeAll.Location = new System.Drawing.Point(530, 58);
            this.buttonHomeAll.Name = "buttonHomeAll";
            this.buttonHomeAll.Size = new System.Drawing.Size(120, 50);
            this.buttonHomeAll.TabIndex = 517;
            this.buttonHomeAll.Text = "HOME\r\nX-Y";
            this.toolTip1.SetToolTip(this.buttonHomeAll, "Sends G28 X0 Y0, then sets X0 Y0 (Z is not homed)");
            this.buttonHomeAll.UseVisualStyleBackColor = false;
            this.buttonHomeAll.Click += new System.EventHandler(this.buttonHomeAll_Click);
            // 
            // ButtonHomeZG28
            // 
            this.ButtonHomeZG28.BackColor = System.Drawing.Color.White;
            this.ButtonHomeZG28.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ButtonHomeZG28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHomeZG28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonHomeZG28.ForeColor = System.Drawing.Color.Black;
            this.ButtonHomeZG28.Location = new System.Drawing.Point(530, 113);
            this.ButtonHomeZG28.Name = "ButtonHomeZG28";
            this.ButtonHomeZG28.Size = new System.Drawing.Size(120, 50);
            this.ButtonHomeZG28.TabIndex = 518;
            this.ButtonHomeZG28.Text = "HOME Z\r\nG28";
            this.toolTip1.SetToolTip(this.ButtonHomeZG28, "Sends G28 Z0");
            this.ButtonHomeZG28.UseVisualStyleBackColor = false;
            this.ButtonHomeZG28.Click += new System.EventHandler(this.buttonHomeZ_Click);
            // 
            // buttonCenterOnBuildPlatform
            // 
            this.buttonCenterOnBuildPlatform.BackColor = System.Drawing.Color.White;
            this.buttonCenterOnBuildPlatform.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonCenterOnBuildPlatform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCenterOnBuildPlatform.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCenterOnBuildPlatform.ForeColor = System.Drawing.Color.Black;
            this.buttonCenterOnBuildPlatform.Location = new System.Drawing.Point(530, 168);
            this.buttonCenterOnBuildPlatform.Name = "buttonCenterOnBuildPlatform";
            this.buttonCenterOnBuildPlatform.Size = new System.Drawing.Size(120, 50);
            this.buttonCenterOnBuildPlatform.TabIndex = 519;
            this.buttonCenterOnBuildPlatform.Text = "PARK";
            this.toolTip1.SetToolTip(this.buttonCenterOnBuildPlatform, "Moves to the park position (G0 X Y)");
            this.buttonCenterOnBuildPlatform.UseVisualStyleBackColor = false;
            this.buttonCenterOnBuildPlatform.Click += new System.EventHandler(this.buttonCenterOnBuildPlatform_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(530, 223);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 50);
            this.button1.TabIndex = 520;
            this.button1.Text = "SET XY\r\nZERO";
            this.toolTip1.SetToolTip(this.button1, "Sends G92 X0 Y0: the current position becomes X0 Y0");
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.buttonG92_Click);
            // 
            // panelEnableZCalibrate
            // 
            this.panelEnableZCalibrate.Controls.Add(this.arrowButtonZOverRideUp);
            this.panelEnableZCalibrate.Controls.Add(this.CBEnableZOverRide);
            this.panelEnableZCalibrate.Controls.Add(this.checkBoxEnableBigZMove);
            this.panelEnableZCalibrate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEnableZCalibrate.Location = new System.Drawing.Point(660, 3);
            this.panelEnableZCalibrate.Name = "panelEnableZCalibrate";
            this.panelEnableZCalibrate.Size = new System.Drawing.Size(130, 305);
            this.panelEnableZCalibrate.TabIndex = 521;
            // 
            // arrowButtonZOverRideUp
            // 
            this.arrowButtonZOverRideUp.ArrowBaseHeight = 0.6F;
            this.arrowButtonZOverRideUp.ArrowHeadWidth = 25;
            this.arrowButtonZOverRideUp.Clicked = false;
            this.arrowButtonZOverRideUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonZOverRideUp.GradientEndColor = System.Drawing.Color.LightCoral;
            this.arrowButtonZOverRideUp.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonZOverRideUp.HighGradientEndColor = System.Drawing.Color.Red;
            this.arrowButtonZOverRideUp.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonZOverRideUp.Location = new System.Drawing.Point(23, 3);
            this.arrowButtonZOverRideUp.MaximumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZOverRideUp.MinimumSize = new System.Drawing.Size(80, 140);
            this.arrowButtonZOverRideUp.Name = "arrowButtonZOverRideUp";
            this.arrowButtonZOverRideUp.PossibleFineValues = ".005;0.05;.50";
            this.arrowButtonZOverRideUp.PossibleValues = "0.1;1;10";
            this.arrowButtonZOverRideUp.Rotation = 270;
            this.arrowButtonZOverRideUp.Size = new System.Drawing.Size(80, 140);
            this.arrowButtonZOverRideUp.TabIndex = 522;
            this.arrowButtonZOverRideUp.TabStop = false;
            this.arrowButtonZOverRideUp.Text = "arrowButton1";
            this.arrowButtonZOverRideUp.Title = "+Z";
            this.arrowButtonZOverRideUp.TitleFont = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.arrowButtonZOverRideUp, "Moves Z UP past its limits (G928), only with Z OverRide enabled");
            this.arrowButtonZOverRideUp.UseVisualStyleBackColor = true;
            this.arrowButtonZOverRideUp.Click += new System.EventHandler(this.arrowButtonZOverRideUp_Click);
            // 
            // CBEnableZOverRide
            // 
            this.CBEnableZOverRide.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBEnableZOverRide.BackColor = System.Drawing.Color.Silver;
            this.CBEnableZOverRide.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.CBEnableZOverRide.FlatAppearance.BorderSize = 3;
            this.CBEnableZOverRide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBEnableZOverRide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBEnableZOverRide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBEnableZOverRide.ForeColor = System.Drawing.Color.Black;
            this.CBEnableZOverRide.Location = new System.Drawing.Point(3, 148);
            this.CBEnableZOverRide.Name = "CBEnableZOverRide";
            this.CBEnableZOverRide.Size = new System.Drawing.Size(122, 70);
            this.CBEnableZOverRide.TabIndex = 523;
            this.CBEnableZOverRide.Text = "Z\r\nOverRide";
            this.CBEnableZOverRide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.CBEnableZOverRide, "Enables the Z override arrow above");
            this.CBEnableZOverRide.UseVisualStyleBackColor = false;
            this.CBEnableZOverRide.CheckedChanged += new System.EventHandler(this.CBEnableZOverRide_CheckedChanged);
            // 
            // checkBoxEnableBigZMove
            // 
            this.checkBoxEnableBigZMove.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnableBigZMove.BackColor = System.Drawing.Color.Silver;
            this.checkBoxEnableBigZMove.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxEnableBigZMove.FlatAppearance.BorderSize = 3;
            this.checkBoxEnableBigZMove.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.checkBoxEnableBigZMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEnableBigZMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableBigZMove.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEnableBigZMove.Location = new System.Drawing.Point(3, 225);
            this.checkBoxEnableBigZMove.Name = "checkBoxEnableBigZMove";
            this.checkBoxEnableBigZMove.Size = new System.Drawing.Size(122, 70);
            this.checkBoxEnableBigZMove.TabIndex = 524;
            this.checkBoxEnableBigZMove.Text = "BIG Z\r\nMove";
            this.checkBoxEnableBigZMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.checkBoxEnableBigZMove, "Allows override moves over 1 mm; Shift+click on the arrow clears it");
            this.checkBoxEnableBigZMove.UseVisualStyleBackColor = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Yellow;
            this.label28.Location = new System.Drawing.Point(800, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 20);
            this.label28.TabIndex = 525;
            this.label28.Text = "Master Head";
            // 
            // labelMHLX
            // 
            this.labelMHLX.AutoSize = true;
            this.labelMHLX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMHLX.ForeColor = System.Drawing.Color.White;
            this.labelMHLX.Location = new System.Drawing.Point(800, 31);
            this.labelMHLX.Name = "labelMHLX";
            this.labelMHLX.Size = new System.Drawing.Size(34, 20);
            this.labelMHLX.TabIndex = 526;
            this.labelMHLX.Text = "X=0";
            // 
            // labelMHLY
            // 
            this.labelMHLY.AutoSize = true;
            this.labelMHLY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMHLY.ForeColor = System.Drawing.Color.White;
            this.labelMHLY.Location = new System.Drawing.Point(800, 57);
            this.labelMHLY.Name = "labelMHLY";
            this.labelMHLY.Size = new System.Drawing.Size(34, 20);
            this.labelMHLY.TabIndex = 527;
            this.labelMHLY.Text = "Y=0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Lime;
            this.label30.Location = new System.Drawing.Point(800, 90);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 40);
            this.label30.TabIndex = 528;
            this.label30.Text = "GO TO\r\nMaster";
            this.toolTip1.SetToolTip(this.label30, "Homes X Y, then moves to the master head location");
            this.label30.Click += new System.EventHandler(this.label30_Click);
            // 
            // TP_ABC_Controls
            // 
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonAMinus);
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonAPlus);
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonBMinus);
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonBPlus);
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonCMinus);
            this.TP_ABC_Controls.Controls.Add(this.arrowButtonCPlus);
            this.TP_ABC_Controls.Controls.Add(this.labelRelativeA);
            this.TP_ABC_Controls.Controls.Add(this.labelRelativeB);
            this.TP_ABC_Controls.Controls.Add(this.labelRelativeC);
            this.TP_ABC_Controls.Controls.Add(this.buttonHomeA);
            this.TP_ABC_Controls.Controls.Add(this.buttonHomeB);
            this.TP_ABC_Controls.Controls.Add(this.buttonHomeC);
            this.TP_ABC_Controls.Controls.Add(this.TBLatheMotorEnable);
            this.TP_ABC_Controls.Controls.Add(this.ButtonLatheDirection);
            this.TP_ABC_Controls.BackColor = System.Drawing.Color.Black;
            this.TP_ABC_Controls.Location = new System.Drawing.Point(4, 4);
            this.TP_ABC_Controls.Name = "TP_ABC_Controls";
            this.TP_ABC_Controls.Padding = new System.Windows.Forms.Padding(3);
            this.TP_ABC_Controls.Size = new System.Drawing.Size(1062, 313);
            this.TP_ABC_Controls.TabIndex = 1;
            this.TP_ABC_Controls.Text = "A B C";
            // 
            // labelRelativeA
            // 
            this.labelRelativeA.AutoSize = true;
            this.labelRelativeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelativeA.ForeColor = System.Drawing.Color.White;
            this.labelRelativeA.Location = new System.Drawing.Point(162, 45);
            this.labelRelativeA.Name = "labelRelativeA";
            this.labelRelativeA.Size = new System.Drawing.Size(34, 20);
            this.labelRelativeA.TabIndex = 529;
            this.labelRelativeA.Text = "A=0";
            // 
            // labelRelativeB
            // 
            this.labelRelativeB.AutoSize = true;
            this.labelRelativeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelativeB.ForeColor = System.Drawing.Color.White;
            this.labelRelativeB.Location = new System.Drawing.Point(162, 142);
            this.labelRelativeB.Name = "labelRelativeB";
            this.labelRelativeB.Size = new System.Drawing.Size(34, 20);
            this.labelRelativeB.TabIndex = 530;
            this.labelRelativeB.Text = "B=0";
            // 
            // labelRelativeC
            // 
            this.labelRelativeC.AutoSize = true;
            this.labelRelativeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelativeC.ForeColor = System.Drawing.Color.White;
            this.labelRelativeC.Location = new System.Drawing.Point(162, 237);
            this.labelRelativeC.Name = "labelRelativeC";
            this.labelRelativeC.Size = new System.Drawing.Size(34, 20);
            this.labelRelativeC.TabIndex = 531;
            this.labelRelativeC.Text = "C=0";
            // 
            // buttonHomeA
            // 
            this.buttonHomeA.BackColor = System.Drawing.Color.White;
            this.buttonHomeA.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonHomeA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeA.ForeColor = System.Drawing.Color.Black;
            this.buttonHomeA.Location = new System.Drawing.Point(410, 17);
            this.buttonHomeA.Name = "buttonHomeA";
            this.buttonHomeA.Size = new System.Drawing.Size(100, 80);
            this.buttonHomeA.TabIndex = 532;
            this.buttonHomeA.Text = "HOME\r\nA";
            this.toolTip1.SetToolTip(this.buttonHomeA, "Sends G28 A0");
            this.buttonHomeA.UseVisualStyleBackColor = false;
            this.buttonHomeA.Click += new System.EventHandler(this.buttonHomeA_Click);
            // 
            // buttonHomeB
            // 
            this.buttonHomeB.BackColor = System.Drawing.Color.White;
            this.buttonHomeB.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonHomeB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeB.ForeColor = System.Drawing.Color.Black;
            this.buttonHomeB.Location = new System.Drawing.Point(410, 116);
            this.buttonHomeB.Name = "buttonHomeB";
            this.buttonHomeB.Size = new System.Drawing.Size(100, 80);
            this.buttonHomeB.TabIndex = 533;
            this.buttonHomeB.Text = "HOME\r\nB";
            this.toolTip1.SetToolTip(this.buttonHomeB, "Sends G28 B0");
            this.buttonHomeB.UseVisualStyleBackColor = false;
            this.buttonHomeB.Click += new System.EventHandler(this.buttonHomeB_Click);
            // 
            // buttonHomeC
            // 
            this.buttonHomeC.BackColor = System.Drawing.Color.White;
            this.buttonHomeC.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonHomeC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeC.ForeColor = System.Drawing.Color.Black;
            this.buttonHomeC.Location = new System.Drawing.Point(410, 209);
            this.buttonHomeC.Name = "buttonHomeC";
            this.buttonHomeC.Size = new System.Drawing.Size(100, 80);
            this.buttonHomeC.TabIndex = 534;
            this.buttonHomeC.Text = "HOME\r\nC";
            this.toolTip1.SetToolTip(this.buttonHomeC, "Sends G28 C0");
            this.buttonHomeC.UseVisualStyleBackColor = false;
            this.buttonHomeC.Click += new System.EventHandler(this.buttonHomeC_Click);
            // 
            // TBLatheMotorEnable
            // 
            this.TBLatheMotorEnable.BackColor = System.Drawing.Color.Silver;
            this.TBLatheMotorEnable.CheckedColor = System.Drawing.Color.Lime;
            this.TBLatheMotorEnable.CheckedText = "LATHE\r\nON";
            this.TBLatheMotorEnable.CheckedTextColor = System.Drawing.Color.Black;
            this.TBLatheMotorEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TBLatheMotorEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBLatheMotorEnable.Location = new System.Drawing.Point(530, 17);
            this.TBLatheMotorEnable.Name = "TBLatheMotorEnable";
            this.TBLatheMotorEnable.Size = new System.Drawing.Size(150, 80);
            this.TBLatheMotorEnable.STATE = false;
            this.TBLatheMotorEnable.TabIndex = 535;
            this.TBLatheMotorEnable.Text = "LATHE\r\nOFF";
            this.toolTip1.SetToolTip(this.TBLatheMotorEnable, "Spindle (lathe) motor on: M3 (CW) or M4 (CCW); off: M5");
            this.TBLatheMotorEnable.UncheckedColor = System.Drawing.Color.Silver;
            this.TBLatheMotorEnable.UncheckedText = "LATHE\r\nOFF";
            this.TBLatheMotorEnable.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBLatheMotorEnable.UseVisualStyleBackColor = false;
            this.TBLatheMotorEnable.Click += new System.EventHandler(this.TBLatheMotorEnable_Click);
            // 
            // ButtonLatheDirection
            // 
            this.ButtonLatheDirection.BackColor = System.Drawing.Color.White;
            this.ButtonLatheDirection.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ButtonLatheDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonLatheDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonLatheDirection.ForeColor = System.Drawing.Color.Black;
            this.ButtonLatheDirection.Location = new System.Drawing.Point(530, 116);
            this.ButtonLatheDirection.Name = "ButtonLatheDirection";
            this.ButtonLatheDirection.Size = new System.Drawing.Size(150, 80);
            this.ButtonLatheDirection.TabIndex = 536;
            this.ButtonLatheDirection.Text = "CW";
            this.toolTip1.SetToolTip(this.ButtonLatheDirection, "Lathe direction: CW (M3) or CCW (M4)");
            this.ButtonLatheDirection.UseVisualStyleBackColor = false;
            this.ButtonLatheDirection.Click += new System.EventHandler(this.ButtonLatheDirection_Click);
            // 
            // TPProcessStatus
            // 
            this.TPProcessStatus.Controls.Add(this.panelLivePrintControls);
            this.TPProcessStatus.BackColor = System.Drawing.Color.Black;
            this.TPProcessStatus.Location = new System.Drawing.Point(4, 4);
            this.TPProcessStatus.Name = "TPProcessStatus";
            this.TPProcessStatus.Size = new System.Drawing.Size(1062, 313);
            this.TPProcessStatus.TabIndex = 2;
            this.TPProcessStatus.Text = "Job";
            // 
            // panelLivePrintControls
            // 
            this.panelLivePrintControls.Controls.Add(this.groupBoxPrintControl);
            this.panelLivePrintControls.Controls.Add(this.groupBoxZOffsetAdjust);
            this.panelLivePrintControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLivePrintControls.Location = new System.Drawing.Point(0, 0);
            this.panelLivePrintControls.Name = "panelLivePrintControls";
            this.panelLivePrintControls.Size = new System.Drawing.Size(1062, 313);
            this.panelLivePrintControls.TabIndex = 537;
            this.panelLivePrintControls.Visible = false;
            // 
            // groupBoxPrintControl
            // 
            this.groupBoxPrintControl.Controls.Add(this.TBRunPause);
            this.groupBoxPrintControl.Controls.Add(this.buttonPauseAtEndOfLayer);
            this.groupBoxPrintControl.Controls.Add(this.buttonKillJob);
            this.groupBoxPrintControl.Controls.Add(this.buttonReplayVideo);
            this.groupBoxPrintControl.Controls.Add(this.label26);
            this.groupBoxPrintControl.Controls.Add(this.labelJobLineNumber);
            this.groupBoxPrintControl.Controls.Add(this.labelTotalLinesToPrint);
            this.groupBoxPrintControl.Controls.Add(this.label27);
            this.groupBoxPrintControl.Controls.Add(this.labelCurrentLayer);
            this.groupBoxPrintControl.Controls.Add(this.labelTotalNumberOfLayers);
            this.groupBoxPrintControl.Controls.Add(this.label31);
            this.groupBoxPrintControl.Controls.Add(this.labelJobRunTime);
            this.groupBoxPrintControl.Controls.Add(this.labelEstimatedRunTime);
            this.groupBoxPrintControl.ForeColor = System.Drawing.Color.White;
            this.groupBoxPrintControl.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPrintControl.Name = "groupBoxPrintControl";
            this.groupBoxPrintControl.Size = new System.Drawing.Size(700, 300);
            this.groupBoxPrintControl.TabIndex = 538;
            this.groupBoxPrintControl.TabStop = false;
            this.groupBoxPrintControl.Text = "Print Control";
            // 
            // TBRunPause
            // 
            this.TBRunPause.BackColor = System.Drawing.Color.Yellow;
            this.TBRunPause.CheckedColor = System.Drawing.Color.Lime;
            this.TBRunPause.CheckedText = "RUNNING\r\n(Pause)";
            this.TBRunPause.CheckedTextColor = System.Drawing.Color.Black;
            this.TBRunPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TBRunPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBRunPause.Location = new System.Drawing.Point(10, 30);
            this.TBRunPause.Name = "TBRunPause";
            this.TBRunPause.Size = new System.Drawing.Size(150, 80);
            this.TBRunPause.STATE = false;
            this.TBRunPause.TabIndex = 539;
            this.TBRunPause.Text = "PAUSED\r\n(Run)";
            this.toolTip1.SetToolTip(this.TBRunPause, "Run / resume (0x01) or pause at the end of the move (0x02)");
            this.TBRunPause.UncheckedColor = System.Drawing.Color.Yellow;
            this.TBRunPause.UncheckedText = "PAUSED\r\n(Run)";
            this.TBRunPause.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBRunPause.UseVisualStyleBackColor = false;
            this.TBRunPause.Click += new System.EventHandler(this.TBRunPause_Click);
            // 
            // buttonPauseAtEndOfLayer
            // 
            this.buttonPauseAtEndOfLayer.BackColor = System.Drawing.Color.White;
            this.buttonPauseAtEndOfLayer.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonPauseAtEndOfLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPauseAtEndOfLayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPauseAtEndOfLayer.ForeColor = System.Drawing.Color.Black;
            this.buttonPauseAtEndOfLayer.Location = new System.Drawing.Point(170, 30);
            this.buttonPauseAtEndOfLayer.Name = "buttonPauseAtEndOfLayer";
            this.buttonPauseAtEndOfLayer.Size = new System.Drawing.Size(150, 80);
            this.buttonPauseAtEndOfLayer.TabIndex = 540;
            this.buttonPauseAtEndOfLayer.Text = "PAUSE at\r\nEnd of Layer";
            this.toolTip1.SetToolTip(this.buttonPauseAtEndOfLayer, "Pauses at the end of the layer (0x03)");
            this.buttonPauseAtEndOfLayer.UseVisualStyleBackColor = false;
            this.buttonPauseAtEndOfLayer.Click += new System.EventHandler(this.buttonPauseAtEndOfLayer_Click);
            // 
            // buttonKillJob
            // 
            this.buttonKillJob.BackColor = System.Drawing.Color.Red;
            this.buttonKillJob.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonKillJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKillJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonKillJob.ForeColor = System.Drawing.Color.White;
            this.buttonKillJob.Location = new System.Drawing.Point(330, 30);
            this.buttonKillJob.Name = "buttonKillJob";
            this.buttonKillJob.Size = new System.Drawing.Size(150, 80);
            this.buttonKillJob.TabIndex = 541;
            this.buttonKillJob.Text = "KILL\r\nJOB";
            this.toolTip1.SetToolTip(this.buttonKillJob, "Stops the print job");
            this.buttonKillJob.UseVisualStyleBackColor = false;
            this.buttonKillJob.Click += new System.EventHandler(this.buttonKillJob_Click);
            // 
            // buttonReplayVideo
            // 
            this.buttonReplayVideo.BackColor = System.Drawing.Color.White;
            this.buttonReplayVideo.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonReplayVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReplayVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReplayVideo.ForeColor = System.Drawing.Color.Black;
            this.buttonReplayVideo.Location = new System.Drawing.Point(490, 30);
            this.buttonReplayVideo.Name = "buttonReplayVideo";
            this.buttonReplayVideo.Size = new System.Drawing.Size(150, 80);
            this.buttonReplayVideo.TabIndex = 542;
            this.buttonReplayVideo.Text = "Replay\r\nVideo";
            this.buttonReplayVideo.UseVisualStyleBackColor = false;
            this.buttonReplayVideo.Visible = false;
            this.buttonReplayVideo.Click += new System.EventHandler(this.buttonReplayVideo_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(10, 130);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 24);
            this.label26.TabIndex = 543;
            this.label26.Text = "Line:";
            // 
            // labelJobLineNumber
            // 
            this.labelJobLineNumber.AutoSize = true;
            this.labelJobLineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJobLineNumber.ForeColor = System.Drawing.Color.Aqua;
            this.labelJobLineNumber.Location = new System.Drawing.Point(120, 130);
            this.labelJobLineNumber.Name = "labelJobLineNumber";
            this.labelJobLineNumber.Size = new System.Drawing.Size(22, 24);
            this.labelJobLineNumber.TabIndex = 544;
            this.labelJobLineNumber.Text = "0";
            // 
            // labelTotalLinesToPrint
            // 
            this.labelTotalLinesToPrint.AutoSize = true;
            this.labelTotalLinesToPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalLinesToPrint.ForeColor = System.Drawing.Color.Aqua;
            this.labelTotalLinesToPrint.Location = new System.Drawing.Point(300, 130);
            this.labelTotalLinesToPrint.Name = "labelTotalLinesToPrint";
            this.labelTotalLinesToPrint.Size = new System.Drawing.Size(22, 24);
            this.labelTotalLinesToPrint.TabIndex = 545;
            this.labelTotalLinesToPrint.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(10, 170);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 24);
            this.label27.TabIndex = 546;
            this.label27.Text = "Layer:";
            // 
            // labelCurrentLayer
            // 
            this.labelCurrentLayer.AutoSize = true;
            this.labelCurrentLayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentLayer.ForeColor = System.Drawing.Color.Aqua;
            this.labelCurrentLayer.Location = new System.Drawing.Point(120, 170);
            this.labelCurrentLayer.Name = "labelCurrentLayer";
            this.labelCurrentLayer.Size = new System.Drawing.Size(22, 24);
            this.labelCurrentLayer.TabIndex = 547;
            this.labelCurrentLayer.Text = "0";
            // 
            // labelTotalNumberOfLayers
            // 
            this.labelTotalNumberOfLayers.AutoSize = true;
            this.labelTotalNumberOfLayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalNumberOfLayers.ForeColor = System.Drawing.Color.Aqua;
            this.labelTotalNumberOfLayers.Location = new System.Drawing.Point(300, 170);
            this.labelTotalNumberOfLayers.Name = "labelTotalNumberOfLayers";
            this.labelTotalNumberOfLayers.Size = new System.Drawing.Size(22, 24);
            this.labelTotalNumberOfLayers.TabIndex = 548;
            this.labelTotalNumberOfLayers.Text = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(10, 210);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 24);
            this.label31.TabIndex = 549;
            this.label31.Text = "Time:";
            // 
            // labelJobRunTime
            // 
            this.labelJobRunTime.AutoSize = true;
            this.labelJobRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJobRunTime.ForeColor = System.Drawing.Color.Aqua;
            this.labelJobRunTime.Location = new System.Drawing.Point(120, 210);
            this.labelJobRunTime.Name = "labelJobRunTime";
            this.labelJobRunTime.Size = new System.Drawing.Size(90, 24);
            this.labelJobRunTime.TabIndex = 550;
            this.labelJobRunTime.Text = "00:00:00";
            // 
            // labelEstimatedRunTime
            // 
            this.labelEstimatedRunTime.AutoSize = true;
            this.labelEstimatedRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEstimatedRunTime.ForeColor = System.Drawing.Color.Aqua;
            this.labelEstimatedRunTime.Location = new System.Drawing.Point(300, 210);
            this.labelEstimatedRunTime.Name = "labelEstimatedRunTime";
            this.labelEstimatedRunTime.Size = new System.Drawing.Size(90, 24);
            this.labelEstimatedRunTime.TabIndex = 551;
            this.labelEstimatedRunTime.Text = "00:00:00";
            // 
            // groupBoxZOffsetAdjust
            // 
            this.groupBoxZOffsetAdjust.Controls.Add(this.buttonFudgeZUp);
            this.groupBoxZOffsetAdjust.Controls.Add(this.buttonFudgeDown);
            this.groupBoxZOffsetAdjust.ForeColor = System.Drawing.Color.White;
            this.groupBoxZOffsetAdjust.Location = new System.Drawing.Point(710, 3);
            this.groupBoxZOffsetAdjust.Name = "groupBoxZOffsetAdjust";
            this.groupBoxZOffsetAdjust.Size = new System.Drawing.Size(200, 300);
            this.groupBoxZOffsetAdjust.TabIndex = 552;
            this.groupBoxZOffsetAdjust.TabStop = false;
            this.groupBoxZOffsetAdjust.Text = "Z Offset Adjust";
            // 
            // buttonFudgeZUp
            // 
            this.buttonFudgeZUp.BackColor = System.Drawing.Color.White;
            this.buttonFudgeZUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonFudgeZUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFudgeZUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFudgeZUp.ForeColor = System.Drawing.Color.Black;
            this.buttonFudgeZUp.Location = new System.Drawing.Point(10, 30);
            this.buttonFudgeZUp.Name = "buttonFudgeZUp";
            this.buttonFudgeZUp.Size = new System.Drawing.Size(180, 110);
            this.buttonFudgeZUp.TabIndex = 553;
            this.buttonFudgeZUp.Text = "Z UP\r\n0.05";
            this.toolTip1.SetToolTip(this.buttonFudgeZUp, "Moves Z up 0.05 mm while printing (G928 Z-0.05)");
            this.buttonFudgeZUp.UseVisualStyleBackColor = false;
            this.buttonFudgeZUp.Click += new System.EventHandler(this.buttonFudgeZUp_Click);
            // 
            // buttonFudgeDown
            // 
            this.buttonFudgeDown.BackColor = System.Drawing.Color.White;
            this.buttonFudgeDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonFudgeDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFudgeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFudgeDown.ForeColor = System.Drawing.Color.Black;
            this.buttonFudgeDown.Location = new System.Drawing.Point(10, 160);
            this.buttonFudgeDown.Name = "buttonFudgeDown";
            this.buttonFudgeDown.Size = new System.Drawing.Size(180, 110);
            this.buttonFudgeDown.TabIndex = 554;
            this.buttonFudgeDown.Text = "Z DOWN\r\n0.05";
            this.toolTip1.SetToolTip(this.buttonFudgeDown, "Moves Z down 0.05 mm while printing (G928 Z0.05)");
            this.buttonFudgeDown.UseVisualStyleBackColor = false;
            this.buttonFudgeDown.Click += new System.EventHandler(this.buttonFudgeDown_Click);
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewCheckBoxColumn columnPCB1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnPCB7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnPCB0.DataPropertyName = "Ref";
            columnPCB0.HeaderText = "Ref";
            columnPCB0.Name = "PCBRef";
            columnPCB1.DataPropertyName = "Use";
            columnPCB1.FalseValue = "False";
            columnPCB1.TrueValue = "True";
            columnPCB1.HeaderText = "Use";
            columnPCB1.Name = "PCBUse";
            columnPCB2.DataPropertyName = "X";
            columnPCB2.HeaderText = "X";
            columnPCB2.Name = "PCBX";
            columnPCB3.DataPropertyName = "Y";
            columnPCB3.HeaderText = "Y";
            columnPCB3.Name = "PCBY";
            columnPCB4.DataPropertyName = "Layer";
            columnPCB4.HeaderText = "Layer";
            columnPCB4.Name = "PCBLayer";
            columnPCB5.DataPropertyName = "Rotation";
            columnPCB5.HeaderText = "Rotation";
            columnPCB5.Name = "PCBRotation";
            columnPCB6.DataPropertyName = "Package";
            columnPCB6.HeaderText = "Package";
            columnPCB6.Name = "PCBPackage";
            columnPCB7.DataPropertyName = "Part#";
            columnPCB7.HeaderText = "Part#";
            columnPCB7.Name = "PCBPartNumber";
            // The columns go in with the grid not sizing them: Mono sizes each column as it is added
            // and fails on the new-row cells that the following columns do not have yet.
            this.DGVPickNPlacePCB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.DGVPickNPlacePCB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            columnPCB0,
            columnPCB1,
            columnPCB2,
            columnPCB3,
            columnPCB4,
            columnPCB5,
            columnPCB6,
            columnPCB7});
            this.DGVPickNPlacePCB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            System.Windows.Forms.DataGridViewCheckBoxColumn columnFeeder0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnFeeder14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnFeeder0.DataPropertyName = "Use";
            columnFeeder0.FalseValue = "False";
            columnFeeder0.TrueValue = "True";
            columnFeeder0.HeaderText = "Use";
            columnFeeder0.Name = "FeederUse";
            columnFeeder1.DataPropertyName = "Feeder";
            columnFeeder1.HeaderText = "Feeder";
            columnFeeder1.Name = "FeederFeeder";
            columnFeeder2.DataPropertyName = "X";
            columnFeeder2.HeaderText = "X";
            columnFeeder2.Name = "FeederX";
            columnFeeder3.DataPropertyName = "Y";
            columnFeeder3.HeaderText = "Y";
            columnFeeder3.Name = "FeederY";
            columnFeeder4.DataPropertyName = "Step";
            columnFeeder4.HeaderText = "Step";
            columnFeeder4.Name = "FeederStep";
            columnFeeder5.DataPropertyName = "Rotation";
            columnFeeder5.HeaderText = "Rotation";
            columnFeeder5.Name = "FeederRotation";
            columnFeeder6.DataPropertyName = "Package";
            columnFeeder6.HeaderText = "Package";
            columnFeeder6.Name = "FeederPackage";
            columnFeeder7.DataPropertyName = "Part#";
            columnFeeder7.HeaderText = "Part#";
            columnFeeder7.Name = "FeederPartNumber";
            columnFeeder8.DataPropertyName = "Description";
            columnFeeder8.HeaderText = "Description";
            columnFeeder8.Name = "FeederDescription";
            columnFeeder9.DataPropertyName = "Width";
            columnFeeder9.HeaderText = "Width";
            columnFeeder9.Name = "FeederWidth";
            columnFeeder10.DataPropertyName = "Length";
            columnFeeder10.HeaderText = "Length";
            columnFeeder10.Name = "FeederLength";
            columnFeeder11.DataPropertyName = "Height";
            columnFeeder11.HeaderText = "Height";
            columnFeeder11.Name = "FeederHeight";
            columnFeeder12.DataPropertyName = "Remaining";
            columnFeeder12.HeaderText = "Remaining";
            columnFeeder12.Name = "FeederRemaining";
            columnFeeder13.DataPropertyName = "Mode";
            columnFeeder13.HeaderText = "Mode";
            columnFeeder13.Name = "FeederMode";
            columnFeeder14.DataPropertyName = "Enabled";
            columnFeeder14.HeaderText = "Enabled";
            columnFeeder14.Name = "FeederEnabled";
            // The columns go in with the grid not sizing them: Mono sizes each column as it is added
            // and fails on the new-row cells that the following columns do not have yet.
            this.DGVPickNPlaceFeeder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.DGVPickNPlaceFeeder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            columnFeeder0,
            columnFeeder1,
            columnFeeder2,
            columnFeeder3,
            columnFeeder4,
            columnFeeder5,
            columnFeeder6,
            columnFeeder7,
            columnFeeder8,
            columnFeeder9,
            columnFeeder10,
            columnFeeder11,
            columnFeeder12,
            columnFeeder13,
            columnFeeder14});
            this.DGVPickNPlaceFeeder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewCheckBoxColumn columnDrill1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnDrill7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnDrill0.DataPropertyName = "Hole";
            columnDrill0.HeaderText = "Hole";
            columnDrill0.Name = "DrillHole";
            columnDrill1.DataPropertyName = "Use";
            columnDrill1.FalseValue = "False";
            columnDrill1.TrueValue = "True";
            columnDrill1.HeaderText = "Use";
            columnDrill1.Name = "DrillUse";
            columnDrill2.DataPropertyName = "X";
            columnDrill2.HeaderText = "X";
            columnDrill2.Name = "DrillX";
            columnDrill3.DataPropertyName = "Y";
            columnDrill3.HeaderText = "Y";
            columnDrill3.Name = "DrillY";
            columnDrill4.DataPropertyName = "Diameter";
            columnDrill4.HeaderText = "Diameter";
            columnDrill4.Name = "DrillDiameter";
            columnDrill5.DataPropertyName = "Depth";
            columnDrill5.HeaderText = "Depth";
            columnDrill5.Name = "DrillDepth";
            columnDrill6.DataPropertyName = "Tool";
            columnDrill6.HeaderText = "Tool";
            columnDrill6.Name = "DrillTool";
            columnDrill7.DataPropertyName = "Part#";
            columnDrill7.HeaderText = "Part#";
            columnDrill7.Name = "DrillPartNumber";
            // The columns go in with the grid not sizing them: Mono sizes each column as it is added
            // and fails on the new-row cells that the following columns do not have yet.
            this.DGVDrillData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.DGVDrillData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            columnDrill0,
            columnDrill1,
            columnDrill2,
            columnDrill3,
            columnDrill4,
            columnDrill5,
            columnDrill6,
            columnDrill7});
            this.DGVDrillData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            // 
            // rTD1TableToolStripMenuItem1
            // 
            this.rTD1TableToolStripMenuItem1.Name = "rTD1TableToolStripMenuItem1";
            this.rTD1TableToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.rTD1TableToolStripMenuItem1.Text = "RTD 1 Table";
            // 
            // rTD2TableToolStripMenuItem1
            // 
            this.rTD2TableToolStripMenuItem1.Name = "rTD2TableToolStripMenuItem1";
            this.rTD2TableToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.rTD2TableToolStripMenuItem1.Text = "RTD 2 Table";
            // 
            // soapStringToolStripMenuItem1
            // 
            this.soapStringToolStripMenuItem1.Name = "soapStringToolStripMenuItem1";
            this.soapStringToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.soapStringToolStripMenuItem1.Text = "Soap String";
            // 
            // motionParametersToolStripMenuItem1
            // 
            this.motionParametersToolStripMenuItem1.Name = "motionParametersToolStripMenuItem1";
            this.motionParametersToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.motionParametersToolStripMenuItem1.Text = "Motion Parameters";
            // 
            // BGWPrintBigJob
            // 
            this.BGWPrintBigJob.WorkerReportsProgress = true;
            this.BGWPrintBigJob.WorkerSupportsCancellation = true;
            this.BGWPrintBigJob.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWPrintBigJob_DoWork);
            this.BGWPrintBigJob.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWPrintBigJob_ProgressChanged);
            this.BGWPrintBigJob.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWPrintBigJob_RunWorkerCompleted);
            // 
            // panelLiveCoordinatesDisplay
            // 
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label40);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label1);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteX);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label17);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteY);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label38);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteZ);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label18);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteA);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label16);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteB);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label39);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelAbsoluteC);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.label42);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.labelFeedrate);
            this.panelLiveCoordinatesDisplay.Controls.Add(this.CBShowLiveCoordinates);
            this.panelLiveCoordinatesDisplay.BackColor = System.Drawing.Color.Black;
            this.panelLiveCoordinatesDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLiveCoordinatesDisplay.Location = new System.Drawing.Point(1102, 0);
            this.panelLiveCoordinatesDisplay.Name = "panelLiveCoordinatesDisplay";
            this.panelLiveCoordinatesDisplay.Size = new System.Drawing.Size(200, 318);
            this.panelLiveCoordinatesDisplay.TabIndex = 555;
            // 
            // arrowButtonYPlus
            // 
            this.arrowButtonYPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonYPlus.ArrowHeadWidth = 25;
            this.arrowButtonYPlus.Clicked = false;
            this.arrowButtonYPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrowButtonYPlus.GradientEndColor = System.Drawing.Color.SkyBlue;
            this.arrowButtonYPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonYPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonYPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonYPlus.Location = new System.Drawing.Point(184, 160);
        }
    }
}
