using System;
using System.Windows.Forms;

namespace Repetrel.view
{
    public partial class PrintPanel
    {
        private void InitializeErrorLogAndScan()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPanel));

            this.NUDG59Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG59Xoffset.TabIndex = 223;
            this.NUDG59Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG54Xoffset.DecimalPlaces = 3;
            this.NUDG54Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG54Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG54Xoffset.Location = new System.Drawing.Point(82, 71);
            this.NUDG54Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG54Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG54Xoffset.Name = "NUDG54Xoffset";
            this.NUDG54Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG54Xoffset.TabIndex = 207;
            this.NUDG54Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG56Yoffset.DecimalPlaces = 3;
            this.NUDG56Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG56Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG56Yoffset.Location = new System.Drawing.Point(206, 141);
            this.NUDG56Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG56Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG56Yoffset.Name = "NUDG56Yoffset";
            this.NUDG56Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG56Yoffset.TabIndex = 212;
            this.NUDG56Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG55Zoffset.DecimalPlaces = 3;
            this.NUDG55Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG55Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG55Zoffset.Location = new System.Drawing.Point(332, 107);
            this.NUDG55Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG55Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG55Zoffset.Name = "NUDG55Zoffset";
            this.NUDG55Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG55Zoffset.TabIndex = 228;
            this.NUDG55Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG59Yoffset.DecimalPlaces = 3;
            this.NUDG59Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG59Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG59Yoffset.Location = new System.Drawing.Point(206, 245);
            this.NUDG59Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG59Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG59Yoffset.Name = "NUDG59Yoffset";
            this.NUDG59Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG59Yoffset.TabIndex = 224;
            this.NUDG59Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG54Yoffset.DecimalPlaces = 3;
            this.NUDG54Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG54Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG54Yoffset.Location = new System.Drawing.Point(206, 71);
            this.NUDG54Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG54Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG54Yoffset.Name = "NUDG54Yoffset";
            this.NUDG54Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG54Yoffset.TabIndex = 208;
            this.NUDG54Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG56Xoffset.DecimalPlaces = 3;
            this.NUDG56Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG56Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG56Xoffset.Location = new System.Drawing.Point(82, 141);
            this.NUDG56Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG56Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG56Xoffset.Name = "NUDG56Xoffset";
            this.NUDG56Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG56Xoffset.TabIndex = 211;
            this.NUDG56Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG59Zoffset.DecimalPlaces = 3;
            this.NUDG59Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG59Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG59Zoffset.Location = new System.Drawing.Point(332, 243);
            this.NUDG59Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG59Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG59Zoffset.Name = "NUDG59Zoffset";
            this.NUDG59Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG59Zoffset.TabIndex = 227;
            this.NUDG59Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG58Zoffset.DecimalPlaces = 3;
            this.NUDG58Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG58Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG58Zoffset.Location = new System.Drawing.Point(332, 209);
            this.NUDG58Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG58Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG58Zoffset.Name = "NUDG58Zoffset";
            this.NUDG58Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG58Zoffset.TabIndex = 225;
            this.NUDG58Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG55Xoffset.DecimalPlaces = 3;
            this.NUDG55Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG55Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG55Xoffset.Location = new System.Drawing.Point(82, 106);
            this.NUDG55Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG55Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG55Xoffset.Name = "NUDG55Xoffset";
            this.NUDG55Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG55Xoffset.TabIndex = 209;
            this.NUDG55Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG55Yoffset.DecimalPlaces = 3;
            this.NUDG55Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG55Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG55Yoffset.Location = new System.Drawing.Point(206, 106);
            this.NUDG55Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG55Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG55Yoffset.Name = "NUDG55Yoffset";
            this.NUDG55Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG55Yoffset.TabIndex = 210;
            this.NUDG55Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDG54Zoffset.DecimalPlaces = 3;
            this.NUDG54Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG54Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG54Zoffset.Location = new System.Drawing.Point(332, 73);
            this.NUDG54Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG54Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG54Zoffset.Name = "NUDG54Zoffset";
            this.NUDG54Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG54Zoffset.TabIndex = 226;
            this.NUDG54Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.Black;
            this.tabPage11.Controls.Add(this.button5);
            this.tabPage11.Controls.Add(this.label29);
            this.tabPage11.Controls.Add(this.NudZLayerHeight);
            this.tabPage11.Controls.Add(this.button18);
            this.tabPage11.Controls.Add(this.CBShowMcodesRcvd);
            this.tabPage11.Controls.Add(this.NUDScanSpeed);
            this.tabPage11.Controls.Add(this.label25);
            this.tabPage11.Controls.Add(this.button15);
            this.tabPage11.Controls.Add(this.buttonRunQuiet);
            this.tabPage11.Controls.Add(this.button16);
            this.tabPage11.Controls.Add(this.button17);
            this.tabPage11.Controls.Add(this.TBShowScanGrid);
            this.tabPage11.Controls.Add(this.button4);
            this.tabPage11.Controls.Add(this.TBFanControl);
            this.tabPage11.Controls.Add(this.TBScanMotorEnable);
            this.tabPage11.ForeColor = System.Drawing.Color.Cyan;
            this.tabPage11.Location = new System.Drawing.Point(104, 4);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(1704, 344);
            this.tabPage11.TabIndex = 12;
            this.tabPage11.Text = "tabPage11";
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Black;
            this.button5.FlatAppearance.BorderSize = 3;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.Color.Yellow;
            this.button5.Location = new System.Drawing.Point(4, 291);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(164, 50);
            this.button5.TabIndex = 406;
            this.button5.Text = "Start Auto QC SCAN";
            this.button5.UseCompatibleTextRendering = true;
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click_2);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Lime;
            this.label29.Location = new System.Drawing.Point(447, 227);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(94, 54);
            this.label29.TabIndex = 397;
            this.label29.Text = " Layer \r\nHeight ";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label29.UseCompatibleTextRendering = true;
            // 
            // NudZLayerHeight
            // 
            this.NudZLayerHeight.DecimalPlaces = 3;
            this.NudZLayerHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudZLayerHeight.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.NudZLayerHeight.Location = new System.Drawing.Point(333, 233);
            this.NudZLayerHeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NudZLayerHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NudZLayerHeight.Name = "NudZLayerHeight";
            this.NudZLayerHeight.Size = new System.Drawing.Size(100, 38);
            this.NudZLayerHeight.TabIndex = 396;
            this.NudZLayerHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.NudZLayerHeight, "Layer height in Microns");
            this.NudZLayerHeight.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            // 
            // button18
            // 
            this.button18.BackColor = System.Drawing.Color.Black;
            this.button18.FlatAppearance.BorderSize = 3;
            this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button18.ForeColor = System.Drawing.Color.Yellow;
            this.button18.Location = new System.Drawing.Point(3, 181);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(164, 50);
            this.button18.TabIndex = 405;
            this.button18.Text = "stop Scan Motor";
            this.button18.UseCompatibleTextRendering = true;
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // CBShowMcodesRcvd
            // 
            this.CBShowMcodesRcvd.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBShowMcodesRcvd.AutoSize = true;
            this.CBShowMcodesRcvd.BackColor = System.Drawing.Color.Gray;
            this.CBShowMcodesRcvd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Yellow;
            this.CBShowMcodesRcvd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBShowMcodesRcvd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBShowMcodesRcvd.Location = new System.Drawing.Point(300, 284);
            this.CBShowMcodesRcvd.MaximumSize = new System.Drawing.Size(215, 45);
            this.CBShowMcodesRcvd.MinimumSize = new System.Drawing.Size(215, 45);
            this.CBShowMcodesRcvd.Name = "CBShowMcodesRcvd";
            this.CBShowMcodesRcvd.Size = new System.Drawing.Size(215, 45);
            this.CBShowMcodesRcvd.TabIndex = 125;
            this.CBShowMcodesRcvd.Text = "SHOW >Mcodes Rcvd";
            this.CBShowMcodesRcvd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBShowMcodesRcvd.UseCompatibleTextRendering = true;
            this.CBShowMcodesRcvd.UseVisualStyleBackColor = false;
            // 
            // NUDScanSpeed
            // 
            this.NUDScanSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDScanSpeed.Location = new System.Drawing.Point(339, 32);
            this.NUDScanSpeed.Name = "NUDScanSpeed";
            this.NUDScanSpeed.Size = new System.Drawing.Size(109, 49);
            this.NUDScanSpeed.TabIndex = 13;
            this.NUDScanSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDScanSpeed.Value = new decimal(new int[] {
            500,
            0,
            0,
            65536});
            this.NUDScanSpeed.ValueChanged += new System.EventHandler(this.NUDScanSpeed_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(345, 210);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 20);
            this.label25.TabIndex = 57;
            this.label25.Text = "W=0.0";
            // 
            // button15
            // 
            this.button15.BackColor = System.Drawing.Color.Black;
            this.button15.FlatAppearance.BorderSize = 3;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.ForeColor = System.Drawing.Color.Yellow;
            this.button15.Location = new System.Drawing.Point(3, 12);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(164, 50);
            this.button15.TabIndex = 402;
            this.button15.Text = "Scan Light ON";
            this.button15.UseCompatibleTextRendering = true;
            this.button15.UseVisualStyleBackColor = false;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // buttonRunQuiet
            // 
            this.buttonRunQuiet.BackColor = System.Drawing.Color.Black;
            this.buttonRunQuiet.FlatAppearance.BorderSize = 3;
            this.buttonRunQuiet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRunQuiet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRunQuiet.ForeColor = System.Drawing.Color.Yellow;
            this.buttonRunQuiet.Location = new System.Drawing.Point(174, 135);
            this.buttonRunQuiet.Name = "buttonRunQuiet";
            this.buttonRunQuiet.Size = new System.Drawing.Size(99, 50);
            this.buttonRunQuiet.TabIndex = 113;
            this.buttonRunQuiet.Text = "RUN QUIET";
            this.buttonRunQuiet.UseCompatibleTextRendering = true;
            this.buttonRunQuiet.UseVisualStyleBackColor = false;
            this.buttonRunQuiet.Click += new System.EventHandler(this.button6_Click_1);
            this.buttonRunQuiet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonRunQuiet_MouseDown);
            // 
            // button16
            // 
            this.button16.BackColor = System.Drawing.Color.Black;
            this.button16.FlatAppearance.BorderSize = 3;
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button16.ForeColor = System.Drawing.Color.Yellow;
            this.button16.Location = new System.Drawing.Point(3, 69);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(164, 50);
            this.button16.TabIndex = 403;
            this.button16.Text = "Scan Light Off";
            this.button16.UseCompatibleTextRendering = true;
            this.button16.UseVisualStyleBackColor = false;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button17
            // 
            this.button17.BackColor = System.Drawing.Color.Black;
            this.button17.FlatAppearance.BorderSize = 3;
            this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button17.ForeColor = System.Drawing.Color.Yellow;
            this.button17.Location = new System.Drawing.Point(3, 125);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(164, 50);
            this.button17.TabIndex = 404;
            this.button17.Text = "RUN Scan Motor";
            this.button17.UseCompatibleTextRendering = true;
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // TBShowScanGrid
            // 
            this.TBShowScanGrid.BackColor = System.Drawing.Color.Yellow;
            this.TBShowScanGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TBShowScanGrid.CheckedColor = System.Drawing.Color.Lime;
            this.TBShowScanGrid.CheckedText = "Stop";
            this.TBShowScanGrid.CheckedTextColor = System.Drawing.Color.Black;
            this.TBShowScanGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBShowScanGrid.ForeColor = System.Drawing.Color.Black;
            this.TBShowScanGrid.Image = ((System.Drawing.Image)(resources.GetObject("TBShowScanGrid.Image")));
            this.TBShowScanGrid.Location = new System.Drawing.Point(454, 85);
            this.TBShowScanGrid.Name = "TBShowScanGrid";
            this.TBShowScanGrid.OFFIMAGE = ((System.Drawing.Image)(resources.GetObject("TBShowScanGrid.OFFIMAGE")));
            this.TBShowScanGrid.ONIMAGE = ((System.Drawing.Image)(resources.GetObject("TBShowScanGrid.ONIMAGE")));
            this.TBShowScanGrid.Size = new System.Drawing.Size(109, 75);
            this.TBShowScanGrid.STATE = false;
            this.TBShowScanGrid.TabIndex = 14;
            this.TBShowScanGrid.Text = "GRID";
            this.TBShowScanGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.TBShowScanGrid, "Click here to manuall start and stop the material feed motor running, Caution do " +
        "not run motor if material is not hot, it will possibly cause jamming.");
            this.TBShowScanGrid.UncheckedColor = System.Drawing.Color.Yellow;
            this.TBShowScanGrid.UncheckedText = "GRID";
            this.TBShowScanGrid.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBShowScanGrid.UseVisualStyleBackColor = false;
            this.TBShowScanGrid.Click += new System.EventHandler(this.TBShowScanGrid_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button4.FlatAppearance.BorderSize = 5;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(174, 205);
            this.button4.MaximumSize = new System.Drawing.Size(120, 100);
            this.button4.MinimumSize = new System.Drawing.Size(120, 100);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(120, 100);
            this.button4.TabIndex = 401;
            this.button4.Text = "SET XY\r\n\r\n\r\nOFFSETS";
            this.button4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.button4, "sets the Gcode Offset according to current offset location in GCODE");
            this.button4.UseCompatibleTextRendering = true;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click_2);
            // 
            // TBFanControl
            // 
            this.TBFanControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TBFanControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TBFanControl.CheckedColor = System.Drawing.Color.Yellow;
            this.TBFanControl.CheckedText = "Stop Msgs";
            this.TBFanControl.CheckedTextColor = System.Drawing.Color.Black;
            this.TBFanControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBFanControl.ForeColor = System.Drawing.Color.Black;
            this.TBFanControl.Image = ((System.Drawing.Image)(resources.GetObject("TBFanControl.Image")));
            this.TBFanControl.Location = new System.Drawing.Point(173, 29);
            this.TBFanControl.Name = "TBFanControl";
            this.TBFanControl.OFFIMAGE = null;
            this.TBFanControl.ONIMAGE = null;
            this.TBFanControl.Size = new System.Drawing.Size(99, 106);
            this.TBFanControl.STATE = false;
            this.TBFanControl.TabIndex = 361;
            this.TBFanControl.Text = "Start Msgs";
            this.TBFanControl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TBFanControl.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolTip1.SetToolTip(this.TBFanControl, "Click here to manuall start and stop the material feed motor running, Caution do " +
        "not run motor if material is not hot, it will possibly cause jamming.");
            this.TBFanControl.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TBFanControl.UncheckedText = "Start Msgs";
            this.TBFanControl.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBFanControl.UseVisualStyleBackColor = false;
            this.TBFanControl.Click += new System.EventHandler(this.TBFanControl_Click);
            // 
            // TBScanMotorEnable
            // 
            this.TBScanMotorEnable.BackColor = System.Drawing.Color.Yellow;
            this.TBScanMotorEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TBScanMotorEnable.CheckedColor = System.Drawing.Color.Lime;
            this.TBScanMotorEnable.CheckedText = "Stop";
            this.TBScanMotorEnable.CheckedTextColor = System.Drawing.Color.Black;
            this.TBScanMotorEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBScanMotorEnable.ForeColor = System.Drawing.Color.Black;
            this.TBScanMotorEnable.Image = ((System.Drawing.Image)(resources.GetObject("TBScanMotorEnable.Image")));
            this.TBScanMotorEnable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TBScanMotorEnable.Location = new System.Drawing.Point(339, 85);
            this.TBScanMotorEnable.Name = "TBScanMotorEnable";
            this.TBScanMotorEnable.OFFIMAGE = ((System.Drawing.Image)(resources.GetObject("TBScanMotorEnable.OFFIMAGE")));
            this.TBScanMotorEnable.ONIMAGE = ((System.Drawing.Image)(resources.GetObject("TBScanMotorEnable.ONIMAGE")));
            this.TBScanMotorEnable.Size = new System.Drawing.Size(109, 75);
            this.TBScanMotorEnable.STATE = false;
            this.TBScanMotorEnable.TabIndex = 12;
            this.TBScanMotorEnable.Text = "SCAN";
            this.TBScanMotorEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TBScanMotorEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.TBScanMotorEnable, "Click here to manuall start and stop the material feed motor running, Caution do " +
        "not run motor if material is not hot, it will possibly cause jamming.");
            this.TBScanMotorEnable.UncheckedColor = System.Drawing.Color.Yellow;
            this.TBScanMotorEnable.UncheckedText = "SCAN";
            this.TBScanMotorEnable.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBScanMotorEnable.UseVisualStyleBackColor = false;
            this.TBScanMotorEnable.Click += new System.EventHandler(this.TBScanMotorEnable_Click);
            // 
            // tabPage24
            // 
            this.tabPage24.BackColor = System.Drawing.Color.Black;
            this.tabPage24.Controls.Add(this.groupBox1);
            this.tabPage24.ForeColor = System.Drawing.Color.Cyan;
            this.tabPage24.Location = new System.Drawing.Point(104, 4);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage24.Size = new System.Drawing.Size(1704, 344);
            this.tabPage24.TabIndex = 8;
            this.tabPage24.Text = "Brush Motion";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.NudBrushStrokeX1);
            this.groupBox1.Controls.Add(this.NudBrushYPosition);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.NudBrushXtrdr1Center);
            this.groupBox1.Controls.Add(this.NudBrushXtrdr2Center);
            this.groupBox1.Controls.Add(this.NudBrushXtrdr4Center);
            this.groupBox1.Controls.Add(this.NudBrushXtrdr3Center);
            this.groupBox1.Controls.Add(this.NudBrushStrokeX2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.NudBrushZ);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Aqua;
            this.groupBox1.Location = new System.Drawing.Point(6, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 225);
            this.groupBox1.TabIndex = 111;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Brush Motions";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Aqua;
            this.label4.Location = new System.Drawing.Point(81, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 24);
            this.label4.TabIndex = 128;
            this.label4.Text = "X1";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.UseCompatibleTextRendering = true;
            // 
            // NudBrushStrokeX1
            // 
            this.NudBrushStrokeX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushStrokeX1.Location = new System.Drawing.Point(6, 56);
            this.NudBrushStrokeX1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NudBrushStrokeX1.Name = "NudBrushStrokeX1";
            this.NudBrushStrokeX1.Size = new System.Drawing.Size(60, 26);
            this.NudBrushStrokeX1.TabIndex = 127;
            this.NudBrushStrokeX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushStrokeX1, "Distance in mm for the Brush to go back and forth during cleaning");
            this.NudBrushStrokeX1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // NudBrushYPosition
            // 
            this.NudBrushYPosition.DecimalPlaces = 2;
            this.NudBrushYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushYPosition.Location = new System.Drawing.Point(126, 22);
            this.NudBrushYPosition.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NudBrushYPosition.Name = "NudBrushYPosition";
            this.NudBrushYPosition.Size = new System.Drawing.Size(60, 26);
            this.NudBrushYPosition.TabIndex = 125;
            this.NudBrushYPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushYPosition, "ZAxis Location When Cleaning extruder Heads");
            this.NudBrushYPosition.Value = new decimal(new int[] {
            80,
            0,
            0,
            65536});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Aqua;
            this.label24.Location = new System.Drawing.Point(192, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 24);
            this.label24.TabIndex = 126;
            this.label24.Text = "Y";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label24, "Y Axis Location for Head Cleaning");
            this.label24.UseCompatibleTextRendering = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Aqua;
            this.label23.Location = new System.Drawing.Point(83, 185);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(128, 24);
            this.label23.TabIndex = 124;
            this.label23.Text = "XCenter Extrdr1";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label23.UseCompatibleTextRendering = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Aqua;
            this.label22.Location = new System.Drawing.Point(83, 159);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(128, 24);
            this.label22.TabIndex = 123;
            this.label22.Text = "XCenter Extrdr1";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label22.UseCompatibleTextRendering = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Aqua;
            this.label21.Location = new System.Drawing.Point(83, 133);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(128, 24);
            this.label21.TabIndex = 122;
            this.label21.Text = "XCenter Extrdr1";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label21.UseCompatibleTextRendering = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Aqua;
            this.label20.Location = new System.Drawing.Point(83, 107);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(128, 24);
            this.label20.TabIndex = 121;
            this.label20.Text = "XCenter Extrdr1";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.UseCompatibleTextRendering = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Aqua;
            this.label19.Location = new System.Drawing.Point(6, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(111, 24);
            this.label19.TabIndex = 120;
            this.label19.Text = "Head Centers";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label19.UseCompatibleTextRendering = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Aqua;
            this.label15.Location = new System.Drawing.Point(196, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(27, 24);
            this.label15.TabIndex = 119;
            this.label15.Text = "X2";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label15.UseCompatibleTextRendering = true;
            // 
            // NudBrushXtrdr1Center
            // 
            this.NudBrushXtrdr1Center.DecimalPlaces = 2;
            this.NudBrushXtrdr1Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushXtrdr1Center.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NudBrushXtrdr1Center.Location = new System.Drawing.Point(7, 106);
            this.NudBrushXtrdr1Center.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NudBrushXtrdr1Center.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudBrushXtrdr1Center.Name = "NudBrushXtrdr1Center";
            this.NudBrushXtrdr1Center.Size = new System.Drawing.Size(69, 26);
            this.NudBrushXtrdr1Center.TabIndex = 115;
            this.NudBrushXtrdr1Center.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushXtrdr1Center, "XCenter for Extuder 1 during cleaning");
            this.NudBrushXtrdr1Center.Value = new decimal(new int[] {
            550,
            0,
            0,
            65536});
            // 
            // NudBrushXtrdr2Center
            // 
            this.NudBrushXtrdr2Center.DecimalPlaces = 2;
            this.NudBrushXtrdr2Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushXtrdr2Center.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NudBrushXtrdr2Center.Location = new System.Drawing.Point(7, 132);
            this.NudBrushXtrdr2Center.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NudBrushXtrdr2Center.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudBrushXtrdr2Center.Name = "NudBrushXtrdr2Center";
            this.NudBrushXtrdr2Center.Size = new System.Drawing.Size(69, 26);
            this.NudBrushXtrdr2Center.TabIndex = 116;
            this.NudBrushXtrdr2Center.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushXtrdr2Center, "XCenter for Extuder 2 during cleaning");
            this.NudBrushXtrdr2Center.Value = new decimal(new int[] {
            900,
            0,
            0,
            65536});
            // 
            // NudBrushXtrdr4Center
            // 
            this.NudBrushXtrdr4Center.DecimalPlaces = 2;
            this.NudBrushXtrdr4Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushXtrdr4Center.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NudBrushXtrdr4Center.Location = new System.Drawing.Point(7, 184);
            this.NudBrushXtrdr4Center.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NudBrushXtrdr4Center.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudBrushXtrdr4Center.Name = "NudBrushXtrdr4Center";
            this.NudBrushXtrdr4Center.Size = new System.Drawing.Size(69, 26);
            this.NudBrushXtrdr4Center.TabIndex = 118;
            this.NudBrushXtrdr4Center.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushXtrdr4Center, "XCenter for Extuder 4 during cleaning");
            this.NudBrushXtrdr4Center.Value = new decimal(new int[] {
            1950,
            0,
            0,
            65536});
            // 
            // NudBrushXtrdr3Center
            // 
            this.NudBrushXtrdr3Center.DecimalPlaces = 2;
            this.NudBrushXtrdr3Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushXtrdr3Center.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NudBrushXtrdr3Center.Location = new System.Drawing.Point(7, 158);
            this.NudBrushXtrdr3Center.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.NudBrushXtrdr3Center.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudBrushXtrdr3Center.Name = "NudBrushXtrdr3Center";
            this.NudBrushXtrdr3Center.Size = new System.Drawing.Size(69, 26);
            this.NudBrushXtrdr3Center.TabIndex = 117;
            this.NudBrushXtrdr3Center.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushXtrdr3Center, "XCenter for Extuder 3 during cleaning");
            this.NudBrushXtrdr3Center.Value = new decimal(new int[] {
            1600,
            0,
            0,
            65536});
            // 
            // NudBrushStrokeX2
            // 
            this.NudBrushStrokeX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushStrokeX2.Location = new System.Drawing.Point(126, 54);
            this.NudBrushStrokeX2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NudBrushStrokeX2.Name = "NudBrushStrokeX2";
            this.NudBrushStrokeX2.Size = new System.Drawing.Size(60, 26);
            this.NudBrushStrokeX2.TabIndex = 114;
            this.NudBrushStrokeX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushStrokeX2, "Distance in mm for the Brush to go back and forth during cleaning");
            this.NudBrushStrokeX2.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Aqua;
            this.label2.Location = new System.Drawing.Point(81, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 24);
            this.label2.TabIndex = 113;
            this.label2.Text = "Z";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.UseCompatibleTextRendering = true;
            // 
            // NudBrushZ
            // 
            this.NudBrushZ.DecimalPlaces = 2;
            this.NudBrushZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NudBrushZ.Location = new System.Drawing.Point(6, 22);
            this.NudBrushZ.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NudBrushZ.Name = "NudBrushZ";
            this.NudBrushZ.Size = new System.Drawing.Size(60, 26);
            this.NudBrushZ.TabIndex = 112;
            this.NudBrushZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NudBrushZ, "ZAxis Location When Cleaning extruder Heads");
            this.NudBrushZ.Value = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.splitContainer1);
            this.tabPage8.Controls.Add(this.textBoxLastReadSource);
            this.tabPage8.Controls.Add(this.ProgressBarFlashFirmware);
            this.tabPage8.Controls.Add(this.toolStrip1);
            this.tabPage8.Location = new System.Drawing.Point(104, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1704, 344);
            this.tabPage8.TabIndex = 9;
            this.tabPage8.Text = "Tables";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 109);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.RTBRawData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TabCanErroLogConvertedText);
            this.splitContainer1.Size = new System.Drawing.Size(1704, 235);
            this.splitContainer1.SplitterDistance = 775;
            this.splitContainer1.TabIndex = 4;
            // 
            // RTBRawData
            // 
            this.RTBRawData.BackColor = System.Drawing.Color.Black;
            this.RTBRawData.ContextMenuStrip = this.contextMenuStrip1;
            this.RTBRawData.Csv_Column_NAMES = new string[] {
        "Column1",
        "Column2",
        "Column3",
        "Column4",
        "Column5",
        "Column6",
        "Column7",
        "Column8",
        "Column9",
        "Column10"};
            this.RTBRawData.CSV_Columns_Count = 0;
            this.RTBRawData.DEFAULT_FILENAME = "";
            this.RTBRawData.DEFAULT_FILETYPE = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*" +
    ".*";
            this.RTBRawData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTBRawData.ForeColor = System.Drawing.Color.Cyan;
            this.RTBRawData.Location = new System.Drawing.Point(18, 12);
            this.RTBRawData.LOG_Directory = "C:\\Repetrel\\Log Files";
            this.RTBRawData.LOG_ERRORS = false;
            this.RTBRawData.LOG_EVENT_DATA = false;
            this.RTBRawData.LOG_EVENTS = false;
            this.RTBRawData.LOG_RAW_DATA = false;
            this.RTBRawData.Name = "RTBRawData";
            this.RTBRawData.SHOW_ERRORS = true;
            this.RTBRawData.SHOW_EVENT_DATA = true;
            this.RTBRawData.SHOW_EVENTS = true;
            this.RTBRawData.SHOW_RAW_DATA = true;
            this.RTBRawData.Size = new System.Drawing.Size(823, 215);
            this.RTBRawData.TabIndex = 3;
            this.RTBRawData.Text = "";
            this.RTBRawData.WORD_WRAP = false;
            this.RTBRawData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RTBTableEditor_MouseDoubleClick);
            this.RTBRawData.MouseEnter += new System.EventHandler(this.RTBRawData_MouseEnter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToFileToolStripMenuItem,
            this.displayInPairsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.turnONRawA2ReportToolStripMenuItem,
            this.turnOffRawA2ReportToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(272, 134);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.saveToFileToolStripMenuItem.Text = "Save To File";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // displayInPairsToolStripMenuItem
            // 
            this.displayInPairsToolStripMenuItem.Name = "displayInPairsToolStripMenuItem";
            this.displayInPairsToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.displayInPairsToolStripMenuItem.Text = "Display in Pairs";
            this.displayInPairsToolStripMenuItem.Click += new System.EventHandler(this.displayInPairsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showThermocopulertdPlotToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(271, 26);
            this.toolStripMenuItem3.Text = "Show Plot of Pairs";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // showThermocopulertdPlotToolStripMenuItem
            // 
            this.showThermocopulertdPlotToolStripMenuItem.Name = "showThermocopulertdPlotToolStripMenuItem";
            this.showThermocopulertdPlotToolStripMenuItem.Size = new System.Drawing.Size(301, 26);
            this.showThermocopulertdPlotToolStripMenuItem.Text = "Show Thermocopule/rtd plot";
            this.showThermocopulertdPlotToolStripMenuItem.Click += new System.EventHandler(this.showThermocopulertdPlotToolStripMenuItem_Click);
            // 
            // turnONRawA2ReportToolStripMenuItem
            // 
            this.turnONRawA2ReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.turnOnToolStripMenuItem,
            this.turnOffToolStripMenuItem});
            this.turnONRawA2ReportToolStripMenuItem.Name = "turnONRawA2ReportToolStripMenuItem";
            this.turnONRawA2ReportToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.turnONRawA2ReportToolStripMenuItem.Text = "Report Raw A/2 values";
            // 
            // turnOnToolStripMenuItem
            // 
            this.turnOnToolStripMenuItem.Name = "turnOnToolStripMenuItem";
            this.turnOnToolStripMenuItem.Size = new System.Drawing.Size(142, 26);
            this.turnOnToolStripMenuItem.Text = "turn On";
            this.turnOnToolStripMenuItem.Click += new System.EventHandler(this.turnOnToolStripMenuItem_Click);
            // 
            // turnOffToolStripMenuItem
            // 
            this.turnOffToolStripMenuItem.Name = "turnOffToolStripMenuItem";
            this.turnOffToolStripMenuItem.Size = new System.Drawing.Size(142, 26);
            this.turnOffToolStripMenuItem.Text = "Turn Off";
            this.turnOffToolStripMenuItem.Click += new System.EventHandler(this.turnOffToolStripMenuItem_Click);
            // 
            // turnOffRawA2ReportToolStripMenuItem
            // 
            this.turnOffRawA2ReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.turnOnToolStripMenuItem1,
            this.turnOffToolStripMenuItem1});
            this.turnOffRawA2ReportToolStripMenuItem.Name = "turnOffRawA2ReportToolStripMenuItem";
            this.turnOffRawA2ReportToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.turnOffRawA2ReportToolStripMenuItem.Text = "Thermocouple Reporting";
            // 
            // turnOnToolStripMenuItem1
            // 
            this.turnOnToolStripMenuItem1.Name = "turnOnToolStripMenuItem1";
            this.turnOnToolStripMenuItem1.Size = new System.Drawing.Size(142, 26);
            this.turnOnToolStripMenuItem1.Text = "Turn On";
            this.turnOnToolStripMenuItem1.Click += new System.EventHandler(this.turnOnToolStripMenuItem1_Click);
            // 
            // turnOffToolStripMenuItem1
            // 
            this.turnOffToolStripMenuItem1.Name = "turnOffToolStripMenuItem1";
            this.turnOffToolStripMenuItem1.Size = new System.Drawing.Size(142, 26);
            this.turnOffToolStripMenuItem1.Text = "Turn Off";
            this.turnOffToolStripMenuItem1.Click += new System.EventHandler(this.turnOffToolStripMenuItem1_Click);
            // 
            // TabCanErroLogConvertedText
            // 
            this.TabCanErroLogConvertedText.Controls.Add(this.TPCanErrorLog);
            this.TabCanErroLogConvertedText.Controls.Add(this.TPConvertedText);
            this.TabCanErroLogConvertedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCanErroLogConvertedText.Location = new System.Drawing.Point(0, 0);
            this.TabCanErroLogConvertedText.Name = "TabCanErroLogConvertedText";
            this.TabCanErroLogConvertedText.SelectedIndex = 0;
            this.TabCanErroLogConvertedText.Size = new System.Drawing.Size(925, 235);
            this.TabCanErroLogConvertedText.TabIndex = 5;
            // 
            // TPCanErrorLog
            // 
            this.TPCanErrorLog.Controls.Add(this.CanErrorLogBox);
            this.TPCanErrorLog.Location = new System.Drawing.Point(4, 29);
            this.TPCanErrorLog.Name = "TPCanErrorLog";
            this.TPCanErrorLog.Padding = new System.Windows.Forms.Padding(3);
            this.TPCanErrorLog.Size = new System.Drawing.Size(917, 202);
            this.TPCanErrorLog.TabIndex = 1;
            this.TPCanErrorLog.Text = "Can Error Log";
            this.TPCanErrorLog.UseVisualStyleBackColor = true;
            // 
            // CanErrorLogBox
            // 
            this.CanErrorLogBox.BackColor = System.Drawing.Color.Black;
            this.CanErrorLogBox.ContextMenuStrip = this.CMSErrorReport;
            this.CanErrorLogBox.Csv_Column_NAMES = new string[] {
        "Column1",
        "Column2",
        "Column3",
        "Column4",
        "Column5",
        "Column6",
        "Column7",
        "Column8",
        "Column9",
        "Column10"};
            this.CanErrorLogBox.CSV_Columns_Count = 0;
            this.CanErrorLogBox.DEFAULT_FILENAME = "";
            this.CanErrorLogBox.DEFAULT_FILETYPE = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*" +
    ".*";
            this.CanErrorLogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CanErrorLogBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CanErrorLogBox.ForeColor = System.Drawing.Color.Cyan;
            this.CanErrorLogBox.Location = new System.Drawing.Point(3, 3);
            this.CanErrorLogBox.LOG_Directory = "C:\\Repetrel\\Log Files";
            this.CanErrorLogBox.LOG_ERRORS = false;
            this.CanErrorLogBox.LOG_EVENT_DATA = false;
            this.CanErrorLogBox.LOG_EVENTS = false;
            this.CanErrorLogBox.LOG_RAW_DATA = false;
            this.CanErrorLogBox.Name = "CanErrorLogBox";
            this.CanErrorLogBox.SHOW_ERRORS = true;
            this.CanErrorLogBox.SHOW_EVENT_DATA = true;
            this.CanErrorLogBox.SHOW_EVENTS = true;
            this.CanErrorLogBox.SHOW_RAW_DATA = true;
            this.CanErrorLogBox.Size = new System.Drawing.Size(911, 196);
            this.CanErrorLogBox.TabIndex = 0;
            this.CanErrorLogBox.Text = "";
            this.CanErrorLogBox.WORD_WRAP = false;
            this.CanErrorLogBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CanErrorLogBox_MouseDoubleClick);
            // 
            // CMSErrorReport
            // 
            this.CMSErrorReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetSelectedDeviceToolStripMenuItem,
            this.runQuietNoAutomaticeReportingToolStripMenuItem,
            this.getPasswordToolStripMenuItem,
            this.sendAsciiToDeviceFromThisWindowToolStripMenuItem});
            this.CMSErrorReport.Name = "CMSErrorReport";
            this.CMSErrorReport.Size = new System.Drawing.Size(276, 92);
            // 
            // resetSelectedDeviceToolStripMenuItem
            // 
            this.resetSelectedDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetALLDeviceOnYoke1ToolStripMenuItem,
            this.resetAllDevicesOnYoke2ToolStripMenuItem});
            this.resetSelectedDeviceToolStripMenuItem.Name = "resetSelectedDeviceToolStripMenuItem";
            this.resetSelectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.resetSelectedDeviceToolStripMenuItem.Text = "Reset Selected Device";
            this.resetSelectedDeviceToolStripMenuItem.Click += new System.EventHandler(this.resetSelectedDeviceToolStripMenuItem_Click);
            // 
            // resetALLDeviceOnYoke1ToolStripMenuItem
            // 
            this.resetALLDeviceOnYoke1ToolStripMenuItem.Name = "resetALLDeviceOnYoke1ToolStripMenuItem";
            this.resetALLDeviceOnYoke1ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.resetALLDeviceOnYoke1ToolStripMenuItem.Text = "Reset ALL Device on Yoke 1";
            this.resetALLDeviceOnYoke1ToolStripMenuItem.Click += new System.EventHandler(this.resetALLDeviceOnYoke1ToolStripMenuItem_Click);
            // 
            // resetAllDevicesOnYoke2ToolStripMenuItem
            // 
            this.resetAllDevicesOnYoke2ToolStripMenuItem.Name = "resetAllDevicesOnYoke2ToolStripMenuItem";
            this.resetAllDevicesOnYoke2ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.resetAllDevicesOnYoke2ToolStripMenuItem.Text = "Reset All Devices on Yoke2";
            this.resetAllDevicesOnYoke2ToolStripMenuItem.Click += new System.EventHandler(this.resetAllDevicesOnYoke2ToolStripMenuItem_Click);
            // 
            // runQuietNoAutomaticeReportingToolStripMenuItem
            // 
            this.runQuietNoAutomaticeReportingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runALLQuietToolStripMenuItem});
            this.runQuietNoAutomaticeReportingToolStripMenuItem.Name = "runQuietNoAutomaticeReportingToolStripMenuItem";
            this.runQuietNoAutomaticeReportingToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.runQuietNoAutomaticeReportingToolStripMenuItem.Text = "Run Quiet ( no automatice reporting)";
            this.runQuietNoAutomaticeReportingToolStripMenuItem.Click += new System.EventHandler(this.runQuietNoAutomaticeReportingToolStripMenuItem_Click);
            // 
            // runALLQuietToolStripMenuItem
            // 
            this.runALLQuietToolStripMenuItem.Name = "runALLQuietToolStripMenuItem";
            this.runALLQuietToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.runALLQuietToolStripMenuItem.Text = "Run ALL Quiet";
            this.runALLQuietToolStripMenuItem.Click += new System.EventHandler(this.runALLQuietToolStripMenuItem_Click);
            // 
            // getPasswordToolStripMenuItem
            // 
            this.getPasswordToolStripMenuItem.Name = "getPasswordToolStripMenuItem";
            this.getPasswordToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.getPasswordToolStripMenuItem.Text = "Get Password";
            this.getPasswordToolStripMenuItem.Click += new System.EventHandler(this.getPasswordToolStripMenuItem_Click);
            // 
            // sendAsciiToDeviceFromThisWindowToolStripMenuItem
            // 
            this.sendAsciiToDeviceFromThisWindowToolStripMenuItem.Name = "sendAsciiToDeviceFromThisWindowToolStripMenuItem";
            this.sendAsciiToDeviceFromThisWindowToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.sendAsciiToDeviceFromThisWindowToolStripMenuItem.Text = "Send Ascii to device from this window";
            this.sendAsciiToDeviceFromThisWindowToolStripMenuItem.Click += new System.EventHandler(this.sendAsciiToDeviceFromThisWindowToolStripMenuItem_Click);
            // 
            // TPConvertedText
            // 
            this.TPConvertedText.Controls.Add(this.RTBProcessedData);
            this.TPConvertedText.Location = new System.Drawing.Point(4, 22);
            this.TPConvertedText.Name = "TPConvertedText";
            this.TPConvertedText.Padding = new System.Windows.Forms.Padding(3);
            this.TPConvertedText.Size = new System.Drawing.Size(917, 209);
            this.TPConvertedText.TabIndex = 0;
            this.TPConvertedText.Text = "Converted Text";
            this.TPConvertedText.UseVisualStyleBackColor = true;
            // 
            // RTBProcessedData
            // 
            this.RTBProcessedData.BackColor = System.Drawing.Color.Black;
            this.RTBProcessedData.ContextMenuStrip = this.contextMenuStrip1;
            this.RTBProcessedData.Csv_Column_NAMES = new string[] {
        "Column1",
        "Column2",
        "Column3",
        "Column4",
        "Column5",
        "Column6",
        "Column7",
        "Column8",
        "Column9",
        "Column10"};
            this.RTBProcessedData.CSV_Columns_Count = 0;
            this.RTBProcessedData.DEFAULT_FILENAME = "";
            this.RTBProcessedData.DEFAULT_FILETYPE = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*" +
    ".*";
            this.RTBProcessedData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBProcessedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTBProcessedData.ForeColor = System.Drawing.Color.Lime;
            this.RTBProcessedData.Location = new System.Drawing.Point(3, 3);
            this.RTBProcessedData.LOG_Directory = "C:\\Repetrel\\Log Files";
            this.RTBProcessedData.LOG_ERRORS = false;
            this.RTBProcessedData.LOG_EVENT_DATA = false;
            this.RTBProcessedData.LOG_EVENTS = false;
            this.RTBProcessedData.LOG_RAW_DATA = false;
            this.RTBProcessedData.Name = "RTBProcessedData";
            this.RTBProcessedData.SHOW_ERRORS = true;
            this.RTBProcessedData.SHOW_EVENT_DATA = true;
            this.RTBProcessedData.SHOW_EVENTS = true;
            this.RTBProcessedData.SHOW_RAW_DATA = true;
            this.RTBProcessedData.Size = new System.Drawing.Size(911, 203);
            this.RTBProcessedData.TabIndex = 4;
            this.RTBProcessedData.Text = "";
            this.RTBProcessedData.WORD_WRAP = false;
            this.RTBProcessedData.DoubleClick += new System.EventHandler(this.RTBProcessedData_DoubleClick);
        }
    }
}
