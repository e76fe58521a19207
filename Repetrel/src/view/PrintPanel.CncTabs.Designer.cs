using System.Drawing;
using System.Windows.Forms;

namespace Repetrel.view
{
    using System;
    
    
    public partial class PrintPanel : UserControl
    {
        private void InitializeCncTabs()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPanel));
            this.geTabcontrol3.Location = new System.Drawing.Point(1, 3);
            this.geTabcontrol3.Multiline = true;
            this.geTabcontrol3.Name = "geTabcontrol3";
            this.geTabcontrol3.SELECTEDBorderColor = System.Drawing.Color.Cyan;
            this.geTabcontrol3.SELECTEDBorderWidth = 3;
            this.geTabcontrol3.SELECTEDFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.geTabcontrol3.SelectedIndex = 0;
            this.geTabcontrol3.SELECTEDTabColor = System.Drawing.Color.Black;
            this.geTabcontrol3.SELECTEDTextColor = System.Drawing.Color.Cyan;
            this.geTabcontrol3.Size = new System.Drawing.Size(1778, 339);
            this.geTabcontrol3.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.geTabcontrol3.TabIndex = 448;
            this.geTabcontrol3.UnSELECTEDBorderColor = System.Drawing.Color.DimGray;
            this.geTabcontrol3.UnSELECTEDBorderWidth = 3;
            this.geTabcontrol3.UnSELECTEDFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.geTabcontrol3.UnSELECTEDTabColor = System.Drawing.Color.LightGray;
            this.geTabcontrol3.UnSELECTEDTextColor = System.Drawing.Color.Black;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Black;
            this.tabPage2.Controls.Add(this.button30);
            this.tabPage2.Controls.Add(this.button34);
            this.tabPage2.Controls.Add(this.button31);
            this.tabPage2.Controls.Add(this.button35);
            this.tabPage2.Controls.Add(this.TBMillDrillControl);
            this.tabPage2.Controls.Add(this.button27);
            this.tabPage2.Controls.Add(this.toggleButton2);
            this.tabPage2.Controls.Add(this.button32);
            this.tabPage2.Controls.Add(this.button25);
            this.tabPage2.Controls.Add(this.toggleButton1);
            this.tabPage2.Controls.Add(this.button24);
            this.tabPage2.Controls.Add(this.button33);
            this.tabPage2.Location = new System.Drawing.Point(84, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1690, 331);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "CNC";
            // 
            // button30
            // 
            this.button30.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button30.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button30.FlatAppearance.BorderSize = 5;
            this.button30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button30.ForeColor = System.Drawing.Color.Blue;
            this.button30.Image = ((System.Drawing.Image)(resources.GetObject("button30.Image")));
            this.button30.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button30.Location = new System.Drawing.Point(2, 3);
            this.button30.MaximumSize = new System.Drawing.Size(100, 100);
            this.button30.MinimumSize = new System.Drawing.Size(100, 100);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(100, 100);
            this.button30.TabIndex = 5;
            this.button30.Text = "HOME  X-Y";
            this.button30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button30.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button30.UseVisualStyleBackColor = false;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // button34
            // 
            this.button34.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button34.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button34.FlatAppearance.BorderSize = 5;
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button34.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button34.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button34, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button34.Image = global::Repetrel.Properties.Resources.ZMinus80x801;
            this.button34.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button34.Location = new System.Drawing.Point(314, 110);
            this.button34.MaximumSize = new System.Drawing.Size(100, 100);
            this.button34.MinimumSize = new System.Drawing.Size(100, 100);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(100, 100);
            this.button34.TabIndex = 422;
            this.button34.Text = "T2";
            this.button34.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button34.UseVisualStyleBackColor = false;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // button31
            // 
            this.button31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button31.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button31.FlatAppearance.BorderSize = 5;
            this.button31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button31.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button31.ForeColor = System.Drawing.Color.Blue;
            this.button31.Image = ((System.Drawing.Image)(resources.GetObject("button31.Image")));
            this.button31.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button31.Location = new System.Drawing.Point(2, 110);
            this.button31.MaximumSize = new System.Drawing.Size(100, 100);
            this.button31.MinimumSize = new System.Drawing.Size(100, 100);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(100, 100);
            this.button31.TabIndex = 6;
            this.button31.Text = "HOME  Z";
            this.button31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button31.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button31.UseVisualStyleBackColor = false;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // button35
            // 
            this.button35.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button35.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button35.FlatAppearance.BorderSize = 5;
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button35.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button35.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button35, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button35.Image = global::Repetrel.Properties.Resources.ZMinus80x801;
            this.button35.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button35.Location = new System.Drawing.Point(315, 216);
            this.button35.MaximumSize = new System.Drawing.Size(100, 100);
            this.button35.MinimumSize = new System.Drawing.Size(100, 100);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(100, 100);
            this.button35.TabIndex = 423;
            this.button35.Text = "T3";
            this.button35.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button35.UseVisualStyleBackColor = false;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // TBMillDrillControl
            // 
            this.TBMillDrillControl.BackColor = System.Drawing.Color.Lime;
            this.TBMillDrillControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TBMillDrillControl.CheckedColor = System.Drawing.Color.Yellow;
            this.TBMillDrillControl.CheckedText = "Stop";
            this.TBMillDrillControl.CheckedTextColor = System.Drawing.Color.Black;
            this.TBMillDrillControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBMillDrillControl.ForeColor = System.Drawing.Color.Black;
            this.TBMillDrillControl.Image = global::Repetrel.Properties.Resources.drill_head_on;
            this.TBMillDrillControl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TBMillDrillControl.Location = new System.Drawing.Point(106, 3);
            this.TBMillDrillControl.Name = "TBMillDrillControl";
            this.TBMillDrillControl.OFFIMAGE = null;
            this.TBMillDrillControl.ONIMAGE = null;
            this.TBMillDrillControl.Size = new System.Drawing.Size(100, 100);
            this.TBMillDrillControl.STATE = false;
            this.TBMillDrillControl.TabIndex = 425;
            this.TBMillDrillControl.Text = "M3\r\nM7 \r\nON";
            this.TBMillDrillControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TBMillDrillControl.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.TBMillDrillControl, "Sends M106 TXX Pxx W3000.");
            this.TBMillDrillControl.UncheckedColor = System.Drawing.Color.Lime;
            this.TBMillDrillControl.UncheckedText = "RUN";
            this.TBMillDrillControl.UncheckedTextColor = System.Drawing.Color.Black;
            this.TBMillDrillControl.UseCompatibleTextRendering = true;
            this.TBMillDrillControl.UseVisualStyleBackColor = false;
            this.TBMillDrillControl.Click += new System.EventHandler(this.TBMillDrillControl_Click);
            // 
            // button27
            // 
            this.button27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button27.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button27.FlatAppearance.BorderSize = 5;
            this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button27.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button27, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button27.Image = global::Repetrel.Properties.Resources.AddToBomDGV;
            this.button27.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button27.Location = new System.Drawing.Point(211, 216);
            this.button27.MaximumSize = new System.Drawing.Size(100, 100);
            this.button27.MinimumSize = new System.Drawing.Size(100, 100);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(100, 100);
            this.button27.TabIndex = 419;
            this.button27.Text = "G83 XY";
            this.button27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button27.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button27.UseVisualStyleBackColor = false;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // toggleButton2
            // 
            this.toggleButton2.BackColor = System.Drawing.Color.Lime;
            this.toggleButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton2.CheckedColor = System.Drawing.Color.Yellow;
            this.toggleButton2.CheckedText = "Stop";
            this.toggleButton2.CheckedTextColor = System.Drawing.Color.Black;
            this.toggleButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toggleButton2.ForeColor = System.Drawing.Color.Black;
            this.toggleButton2.Image = global::Repetrel.Properties.Resources.drill_head;
            this.toggleButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toggleButton2.Location = new System.Drawing.Point(107, 216);
            this.toggleButton2.Name = "toggleButton2";
            this.toggleButton2.OFFIMAGE = null;
            this.toggleButton2.ONIMAGE = null;
            this.toggleButton2.Size = new System.Drawing.Size(100, 100);
            this.toggleButton2.STATE = false;
            this.toggleButton2.TabIndex = 427;
            this.toggleButton2.Text = "M5\r\nM9\r\nZUp \r\nOff";
            this.toggleButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggleButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.toggleButton2, "Sends M106 TXX Pxx W3000.");
            this.toggleButton2.UncheckedColor = System.Drawing.Color.Lime;
            this.toggleButton2.UncheckedText = "RUN";
            this.toggleButton2.UncheckedTextColor = System.Drawing.Color.Black;
            this.toggleButton2.UseCompatibleTextRendering = true;
            this.toggleButton2.UseVisualStyleBackColor = false;
            this.toggleButton2.Click += new System.EventHandler(this.toggleButton2_Click);
            // 
            // button32
            // 
            this.button32.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button32.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button32.FlatAppearance.BorderSize = 5;
            this.button32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button32.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button32.ForeColor = System.Drawing.Color.Blue;
            this.button32.Image = ((System.Drawing.Image)(resources.GetObject("button32.Image")));
            this.button32.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button32.Location = new System.Drawing.Point(3, 216);
            this.button32.MaximumSize = new System.Drawing.Size(100, 100);
            this.button32.MinimumSize = new System.Drawing.Size(100, 100);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(100, 100);
            this.button32.TabIndex = 420;
            this.button32.Text = "HOME  Z-XY";
            this.button32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button32.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button32.UseVisualStyleBackColor = false;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button25
            // 
            this.button25.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button25.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button25.FlatAppearance.BorderSize = 5;
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button25.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button25, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button25.Image = global::Repetrel.Properties.Resources.AddToBomDGV;
            this.button25.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button25.Location = new System.Drawing.Point(210, 110);
            this.button25.MaximumSize = new System.Drawing.Size(100, 100);
            this.button25.MinimumSize = new System.Drawing.Size(100, 100);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(100, 100);
            this.button25.TabIndex = 418;
            this.button25.Text = "G1 XY";
            this.button25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button25.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button25.UseVisualStyleBackColor = false;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // toggleButton1
            // 
            this.toggleButton1.BackColor = System.Drawing.Color.Lime;
            this.toggleButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton1.CheckedColor = System.Drawing.Color.Yellow;
            this.toggleButton1.CheckedText = "Stop";
            this.toggleButton1.CheckedTextColor = System.Drawing.Color.Black;
            this.toggleButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toggleButton1.ForeColor = System.Drawing.Color.Black;
            this.toggleButton1.Image = global::Repetrel.Properties.Resources.drill_head;
            this.toggleButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toggleButton1.Location = new System.Drawing.Point(106, 110);
            this.toggleButton1.Name = "toggleButton1";
            this.toggleButton1.OFFIMAGE = null;
            this.toggleButton1.ONIMAGE = null;
            this.toggleButton1.Size = new System.Drawing.Size(100, 100);
            this.toggleButton1.STATE = false;
            this.toggleButton1.TabIndex = 426;
            this.toggleButton1.Text = "M5\r\nM9 \r\nOff";
            this.toggleButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggleButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.toggleButton1, "Sends M106 TXX Pxx W3000.");
            this.toggleButton1.UncheckedColor = System.Drawing.Color.Lime;
            this.toggleButton1.UncheckedText = "RUN";
            this.toggleButton1.UncheckedTextColor = System.Drawing.Color.Black;
            this.toggleButton1.UseCompatibleTextRendering = true;
            this.toggleButton1.UseVisualStyleBackColor = false;
            this.toggleButton1.Click += new System.EventHandler(this.toggleButton1_Click);
            // 
            // button24
            // 
            this.button24.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button24.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button24.FlatAppearance.BorderSize = 5;
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button24.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button24, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button24.Image = global::Repetrel.Properties.Resources.AddToBomDGV;
            this.button24.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button24.Location = new System.Drawing.Point(210, 3);
            this.button24.MaximumSize = new System.Drawing.Size(100, 100);
            this.button24.MinimumSize = new System.Drawing.Size(100, 100);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(100, 100);
            this.button24.TabIndex = 417;
            this.button24.Text = "GO XY";
            this.button24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button24.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button24.UseVisualStyleBackColor = false;
            this.button24.Click += new System.EventHandler(this.button24_Click_3);
            // 
            // button33
            // 
            this.button33.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button33.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.button33.FlatAppearance.BorderSize = 5;
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button33.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button33.ForeColor = System.Drawing.Color.Black;
            this.errorProvider.SetIconAlignment(this.button33, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.button33.Image = global::Repetrel.Properties.Resources.ZMinus80x801;
            this.button33.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button33.Location = new System.Drawing.Point(314, 3);
            this.button33.MaximumSize = new System.Drawing.Size(100, 100);
            this.button33.MinimumSize = new System.Drawing.Size(100, 100);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(100, 100);
            this.button33.TabIndex = 421;
            this.button33.Text = "T1";
            this.button33.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button33.UseVisualStyleBackColor = false;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.Black;
            this.tabPage5.Controls.Add(this.button36);
            this.tabPage5.Controls.Add(this.NUDOverLap);
            this.tabPage5.Controls.Add(this.button37);
            this.tabPage5.Controls.Add(this.label53);
            this.tabPage5.Controls.Add(this.NUDPocketCenterX);
            this.tabPage5.Controls.Add(this.NUDPocketZStart);
            this.tabPage5.Controls.Add(this.label43);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Controls.Add(this.label44);
            this.tabPage5.Controls.Add(this.NUDPocketZFinal);
            this.tabPage5.Controls.Add(this.NUDPocketCenterY);
            this.tabPage5.Controls.Add(this.label65);
            this.tabPage5.Controls.Add(this.NUDPocketDeltaX);
            this.tabPage5.Controls.Add(this.label68);
            this.tabPage5.Controls.Add(this.label45);
            this.tabPage5.Controls.Add(this.NUDToolDiameter);
            this.tabPage5.Controls.Add(this.NUDPocketZIncrement);
            this.tabPage5.Controls.Add(this.NUDPocketDeltaY);
            this.tabPage5.Controls.Add(this.label64);
            this.tabPage5.Controls.Add(this.label66);
            this.tabPage5.Location = new System.Drawing.Point(84, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1690, 331);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Pockets";
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button36.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.button36.ForeColor = System.Drawing.Color.Black;
            this.button36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button36.Location = new System.Drawing.Point(3, 3);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(100, 100);
            this.button36.TabIndex = 439;
            this.button36.Text = "Create RECT\r\nPocket Gcode";
            this.toolTip1.SetToolTip(this.button36, "Press this button to autogenerate a POCKET MILL GCODE");
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // NUDOverLap
            // 
            this.NUDOverLap.DecimalPlaces = 3;
            this.NUDOverLap.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDOverLap.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUDOverLap.Location = new System.Drawing.Point(262, 283);
            this.NUDOverLap.Name = "NUDOverLap";
            this.NUDOverLap.Size = new System.Drawing.Size(99, 29);
            this.NUDOverLap.TabIndex = 445;
            this.NUDOverLap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDOverLap, "amount the Z Value will step for each pass at making the pocket.");
            this.NUDOverLap.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // button37
            // 
            this.button37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button37.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.button37.ForeColor = System.Drawing.Color.Black;
            this.button37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button37.Location = new System.Drawing.Point(3, 217);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(100, 100);
            this.button37.TabIndex = 443;
            this.button37.Text = "Create Round\r\nPocket Gcode";
            this.toolTip1.SetToolTip(this.button37, "Press this button to autogenerate a POCKET MILL GCODE");
            this.button37.UseVisualStyleBackColor = false;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label53.ForeColor = System.Drawing.Color.Lime;
            this.label53.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label53.Location = new System.Drawing.Point(367, 284);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(121, 25);
            this.label53.TabIndex = 447;
            this.label53.Text = "% Overlap";
            // 
            // NUDPocketCenterX
            // 
            this.NUDPocketCenterX.DecimalPlaces = 3;
            this.NUDPocketCenterX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketCenterX.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUDPocketCenterX.Location = new System.Drawing.Point(262, 3);
            this.NUDPocketCenterX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUDPocketCenterX.Name = "NUDPocketCenterX";
            this.NUDPocketCenterX.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketCenterX.TabIndex = 428;
            this.NUDPocketCenterX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketCenterX, "X_Center of Rectangle pocket");
            this.NUDPocketCenterX.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // NUDPocketZStart
            // 
            this.NUDPocketZStart.DecimalPlaces = 3;
            this.NUDPocketZStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketZStart.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUDPocketZStart.Location = new System.Drawing.Point(262, 143);
            this.NUDPocketZStart.Name = "NUDPocketZStart";
            this.NUDPocketZStart.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketZStart.TabIndex = 433;
            this.NUDPocketZStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketZStart, "Z at start of first pass, this should be a safe value above the part like 10mm");
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label43.ForeColor = System.Drawing.Color.Lime;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(368, 39);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(105, 25);
            this.label43.TabIndex = 440;
            this.label43.Text = "Y Center";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label46.ForeColor = System.Drawing.Color.Lime;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(368, 249);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(159, 25);
            this.label46.TabIndex = 446;
            this.label46.Text = "Tool Diameter";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label44.ForeColor = System.Drawing.Color.Lime;
            this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label44.Location = new System.Drawing.Point(368, 74);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(94, 25);
            this.label44.TabIndex = 441;
            this.label44.Text = "X Width";
            // 
            // NUDPocketZFinal
            // 
            this.NUDPocketZFinal.DecimalPlaces = 3;
            this.NUDPocketZFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketZFinal.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUDPocketZFinal.Location = new System.Drawing.Point(262, 178);
            this.NUDPocketZFinal.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.NUDPocketZFinal.Name = "NUDPocketZFinal";
            this.NUDPocketZFinal.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketZFinal.TabIndex = 434;
            this.NUDPocketZFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketZFinal, "final Z Depth of pocket");
            this.NUDPocketZFinal.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // NUDPocketCenterY
            // 
            this.NUDPocketCenterY.DecimalPlaces = 3;
            this.NUDPocketCenterY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketCenterY.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUDPocketCenterY.Location = new System.Drawing.Point(262, 38);
            this.NUDPocketCenterY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUDPocketCenterY.Name = "NUDPocketCenterY";
            this.NUDPocketCenterY.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketCenterY.TabIndex = 429;
            this.NUDPocketCenterY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketCenterY, "Y_Center of Rectangle pocket");
            this.NUDPocketCenterY.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label65.ForeColor = System.Drawing.Color.Lime;
            this.label65.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label65.Location = new System.Drawing.Point(368, 4);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(104, 25);
            this.label65.TabIndex = 435;
            this.label65.Text = "X Center";
            // 
            // NUDPocketDeltaX
            // 
            this.NUDPocketDeltaX.DecimalPlaces = 3;
            this.NUDPocketDeltaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketDeltaX.Location = new System.Drawing.Point(262, 73);
            this.NUDPocketDeltaX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUDPocketDeltaX.Name = "NUDPocketDeltaX";
            this.NUDPocketDeltaX.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketDeltaX.TabIndex = 430;
            this.NUDPocketDeltaX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketDeltaX, "X Width of Pocket, Diameter of Tool will be subtracted from this value to get the" +
        " proper tool path");
            this.NUDPocketDeltaX.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label68.ForeColor = System.Drawing.Color.Lime;
            this.label68.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label68.Location = new System.Drawing.Point(370, 182);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(74, 25);
            this.label68.TabIndex = 436;
            this.label68.Text = "ZStop";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label45.ForeColor = System.Drawing.Color.Lime;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(368, 109);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(74, 25);
            this.label45.TabIndex = 442;
            this.label45.Text = "Y Tall";
            // 
            // NUDToolDiameter
            // 
            this.NUDToolDiameter.DecimalPlaces = 3;
            this.NUDToolDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDToolDiameter.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUDToolDiameter.Location = new System.Drawing.Point(262, 248);
            this.NUDToolDiameter.Name = "NUDToolDiameter";
            this.NUDToolDiameter.Size = new System.Drawing.Size(99, 29);
            this.NUDToolDiameter.TabIndex = 444;
            this.NUDToolDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDToolDiameter, "amount the Z Value will step for each pass at making the pocket.");
            this.NUDToolDiameter.Value = new decimal(new int[] {
            635,
            0,
            0,
            131072});
            // 
            // NUDPocketZIncrement
            // 
            this.NUDPocketZIncrement.DecimalPlaces = 3;
            this.NUDPocketZIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketZIncrement.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUDPocketZIncrement.Location = new System.Drawing.Point(262, 213);
            this.NUDPocketZIncrement.Name = "NUDPocketZIncrement";
            this.NUDPocketZIncrement.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketZIncrement.TabIndex = 432;
            this.NUDPocketZIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketZIncrement, "amount the Z Value will step for each pass at making the pocket.");
            this.NUDPocketZIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NUDPocketDeltaY
            // 
            this.NUDPocketDeltaY.DecimalPlaces = 3;
            this.NUDPocketDeltaY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.NUDPocketDeltaY.Location = new System.Drawing.Point(262, 108);
            this.NUDPocketDeltaY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUDPocketDeltaY.Name = "NUDPocketDeltaY";
            this.NUDPocketDeltaY.Size = new System.Drawing.Size(99, 29);
            this.NUDPocketDeltaY.TabIndex = 431;
            this.NUDPocketDeltaY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.NUDPocketDeltaY, "Finished Y dimension, will automatically adjust for the tool diameter.");
            this.NUDPocketDeltaY.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label64.ForeColor = System.Drawing.Color.Lime;
            this.label64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label64.Location = new System.Drawing.Point(368, 144);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(76, 25);
            this.label64.TabIndex = 437;
            this.label64.Text = "ZStart";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label66.ForeColor = System.Drawing.Color.Lime;
            this.label66.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label66.Location = new System.Drawing.Point(368, 214);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(129, 25);
            this.label66.TabIndex = 438;
            this.label66.Text = "ZIncrement";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Black;
            this.tabPage3.Location = new System.Drawing.Point(84, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1690, 331);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Scaffold";
            // 
            // TPExperimentalStuff
            // 
            this.TPExperimentalStuff.Controls.Add(this.geTabcontrol2);
            this.TPExperimentalStuff.Location = new System.Drawing.Point(104, 4);
            this.TPExperimentalStuff.Name = "TPExperimentalStuff";
            this.TPExperimentalStuff.Padding = new System.Windows.Forms.Padding(3);
            this.TPExperimentalStuff.Size = new System.Drawing.Size(1818, 344);
            this.TPExperimentalStuff.TabIndex = 8;
            this.TPExperimentalStuff.Text = "Experimental";
            this.TPExperimentalStuff.UseVisualStyleBackColor = true;
            // 
            // geTabcontrol2
            // 
            this.geTabcontrol2.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.geTabcontrol2.Controls.Add(this.TPOffsetts);
            this.geTabcontrol2.Controls.Add(this.tabPage11);
            this.geTabcontrol2.Controls.Add(this.tabPage24);
            this.geTabcontrol2.Controls.Add(this.tabPage8);
            this.geTabcontrol2.Controls.Add(this.tabPage9);
            this.geTabcontrol2.Controls.Add(this.TPI_OManualControl);
            this.geTabcontrol2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.geTabcontrol2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.geTabcontrol2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.geTabcontrol2.FontVertical = false;
            this.errorProvider.SetIconAlignment(this.geTabcontrol2, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.geTabcontrol2.ItemSize = new System.Drawing.Size(35, 100);
            this.geTabcontrol2.Location = new System.Drawing.Point(3, -11);
            this.geTabcontrol2.MinimumSize = new System.Drawing.Size(783, 352);
            this.geTabcontrol2.Multiline = true;
            this.geTabcontrol2.Name = "geTabcontrol2";
            this.geTabcontrol2.SELECTEDBorderColor = System.Drawing.Color.Cyan;
            this.geTabcontrol2.SELECTEDBorderWidth = 3;
            this.geTabcontrol2.SELECTEDFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.geTabcontrol2.SelectedIndex = 0;
            this.geTabcontrol2.SELECTEDTabColor = System.Drawing.Color.Black;
            this.geTabcontrol2.SELECTEDTextColor = System.Drawing.Color.Cyan;
            this.geTabcontrol2.Size = new System.Drawing.Size(1812, 352);
            this.geTabcontrol2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.geTabcontrol2.TabIndex = 404;
            this.geTabcontrol2.UnSELECTEDBorderColor = System.Drawing.Color.DimGray;
            this.geTabcontrol2.UnSELECTEDBorderWidth = 3;
            this.geTabcontrol2.UnSELECTEDFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.geTabcontrol2.UnSELECTEDTabColor = System.Drawing.Color.LightGray;
            this.geTabcontrol2.UnSELECTEDTextColor = System.Drawing.Color.Black;
            // 
            // TPOffsetts
            // 
            this.TPOffsetts.BackColor = System.Drawing.Color.Black;
            this.TPOffsetts.Controls.Add(this.tabControl2);
            this.TPOffsetts.ForeColor = System.Drawing.Color.Cyan;
            this.TPOffsetts.Location = new System.Drawing.Point(104, 4);
            this.TPOffsetts.Name = "TPOffsetts";
            this.TPOffsetts.Size = new System.Drawing.Size(1704, 344);
            this.TPOffsetts.TabIndex = 11;
            this.TPOffsetts.Text = "Offsets";
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl2.Controls.Add(this.TPCNCControl);
            this.tabControl2.Controls.Add(this.TPCNCToolOffSets);
            this.tabControl2.Controls.Add(this.TPG54Offsets);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.MinimumSize = new System.Drawing.Size(677, 338);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(694, 344);
            this.tabControl2.TabIndex = 403;
            // 
            // TPCNCControl
            // 
            this.TPCNCControl.BackColor = System.Drawing.Color.Black;
            this.TPCNCControl.ForeColor = System.Drawing.Color.Yellow;
            this.TPCNCControl.Location = new System.Drawing.Point(32, 4);
            this.TPCNCControl.Name = "TPCNCControl";
            this.TPCNCControl.Padding = new System.Windows.Forms.Padding(3);
            this.TPCNCControl.Size = new System.Drawing.Size(658, 336);
            this.TPCNCControl.TabIndex = 0;
            this.TPCNCControl.Text = "Control";
            // 
            // TPCNCToolOffSets
            // 
            this.TPCNCToolOffSets.BackColor = System.Drawing.Color.Black;
            this.TPCNCToolOffSets.ForeColor = System.Drawing.Color.Yellow;
            this.TPCNCToolOffSets.Location = new System.Drawing.Point(32, 4);
            this.TPCNCToolOffSets.Name = "TPCNCToolOffSets";
            this.TPCNCToolOffSets.Padding = new System.Windows.Forms.Padding(3);
            this.TPCNCToolOffSets.Size = new System.Drawing.Size(658, 336);
            this.TPCNCToolOffSets.TabIndex = 1;
            this.TPCNCToolOffSets.Text = "Tools";
            // 
            // TPG54Offsets
            // 
            this.TPG54Offsets.BackColor = System.Drawing.Color.Black;
            this.TPG54Offsets.Controls.Add(this.button14);
            this.TPG54Offsets.Controls.Add(this.label52);
            this.TPG54Offsets.Controls.Add(this.label49);
            this.TPG54Offsets.Controls.Add(this.CBSubtractEdgefinderRadius);
            this.TPG54Offsets.Controls.Add(this.label48);
            this.TPG54Offsets.Controls.Add(this.label50);
            this.TPG54Offsets.Controls.Add(this.label32);
            this.TPG54Offsets.Controls.Add(this.label47);
            this.TPG54Offsets.Controls.Add(this.label41);
            this.TPG54Offsets.Controls.Add(this.label51);
            this.TPG54Offsets.Controls.Add(this.NUDEdgeFinderRadius);
            this.TPG54Offsets.Controls.Add(this.NUDG58Xoffset);
            this.TPG54Offsets.Controls.Add(this.label63);
            this.TPG54Offsets.Controls.Add(this.NUDG57Yoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG57Zoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG58Yoffset);
            this.TPG54Offsets.Controls.Add(this.label62);
            this.TPG54Offsets.Controls.Add(this.NUDG57Xoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG56Zoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG59Xoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG54Xoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG56Yoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG55Zoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG59Yoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG54Yoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG56Xoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG59Zoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG58Zoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG55Xoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG55Yoffset);
            this.TPG54Offsets.Controls.Add(this.NUDG54Zoffset);
            this.TPG54Offsets.ForeColor = System.Drawing.Color.Red;
            this.TPG54Offsets.Location = new System.Drawing.Point(32, 4);
            this.TPG54Offsets.Name = "TPG54Offsets";
            this.TPG54Offsets.Size = new System.Drawing.Size(658, 336);
            this.TPG54Offsets.TabIndex = 2;
            this.TPG54Offsets.Text = "G54-G59";
            // 
            // button14
            // 
            this.button14.BackColor = System.Drawing.Color.Black;
            this.button14.FlatAppearance.BorderSize = 3;
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = System.Drawing.Color.Yellow;
            this.button14.Location = new System.Drawing.Point(455, 209);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(99, 63);
            this.button14.TabIndex = 406;
            this.button14.Text = " Send\r\nOffsets";
            this.button14.UseCompatibleTextRendering = true;
            this.button14.UseVisualStyleBackColor = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(3, 67);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(73, 33);
            this.label52.TabIndex = 215;
            this.label52.Text = "G54";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(3, 172);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(73, 33);
            this.label49.TabIndex = 218;
            this.label49.Text = "G57";
            // 
            // CBSubtractEdgefinderRadius
            // 
            this.CBSubtractEdgefinderRadius.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBSubtractEdgefinderRadius.AutoSize = true;
            this.CBSubtractEdgefinderRadius.BackColor = System.Drawing.Color.DarkGray;
            this.CBSubtractEdgefinderRadius.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.CBSubtractEdgefinderRadius.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBSubtractEdgefinderRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBSubtractEdgefinderRadius.ForeColor = System.Drawing.Color.Black;
            this.CBSubtractEdgefinderRadius.Location = new System.Drawing.Point(455, 140);
            this.CBSubtractEdgefinderRadius.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CBSubtractEdgefinderRadius.MaximumSize = new System.Drawing.Size(180, 65);
            this.CBSubtractEdgefinderRadius.MinimumSize = new System.Drawing.Size(180, 65);
            this.CBSubtractEdgefinderRadius.Name = "CBSubtractEdgefinderRadius";
            this.CBSubtractEdgefinderRadius.Size = new System.Drawing.Size(180, 65);
            this.CBSubtractEdgefinderRadius.TabIndex = 405;
            this.CBSubtractEdgefinderRadius.Text = "Auto Subtract \r\nEdgefinder R";
            this.CBSubtractEdgefinderRadius.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBSubtractEdgefinderRadius.UseVisualStyleBackColor = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(3, 207);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(73, 33);
            this.label48.TabIndex = 219;
            this.label48.Text = "G58";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(3, 137);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(73, 33);
            this.label50.TabIndex = 217;
            this.label50.Text = "G56";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(366, 30);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(38, 37);
            this.label32.TabIndex = 231;
            this.label32.Text = "Z";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(3, 242);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(73, 33);
            this.label47.TabIndex = 220;
            this.label47.Text = "G59";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(476, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(127, 48);
            this.label41.TabIndex = 404;
            this.label41.Text = "EdgeFinder \r\nR in microns";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(3, 102);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 33);
            this.label51.TabIndex = 216;
            this.label51.Text = "G55";
            // 
            // NUDEdgeFinderRadius
            // 
            this.NUDEdgeFinderRadius.DecimalPlaces = 3;
            this.NUDEdgeFinderRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDEdgeFinderRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NUDEdgeFinderRadius.Location = new System.Drawing.Point(455, 73);
            this.NUDEdgeFinderRadius.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NUDEdgeFinderRadius.MaximumSize = new System.Drawing.Size(180, 0);
            this.NUDEdgeFinderRadius.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.NUDEdgeFinderRadius.MinimumSize = new System.Drawing.Size(180, 0);
            this.NUDEdgeFinderRadius.Name = "NUDEdgeFinderRadius";
            this.NUDEdgeFinderRadius.Size = new System.Drawing.Size(180, 62);
            this.NUDEdgeFinderRadius.TabIndex = 403;
            this.NUDEdgeFinderRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUDEdgeFinderRadius.Value = new decimal(new int[] {
            2504,
            0,
            0,
            196608});
            // 
            // NUDG58Xoffset
            // 
            this.NUDG58Xoffset.DecimalPlaces = 3;
            this.NUDG58Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG58Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG58Xoffset.Location = new System.Drawing.Point(82, 210);
            this.NUDG58Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG58Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG58Xoffset.Name = "NUDG58Xoffset";
            this.NUDG58Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG58Xoffset.TabIndex = 221;
            this.NUDG58Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(117, 30);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(39, 37);
            this.label63.TabIndex = 205;
            this.label63.Text = "X";
            // 
            // NUDG57Yoffset
            // 
            this.NUDG57Yoffset.DecimalPlaces = 3;
            this.NUDG57Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG57Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG57Yoffset.Location = new System.Drawing.Point(206, 174);
            this.NUDG57Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG57Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG57Yoffset.Name = "NUDG57Yoffset";
            this.NUDG57Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG57Yoffset.TabIndex = 214;
            this.NUDG57Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NUDG57Zoffset
            // 
            this.NUDG57Zoffset.DecimalPlaces = 3;
            this.NUDG57Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG57Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG57Zoffset.Location = new System.Drawing.Point(332, 175);
            this.NUDG57Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG57Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG57Zoffset.Name = "NUDG57Zoffset";
            this.NUDG57Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG57Zoffset.TabIndex = 230;
            this.NUDG57Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NUDG58Yoffset
            // 
            this.NUDG58Yoffset.DecimalPlaces = 3;
            this.NUDG58Yoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG58Yoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG58Yoffset.Location = new System.Drawing.Point(206, 210);
            this.NUDG58Yoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG58Yoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG58Yoffset.Name = "NUDG58Yoffset";
            this.NUDG58Yoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG58Yoffset.TabIndex = 222;
            this.NUDG58Yoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(243, 30);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(40, 37);
            this.label62.TabIndex = 206;
            this.label62.Text = "Y";
            // 
            // NUDG57Xoffset
            // 
            this.NUDG57Xoffset.DecimalPlaces = 3;
            this.NUDG57Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG57Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG57Xoffset.Location = new System.Drawing.Point(82, 174);
            this.NUDG57Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG57Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG57Xoffset.Name = "NUDG57Xoffset";
            this.NUDG57Xoffset.Size = new System.Drawing.Size(112, 29);
            this.NUDG57Xoffset.TabIndex = 213;
            this.NUDG57Xoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NUDG56Zoffset
            // 
            this.NUDG56Zoffset.DecimalPlaces = 3;
            this.NUDG56Zoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG56Zoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG56Zoffset.Location = new System.Drawing.Point(332, 141);
            this.NUDG56Zoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG56Zoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG56Zoffset.Name = "NUDG56Zoffset";
            this.NUDG56Zoffset.Size = new System.Drawing.Size(116, 29);
            this.NUDG56Zoffset.TabIndex = 229;
            this.NUDG56Zoffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NUDG59Xoffset
            // 
            this.NUDG59Xoffset.DecimalPlaces = 3;
            this.NUDG59Xoffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUDG59Xoffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUDG59Xoffset.Location = new System.Drawing.Point(82, 245);
            this.NUDG59Xoffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.NUDG59Xoffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.NUDG59Xoffset.Name = "NUDG59Xoffset";
        }
    }
}
