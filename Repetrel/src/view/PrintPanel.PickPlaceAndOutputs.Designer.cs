using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Repetrel;
using Utils;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Repetrel.view;

namespace Repetrel.view
{
	public partial class PrintPanel : UserControl
{
  /// <summary>
  /// Sets properties and handlers only; every control it touches must already be constructed
  /// beforehand.
  /// </summary>
  private void InitializePickPlaceAndOutputs()
  {
    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 =
        new System.Windows.Forms.DataGridViewCellStyle();
    System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(PrintPanel));
    this.fdmExtruder9.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder9.TabIndex = 405;
    //
    // fdmExtruder7
    //
    this.fdmExtruder7.ADDRESS = new decimal(new int[] {22, 0, 0, 0});
    this.fdmExtruder7.AutoSizeMode =
        System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.fdmExtruder7.BackColor = System.Drawing.Color.Black;
    this.fdmExtruder7.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.None;
    this.fdmExtruder7.BorderStyle =
        System.Windows.Forms.BorderStyle.Fixed3D;
    this.fdmExtruder7.Enabled = false;
    this.fdmExtruder7.ForeColor = System.Drawing.Color.Aqua;
    this.fdmExtruder7.HEADTYPE = Repetrel.HeadType.BULLDOG;
    this.fdmExtruder7.HeaterEnabled = false;
    this.fdmExtruder7.INSTALLED = false;
    this.fdmExtruder7.IS_A_LASER = false;
    this.fdmExtruder7.LASER_POWER_MULTIPLIER = 0.013F;
    this.fdmExtruder7.Location = new System.Drawing.Point(264, 0);
    this.fdmExtruder7.MaximumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder7.MinimumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder7.Name = "fdmExtruder7";
    this.fdmExtruder7.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder7.TabIndex = 124;
    //
    // fdmExtruder6
    //
    this.fdmExtruder6.ADDRESS = new decimal(new int[] {21, 0, 0, 0});
    this.fdmExtruder6.AutoSizeMode =
        System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.fdmExtruder6.BackColor = System.Drawing.Color.Black;
    this.fdmExtruder6.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.fdmExtruder6.BorderStyle =
        System.Windows.Forms.BorderStyle.Fixed3D;
    this.fdmExtruder6.ForeColor = System.Drawing.Color.Aqua;
    this.fdmExtruder6.HEADTYPE = Repetrel.HeadType.BULLDOG;
    this.fdmExtruder6.HeaterEnabled = false;
    this.fdmExtruder6.INSTALLED = false;
    this.fdmExtruder6.IS_A_LASER = false;
    this.fdmExtruder6.LASER_POWER_MULTIPLIER = 0.013F;
    this.fdmExtruder6.Location = new System.Drawing.Point(132, 0);
    this.fdmExtruder6.MaximumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder6.MinimumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder6.Name = "fdmExtruder6";
    this.fdmExtruder6.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder6.TabIndex = 123;
    //
    // TP_AuxHeads
    //
    this.TP_AuxHeads.BackColor = System.Drawing.Color.Black;
    this.TP_AuxHeads.Controls.Add(this.fdmExtruder13);
    this.TP_AuxHeads.Controls.Add(this.fdmExtruder11);
    this.TP_AuxHeads.Controls.Add(this.TBVacuumExhaust);
    this.TP_AuxHeads.Controls.Add(this.TB_CuttingAir);
    this.TP_AuxHeads.Controls.Add(this.TB_XHairs);
    this.TP_AuxHeads.Controls.Add(this.TB_ChamberFan);
    this.TP_AuxHeads.ForeColor = System.Drawing.Color.Aqua;
    this.TP_AuxHeads.Location = new System.Drawing.Point(104, 4);
    this.TP_AuxHeads.Name = "TP_AuxHeads";
    this.TP_AuxHeads.Padding = new System.Windows.Forms.Padding(3);
    this.TP_AuxHeads.Size = new System.Drawing.Size(1818, 344);
    this.TP_AuxHeads.TabIndex = 9;
    this.TP_AuxHeads.Text = "Aux Heads";
    // 
    // fdmExtruder13
    // 
    this.fdmExtruder13.ADDRESS = new decimal(new int[] {
                                                 41,
                                                 0,
                                                 0,
                                                 0});
    this.fdmExtruder13.AutoSizeMode =
        System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.fdmExtruder13.BackColor = System.Drawing.Color.Black;
    this.fdmExtruder13.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Stretch;
    this.fdmExtruder13.BorderStyle =
        System.Windows.Forms.BorderStyle.Fixed3D;
    this.fdmExtruder13.Enabled = false;
    this.fdmExtruder13.ForeColor = System.Drawing.Color.Aqua;
    this.fdmExtruder13.HEADTYPE = Repetrel.HeadType.KEYENCE;
    this.fdmExtruder13.HeaterEnabled = false;
    this.fdmExtruder13.INSTALLED = false;
    this.fdmExtruder13.IS_A_LASER = true;
    this.fdmExtruder13.LASER_POWER_MULTIPLIER = 0.013F;
    this.fdmExtruder13.Location = new System.Drawing.Point(2, 1);
    this.fdmExtruder13.MaximumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder13.MinimumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder13.Name = "fdmExtruder13";
    this.fdmExtruder13.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder13.TabIndex = 433;
    // 
    // fdmExtruder11
    // 
    this.fdmExtruder11.ADDRESS = new decimal(new int[] {
                                                 16,
                                                 0,
                                                 0,
                                                 0});
    this.fdmExtruder11.AutoSizeMode =
        System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.fdmExtruder11.BackColor = System.Drawing.Color.Black;
    this.fdmExtruder11.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Stretch;
    this.fdmExtruder11.BorderStyle =
        System.Windows.Forms.BorderStyle.Fixed3D;
    this.fdmExtruder11.Enabled = false;
    this.fdmExtruder11.ForeColor = System.Drawing.Color.Aqua;
    this.fdmExtruder11.HEADTYPE = Repetrel.HeadType.QUATTRO;
    this.fdmExtruder11.HeaterEnabled = false;
    this.fdmExtruder11.INSTALLED = false;
    this.fdmExtruder11.IS_A_LASER = false;
    this.fdmExtruder11.LASER_POWER_MULTIPLIER = 0.013F;
    this.fdmExtruder11.Location = new System.Drawing.Point(142, 1);
    this.fdmExtruder11.MaximumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder11.MinimumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder11.Name = "fdmExtruder11";
    this.fdmExtruder11.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder11.TabIndex = 125;
    //
    // TBVacuumExhaust
    //
    this.TBVacuumExhaust.BackColor = System.Drawing.Color.Lime;
    this.TBVacuumExhaust.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.TBVacuumExhaust.CheckedColor = System.Drawing.Color.Yellow;
    this.TBVacuumExhaust.CheckedText = "Exhaust ON";
    this.TBVacuumExhaust.CheckedTextColor = System.Drawing.Color.Black;
    this.TBVacuumExhaust.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBVacuumExhaust.ForeColor = System.Drawing.Color.Black;
    this.TBVacuumExhaust.Image =
        global::Repetrel.Properties.Resources.FAN2_48X481;
    this.TBVacuumExhaust.ImageAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.TBVacuumExhaust.Location = new System.Drawing.Point(393, 231);
    this.TBVacuumExhaust.Name = "TBVacuumExhaust";
    this.TBVacuumExhaust.OFFIMAGE =
        global::Repetrel.Properties.Resources.FAN2_48X481;
    this.TBVacuumExhaust.ONIMAGE =
        global::Repetrel.Properties.Resources.FAN_RUNNING_48X48;
    this.TBVacuumExhaust.Size = new System.Drawing.Size(130, 110);
    this.TBVacuumExhaust.STATE = false;
    this.TBVacuumExhaust.TabIndex = 432;
    this.TBVacuumExhaust.Text = "Exhaust OFF";
    this.TBVacuumExhaust.TextAlign =
        System.Drawing.ContentAlignment.TopCenter;
    this.TBVacuumExhaust.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.toolTip1.SetToolTip(this.TBVacuumExhaust,
                "Turns on Vacuum or Exhaust, VERY IMPORTANT when cutting To remove the smoke and toxic fumes\r\nCan be actuated from GCode by \r\nM605 S100 ; turn on \r\nor\r\nM605 S0   ; Turn OFF");
    this.TBVacuumExhaust.UncheckedColor = System.Drawing.Color.Lime;
    this.TBVacuumExhaust.UncheckedText = "Exhaust OFF";
    this.TBVacuumExhaust.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBVacuumExhaust.UseCompatibleTextRendering = true;
    this.TBVacuumExhaust.UseVisualStyleBackColor = false;
    this.TBVacuumExhaust.Click += new System.EventHandler(this.TBVacuumExhaust_Click);
    //
    // TB_CuttingAir
    //
    this.TB_CuttingAir.BackColor = System.Drawing.Color.Lime;
    this.TB_CuttingAir.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.TB_CuttingAir.CheckedColor = System.Drawing.Color.Yellow;
    this.TB_CuttingAir.CheckedText = "Cut Assist Air ON";
    this.TB_CuttingAir.CheckedTextColor = System.Drawing.Color.Black;
    this.TB_CuttingAir.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TB_CuttingAir.ForeColor = System.Drawing.Color.Black;
    this.TB_CuttingAir.Image = global::Repetrel.Properties.Resources.Airbrush;
    this.TB_CuttingAir.ImageAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.TB_CuttingAir.Location = new System.Drawing.Point(393, 118);
    this.TB_CuttingAir.Name = "TB_CuttingAir";
    this.TB_CuttingAir.OFFIMAGE =
        global::Repetrel.Properties.Resources.Airbrush;
    this.TB_CuttingAir.ONIMAGE =
        global::Repetrel.Properties.Resources.EndMill_36x36;
    this.TB_CuttingAir.Size = new System.Drawing.Size(130, 110);
    this.TB_CuttingAir.STATE = false;
    this.TB_CuttingAir.TabIndex = 431;
    this.TB_CuttingAir.Text = "Cut Assist Air\r\n       Off";
    this.TB_CuttingAir.TextAlign =
        System.Drawing.ContentAlignment.TopCenter;
    this.TB_CuttingAir.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.toolTip1.SetToolTip(this.TB_CuttingAir,
                "Turns on Nozzle air, helps when cutting and keep the smoke away from the Lens\r\nCan be actuated from GCode by \r\nM610 S100 ; turn on \r\nor\r\nM610 S0   ; Turn OFF");
    this.TB_CuttingAir.UncheckedColor = System.Drawing.Color.Lime;
    this.TB_CuttingAir.UncheckedText = "Cut Assist Air OFF";
    this.TB_CuttingAir.UncheckedTextColor = System.Drawing.Color.Black;
    this.TB_CuttingAir.UseCompatibleTextRendering = true;
    this.TB_CuttingAir.UseVisualStyleBackColor = false;
    this.TB_CuttingAir.Click += new System.EventHandler(this.TB_CuttingAir_Click);
    //
    // TB_XHairs
    //
    this.TB_XHairs.BackColor = System.Drawing.Color.Lime;
    this.TB_XHairs.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.TB_XHairs.CheckedColor = System.Drawing.Color.Yellow;
    this.TB_XHairs.CheckedText = "X-Hair ON";
    this.TB_XHairs.CheckedTextColor = System.Drawing.Color.Black;
    this.TB_XHairs.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TB_XHairs.ForeColor = System.Drawing.Color.Black;
    this.TB_XHairs.Image =
        global::Repetrel.Properties.Resources.unComment48x481;
    this.TB_XHairs.Location = new System.Drawing.Point(393, 5);
    this.TB_XHairs.Name = "TB_XHairs";
    this.TB_XHairs.OFFIMAGE =
        global::Repetrel.Properties.Resources.unComment48x481;
    this.TB_XHairs.ONIMAGE =
        global::Repetrel.Properties.Resources.FindXYCenter48x48;
    this.TB_XHairs.Size = new System.Drawing.Size(130, 110);
    this.TB_XHairs.STATE = false;
    this.TB_XHairs.TabIndex = 430;
    this.TB_XHairs.Text = "X-Hair";
    this.TB_XHairs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.TB_XHairs.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.toolTip1.SetToolTip(this.TB_XHairs,
                "Turns ON Targeting Laser\r\nM608 S100 ; turn on \r\nor\r\nM608 S0   ; Turn OFF");
    this.TB_XHairs.UncheckedColor = System.Drawing.Color.Lime;
    this.TB_XHairs.UncheckedText = "X-Hair OFF";
    this.TB_XHairs.UncheckedTextColor = System.Drawing.Color.Black;
    this.TB_XHairs.UseCompatibleTextRendering = true;
    this.TB_XHairs.UseVisualStyleBackColor = false;
    this.TB_XHairs.Click += new System.EventHandler(this.TB_XHairs_Click);
    //
    // TB_ChamberFan
    //
    this.TB_ChamberFan.BackColor = System.Drawing.Color.Lime;
    this.TB_ChamberFan.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.TB_ChamberFan.CheckedColor = System.Drawing.Color.Yellow;
    this.TB_ChamberFan.CheckedText = "AIR RECIRC ON";
    this.TB_ChamberFan.CheckedTextColor = System.Drawing.Color.Black;
    this.TB_ChamberFan.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TB_ChamberFan.ForeColor = System.Drawing.Color.Black;
    this.TB_ChamberFan.Image = global::Repetrel.Properties.Resources.FAN2_48X48;
    this.TB_ChamberFan.ImageAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.TB_ChamberFan.Location = new System.Drawing.Point(529, 5);
    this.TB_ChamberFan.Name = "TB_ChamberFan";
    this.TB_ChamberFan.OFFIMAGE =
        global::Repetrel.Properties.Resources.FAN2_48X48;
    this.TB_ChamberFan.ONIMAGE =
        global::Repetrel.Properties.Resources.FAN_RUNNING_48X48;
    this.TB_ChamberFan.Size = new System.Drawing.Size(130, 110);
    this.TB_ChamberFan.STATE = false;
    this.TB_ChamberFan.TabIndex = 429;
    this.TB_ChamberFan.Text = "Chamber Recirculation";
    this.TB_ChamberFan.TextAlign =
        System.Drawing.ContentAlignment.TopCenter;
    this.TB_ChamberFan.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.toolTip1.SetToolTip(this.TB_ChamberFan,
                "Turns On Chamber Recirculatio Fan\r\nM606 S100 ; turn on \r\nor\r\nM606 S0   ; Turn OFF");
    this.TB_ChamberFan.UncheckedColor = System.Drawing.Color.Lime;
    this.TB_ChamberFan.UncheckedText = "AIR RECIRC OFF";
    this.TB_ChamberFan.UncheckedTextColor = System.Drawing.Color.Black;
    this.TB_ChamberFan.UseCompatibleTextRendering = true;
    this.TB_ChamberFan.UseVisualStyleBackColor = false;
    this.TB_ChamberFan.Click += new System.EventHandler(this.TB_ChamberFan_Click);
    //
    // TabPageTempPlots
    //
    this.TabPageTempPlots.BackColor = System.Drawing.Color.Black;
    this.TabPageTempPlots.ForeColor = System.Drawing.Color.Aqua;
    this.TabPageTempPlots.Location = new System.Drawing.Point(104, 4);
    this.TabPageTempPlots.Name = "TabPageTempPlots";
    this.TabPageTempPlots.Padding = new System.Windows.Forms.Padding(3);
    this.TabPageTempPlots.Size = new System.Drawing.Size(1818, 344);
    this.TabPageTempPlots.TabIndex = 2;
    this.TabPageTempPlots.Text = "Temp Plot";
    //
    // tabPage1
    //
    this.tabPage1.Controls.Add(this.btn_ok);
    this.tabPage1.Controls.Add(this.tb_send);
    this.tabPage1.Controls.Add(this.lb_message);
    this.tabPage1.Controls.Add(this.lb_read);
    this.tabPage1.Location = new System.Drawing.Point(104, 4);
    this.tabPage1.Name = "tabPage1";
    this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage1.Size = new System.Drawing.Size(1818, 344);
    this.tabPage1.TabIndex = 4;
    this.tabPage1.Text = "Remote";
    this.tabPage1.UseVisualStyleBackColor = true;
    //
    // btn_ok
    //
    this.btn_ok.Location = new System.Drawing.Point(6, 6);
    this.btn_ok.Name = "btn_ok";
    this.btn_ok.Size = new System.Drawing.Size(235, 65);
    this.btn_ok.TabIndex = 117;
    this.btn_ok.Text = "Connect";
    this.btn_ok.UseVisualStyleBackColor = true;
    this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
    //
    // tb_send
    //
    this.tb_send.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 12F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.tb_send.Location = new System.Drawing.Point(6, 304);
    this.tb_send.Name = "tb_send";
    this.tb_send.Size = new System.Drawing.Size(235, 26);
    this.tb_send.TabIndex = 118;
    //
    // lb_message
    //
    this.lb_message.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 12F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.lb_message.FormattingEnabled = true;
    this.lb_message.ItemHeight = 20;
    this.lb_message.Location = new System.Drawing.Point(6, 74);
    this.lb_message.Name = "lb_message";
    this.lb_message.Size = new System.Drawing.Size(235, 224);
    this.lb_message.TabIndex = 116;
    //
    // lb_read
    //
    this.lb_read.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 12F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.lb_read.FormattingEnabled = true;
    this.lb_read.ItemHeight = 20;
    this.lb_read.Location = new System.Drawing.Point(256, 6);
    this.lb_read.Name = "lb_read";
    this.lb_read.Size = new System.Drawing.Size(1021, 324);
    this.lb_read.TabIndex = 115;
    this.lb_read.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_read_MouseDoubleClick);
    //
    // tabPage4
    //
    this.tabPage4.BackColor = System.Drawing.Color.Black;
    this.tabPage4.Controls.Add(this.labelOverRidesEnabled);
    this.tabPage4.Controls.Add(this.YAxisOverRideArrowButton);
    this.tabPage4.Controls.Add(this.XAxisOverRideArrowButton);
    this.tabPage4.Controls.Add(this.button3);
    this.tabPage4.Controls.Add(this.TBM8);
    this.tabPage4.Controls.Add(this.TBM44_45);
    this.tabPage4.Controls.Add(this.TBM7);
    this.tabPage4.Controls.Add(this.TBM41_42);
    this.tabPage4.Controls.Add(this.buttonHomeX);
    this.tabPage4.Controls.Add(this.TBMMInch);
    this.tabPage4.Controls.Add(this.fdmExtruder12);
    this.tabPage4.Controls.Add(this.buttonHomeY);
    this.tabPage4.Controls.Add(this.button11);
    this.tabPage4.Controls.Add(this.button9);
    this.tabPage4.Controls.Add(this.buttonSET_Z_Zero);
    this.tabPage4.Controls.Add(this.SendM9);
    this.tabPage4.Controls.Add(this.buttonHomeZ);
    this.tabPage4.Controls.Add(this.button10);
    this.tabPage4.ForeColor = System.Drawing.Color.Lime;
    this.tabPage4.Location = new System.Drawing.Point(104, 4);
    this.tabPage4.Name = "tabPage4";
    this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage4.Size = new System.Drawing.Size(1818, 344);
    this.tabPage4.TabIndex = 5;
    this.tabPage4.Text = "CNC M7-M8 ";
    this.toolTip1.SetToolTip(this.tabPage4, "M41/M42 High / Low range for the spindle speed");
    //
    // labelOverRidesEnabled
    //
    this.labelOverRidesEnabled.Anchor =
        ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                           System.Windows.Forms.AnchorStyles.Left)));
    this.labelOverRidesEnabled.AutoSize = true;
    this.labelOverRidesEnabled.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 15.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.labelOverRidesEnabled.ForeColor = System.Drawing.Color.Red;
    this.labelOverRidesEnabled.Location = new System.Drawing.Point(666, 105);
    this.labelOverRidesEnabled.Name = "labelOverRidesEnabled";
    this.labelOverRidesEnabled.Size = new System.Drawing.Size(135, 75);
    this.labelOverRidesEnabled.TabIndex = 437;
    this.labelOverRidesEnabled.Text = "X Axis\r\nOVER RIDE\r\nY Axis";
    this.labelOverRidesEnabled.TextAlign =
        System.Drawing.ContentAlignment.MiddleCenter;
    //
    // button3
    //
    this.button3.BackColor = System.Drawing.Color.White;
    this.button3.FlatAppearance.BorderColor =
        System.Drawing.SystemColors.ButtonShadow;
    this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button3.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.button3.ForeColor = System.Drawing.Color.Black;
    this.button3.Image = ((System.Drawing.Image)
                (resources.GetObject("button3.Image")));
    this.button3.Location = new System.Drawing.Point(345, 119);
    this.button3.MaximumSize = new System.Drawing.Size(100, 105);
    this.button3.MinimumSize = new System.Drawing.Size(100, 105);
    this.button3.Name = "button3";
    this.button3.Size = new System.Drawing.Size(100, 105);
    this.button3.TabIndex = 434;
    this.button3.Text = "PARK";
    this.button3.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.button3.UseVisualStyleBackColor = false;
    this.button3.Click += new System.EventHandler(this.button3_Click);
    //
    // TBM8
    //
    this.TBM8.BackColor = System.Drawing.Color.LightGray;
    this.TBM8.CheckedColor = System.Drawing.Color.Lime;
    this.TBM8.CheckedText = "M8 Mist";
    this.TBM8.CheckedTextColor = System.Drawing.Color.Black;
    this.TBM8.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBM8.ForeColor = System.Drawing.Color.Black;
    this.TBM8.Image = global::Repetrel.Properties.Resources.Airbrush;
    this.TBM8.Location = new System.Drawing.Point(138, 117);
    this.TBM8.MaximumSize = new System.Drawing.Size(100, 105);
    this.TBM8.MinimumSize = new System.Drawing.Size(100, 105);
    this.TBM8.Name = "TBM8";
    this.TBM8.OFFIMAGE = global::Repetrel.Properties.Resources.Airbrush;
    this.TBM8.ONIMAGE = global::Repetrel.Properties.Resources.Airbrush1;
    this.TBM8.Size = new System.Drawing.Size(100, 105);
    this.TBM8.STATE = false;
    this.TBM8.TabIndex = 433;
    this.TBM8.Text = "M8 Mist";
    this.TBM8.TextImageRelation =
        System.Windows.Forms.TextImageRelation.ImageAboveText;
    this.toolTip1.SetToolTip(this.TBM8, "Mist Coolant control");
    this.TBM8.UncheckedColor = System.Drawing.Color.LightGray;
    this.TBM8.UncheckedText = "M8 Mist";
    this.TBM8.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBM8.UseVisualStyleBackColor = false;
    this.TBM8.Click += new System.EventHandler(this.TBM8_Click);
    //
    // TBM44_45
    //
    this.TBM44_45.BackColor = System.Drawing.Color.Lime;
    this.TBM44_45.CheckedColor = System.Drawing.Color.Lime;
    this.TBM44_45.CheckedText = "M44_45 Motor Coolant";
    this.TBM44_45.CheckedTextColor = System.Drawing.Color.Black;
    this.TBM44_45.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBM44_45.ForeColor = System.Drawing.Color.Black;
    this.TBM44_45.Image = global::Repetrel.Properties.Resources.Crap;
    this.TBM44_45.ImageAlign =
        System.Drawing.ContentAlignment.TopCenter;
    this.TBM44_45.Location = new System.Drawing.Point(241, 118);
    this.TBM44_45.MaximumSize = new System.Drawing.Size(100, 105);
    this.TBM44_45.MinimumSize = new System.Drawing.Size(100, 105);
    this.TBM44_45.Name = "TBM44_45";
    this.TBM44_45.OFFIMAGE = global::Repetrel.Properties.Resources.Crap;
    this.TBM44_45.ONIMAGE = global::Repetrel.Properties.Resources.Crap;
    this.TBM44_45.Size = new System.Drawing.Size(100, 105);
    this.TBM44_45.STATE = true;
    this.TBM44_45.TabIndex = 432;
    this.TBM44_45.Text = "M44_45 Motor Coolant";
    this.TBM44_45.TextAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.TBM44_45.TextImageRelation =
        System.Windows.Forms.TextImageRelation.ImageAboveText;
    this.toolTip1.SetToolTip(this.TBM44_45, "Motor Coolant Pump Control\r\nNormally on while running.");
    this.TBM44_45.UncheckedColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (224)))),
                               ((int) (((byte)
                                     (224)))),
                               ((int) (((byte) (224)))));
    this.TBM44_45.UncheckedText = "M44_45 Motor Coolant";
    this.TBM44_45.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBM44_45.UseVisualStyleBackColor = false;
    this.TBM44_45.Click += new System.EventHandler(this.TBM44_45_Click);
    //
    // TBM7
    //
    this.TBM7.BackColor = System.Drawing.Color.LightGray;
    this.TBM7.CheckedColor = System.Drawing.Color.Lime;
    this.TBM7.CheckedText = "M7 Coolant";
    this.TBM7.CheckedTextColor = System.Drawing.Color.Black;
    this.TBM7.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBM7.ForeColor = System.Drawing.Color.Black;
    this.TBM7.Image = global::Repetrel.Properties.Resources.Eyedropper1;
    this.TBM7.Location = new System.Drawing.Point(138, 6);
    this.TBM7.MaximumSize = new System.Drawing.Size(100, 105);
    this.TBM7.MinimumSize = new System.Drawing.Size(100, 105);
    this.TBM7.Name = "TBM7";
    this.TBM7.OFFIMAGE = global::Repetrel.Properties.Resources.Eyedropper1;
    this.TBM7.ONIMAGE = global::Repetrel.Properties.Resources.Eyedropper;
    this.TBM7.Size = new System.Drawing.Size(100, 105);
    this.TBM7.STATE = false;
    this.TBM7.TabIndex = 431;
    this.TBM7.Text = "M7 Coolant";
    this.TBM7.TextImageRelation =
        System.Windows.Forms.TextImageRelation.ImageAboveText;
    this.toolTip1.SetToolTip(this.TBM7, "Coolant Flood control");
    this.TBM7.UncheckedColor = System.Drawing.Color.LightGray;
    this.TBM7.UncheckedText = "M7 Coolant";
    this.TBM7.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBM7.UseVisualStyleBackColor = false;
    this.TBM7.Click += new System.EventHandler(this.TBM7_Click);
    //
    // TBM41_42
    //
    this.TBM41_42.BackColor = System.Drawing.Color.Aqua;
    this.TBM41_42.CheckedColor = System.Drawing.Color.Aqua;
    this.TBM41_42.CheckedText = "M41 FAST";
    this.TBM41_42.CheckedTextColor = System.Drawing.Color.Black;
    this.TBM41_42.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 12F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBM41_42.ForeColor = System.Drawing.Color.Black;
    this.TBM41_42.Image = global::Repetrel.Properties.Resources.Motor_running48x48;
    this.TBM41_42.ImageAlign =
        System.Drawing.ContentAlignment.TopCenter;
    this.TBM41_42.Location = new System.Drawing.Point(241, 5);
    this.TBM41_42.MaximumSize = new System.Drawing.Size(100, 105);
    this.TBM41_42.MinimumSize = new System.Drawing.Size(100, 105);
    this.TBM41_42.Name = "TBM41_42";
    this.TBM41_42.OFFIMAGE =
        global::Repetrel.Properties.Resources.Motor_Stopped48x48;
    this.TBM41_42.ONIMAGE =
        global::Repetrel.Properties.Resources.Motor_running48x48;
    this.TBM41_42.Size = new System.Drawing.Size(100, 105);
    this.TBM41_42.STATE = true;
    this.TBM41_42.TabIndex = 430;
    this.TBM41_42.Text = "M41\r\nFAST";
    this.TBM41_42.TextAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.TBM41_42.TextImageRelation =
        System.Windows.Forms.TextImageRelation.ImageAboveText;
    this.toolTip1.SetToolTip(this.TBM41_42, "Spindle High / Low Range");
    this.TBM41_42.UncheckedColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                    (128)))),
                              ((int) (((byte)
                                    (255)))),
                              ((int) (((byte)
                                    (128)))));
    this.TBM41_42.UncheckedText = "M42   SLOW";
    this.TBM41_42.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBM41_42.UseVisualStyleBackColor = false;
    this.TBM41_42.Click += new System.EventHandler(this.TBM41_42_Click);
    //
    // buttonHomeX
    //
    this.buttonHomeX.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (255)))),
                               ((int) (((byte)
                                     (255)))),
                               ((int) (((byte) (128)))));
    this.buttonHomeX.FlatAppearance.BorderColor =
        System.Drawing.Color.LightGray;
    this.buttonHomeX.FlatAppearance.BorderSize = 5;
    this.buttonHomeX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.buttonHomeX.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 27.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.buttonHomeX.ForeColor = System.Drawing.Color.Black;
    this.errorProvider.SetIconAlignment(this.buttonHomeX,
                      System.Windows.Forms.ErrorIconAlignment.TopRight);
    this.buttonHomeX.Image = ((System.Drawing.Image)
                (resources.GetObject("buttonHomeX.Image")));
    this.buttonHomeX.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.buttonHomeX.Location = new System.Drawing.Point(556, 4);
    this.buttonHomeX.MaximumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeX.MinimumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeX.Name = "buttonHomeX";
    this.buttonHomeX.Size = new System.Drawing.Size(100, 105);
    this.buttonHomeX.TabIndex = 2;
    this.buttonHomeX.Text = "X";
    this.buttonHomeX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.buttonHomeX.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.buttonHomeX.UseVisualStyleBackColor = false;
    this.buttonHomeX.Click += new System.EventHandler(this.buttonHomeX_Click);
    //
    // TBMMInch
    //
    this.TBMMInch.BackColor = System.Drawing.Color.Lime;
    this.TBMMInch.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Center;
    this.TBMMInch.CheckedColor = System.Drawing.Color.Yellow;
    this.TBMMInch.CheckedText = "Inch";
    this.TBMMInch.CheckedTextColor = System.Drawing.Color.Black;
    this.TBMMInch.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 24F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.TBMMInch.ForeColor = System.Drawing.Color.Black;
    this.TBMMInch.ImageAlign =
        System.Drawing.ContentAlignment.MiddleRight;
    this.TBMMInch.Location = new System.Drawing.Point(241, 232);
    this.TBMMInch.MaximumSize = new System.Drawing.Size(100, 105);
    this.TBMMInch.MinimumSize = new System.Drawing.Size(100, 105);
    this.TBMMInch.Name = "TBMMInch";
    this.TBMMInch.OFFIMAGE = null;
    this.TBMMInch.ONIMAGE = null;
    this.TBMMInch.Size = new System.Drawing.Size(100, 105);
    this.TBMMInch.STATE = false;
    this.TBMMInch.TabIndex = 413;
    this.TBMMInch.Text = "MM";
    this.toolTip1.SetToolTip(this.TBMMInch,
                "Sends M103 E0 TXX, or M101 Txx E5000 to start motor runing.");
    this.TBMMInch.UncheckedColor = System.Drawing.Color.Lime;
    this.TBMMInch.UncheckedText = "MM";
    this.TBMMInch.UncheckedTextColor = System.Drawing.Color.Black;
    this.TBMMInch.UseCompatibleTextRendering = true;
    this.TBMMInch.UseVisualStyleBackColor = false;
    this.TBMMInch.Click += new System.EventHandler(this.TBMMInch_Click);
    //
    // fdmExtruder12
    //
    this.fdmExtruder12.ADDRESS = new decimal(new int[] {26, 0, 0, 0});
    this.fdmExtruder12.AutoSizeMode =
        System.Windows.Forms.AutoSizeMode.GrowAndShrink;
    this.fdmExtruder12.BackColor = System.Drawing.Color.Black;
    this.fdmExtruder12.BackgroundImageLayout =
        System.Windows.Forms.ImageLayout.Stretch;
    this.fdmExtruder12.BorderStyle =
        System.Windows.Forms.BorderStyle.Fixed3D;
    this.fdmExtruder12.Enabled = false;
    this.fdmExtruder12.ForeColor = System.Drawing.Color.Aqua;
    this.fdmExtruder12.HEADTYPE = Repetrel.HeadType.SPINDLE;
    this.fdmExtruder12.HeaterEnabled = false;
    this.fdmExtruder12.INSTALLED = false;
    this.fdmExtruder12.IS_A_LASER = false;
    this.fdmExtruder12.LASER_POWER_MULTIPLIER = 0.013F;
    this.fdmExtruder12.Location = new System.Drawing.Point(1, 0);
    this.fdmExtruder12.MaximumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder12.MinimumSize = new System.Drawing.Size(131, 342);
    this.fdmExtruder12.Name = "fdmExtruder12";
    this.fdmExtruder12.Size = new System.Drawing.Size(131, 342);
    this.fdmExtruder12.TabIndex = 407;
    //
    // buttonHomeY
    //
    this.buttonHomeY.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (255)))),
                               ((int) (((byte)
                                     (255)))),
                               ((int) (((byte) (128)))));
    this.buttonHomeY.FlatAppearance.BorderColor =
        System.Drawing.Color.LightGray;
    this.buttonHomeY.FlatAppearance.BorderSize = 5;
    this.buttonHomeY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.buttonHomeY.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 27.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.buttonHomeY.ForeColor = System.Drawing.Color.Black;
    this.buttonHomeY.Image = ((System.Drawing.Image)
                (resources.GetObject("buttonHomeY.Image")));
    this.buttonHomeY.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.buttonHomeY.Location = new System.Drawing.Point(556, 118);
    this.buttonHomeY.MaximumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeY.MinimumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeY.Name = "buttonHomeY";
    this.buttonHomeY.Size = new System.Drawing.Size(100, 105);
    this.buttonHomeY.TabIndex = 3;
    this.buttonHomeY.Text = "Y";
    this.buttonHomeY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.buttonHomeY.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.buttonHomeY.UseVisualStyleBackColor = false;
    this.buttonHomeY.Click += new System.EventHandler(this.buttonHomeY_Click);
    //
    // button11
    //
    this.button11.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (255)))),
                               ((int) (((byte)
                                     (255)))),
                               ((int) (((byte) (128)))));
    this.button11.FlatAppearance.BorderColor =
        System.Drawing.Color.LightGray;
    this.button11.FlatAppearance.BorderSize = 5;
    this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button11.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 15.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.button11.ForeColor = System.Drawing.Color.Black;
    this.button11.Image = global::Repetrel.Properties.Resources.Replace_and_Find_Next_24x24;
    this.button11.Location = new System.Drawing.Point(345, 4);
    this.button11.MaximumSize = new System.Drawing.Size(100, 105);
    this.button11.MinimumSize = new System.Drawing.Size(100, 105);
    this.button11.Name = "button11";
    this.button11.Size = new System.Drawing.Size(100, 105);
    this.button11.TabIndex = 410;
    this.button11.Text = "X&Y>>0";
    this.button11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.button11.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.button11.UseVisualStyleBackColor = false;
    this.button11.Click += new System.EventHandler(this.button11_Click);
    //
    // button9
    //
    this.button9.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                    (255)))),
                              ((int) (((byte)
                                    (255)))),
                              ((int) (((byte) (128)))));
    this.button9.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
    this.button9.FlatAppearance.BorderSize = 5;
    this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button9.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 18F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.button9.ForeColor = System.Drawing.Color.Black;
    this.button9.Image = ((System.Drawing.Image)
                (resources.GetObject("button9.Image")));
    this.button9.Location = new System.Drawing.Point(450, 118);
    this.button9.MaximumSize = new System.Drawing.Size(100, 105);
    this.button9.MinimumSize = new System.Drawing.Size(100, 105);
    this.button9.Name = "button9";
    this.button9.Size = new System.Drawing.Size(100, 105);
    this.button9.TabIndex = 407;
    this.button9.Text = "Y>>0";
    this.button9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.button9.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.button9.UseVisualStyleBackColor = false;
    this.button9.Click += new System.EventHandler(this.button9_Click);
    //
    // buttonSET_Z_Zero
    //
    this.buttonSET_Z_Zero.BackColor =
        System.Drawing.Color.FromArgb(((int) (((byte) (255)))),
                                ((int) (((byte) (255)))),
                                ((int) (((byte) (128)))));
    this.buttonSET_Z_Zero.FlatAppearance.BorderColor =
        System.Drawing.Color.Black;
    this.buttonSET_Z_Zero.FlatAppearance.BorderSize = 3;
    this.buttonSET_Z_Zero.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 20.25F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.errorProvider.SetIconAlignment(this.buttonSET_Z_Zero,
                      System.Windows.Forms.ErrorIconAlignment.TopLeft);
    this.buttonSET_Z_Zero.Image = ((System.Drawing.Image)
                 (resources.GetObject("buttonSET_Z_Zero.Image")));
    this.buttonSET_Z_Zero.Location = new System.Drawing.Point(450, 232);
    this.buttonSET_Z_Zero.MaximumSize = new System.Drawing.Size(100, 105);
    this.buttonSET_Z_Zero.MinimumSize = new System.Drawing.Size(100, 105);
    this.buttonSET_Z_Zero.Name = "buttonSET_Z_Zero";
    this.buttonSET_Z_Zero.Size = new System.Drawing.Size(100, 105);
    this.buttonSET_Z_Zero.TabIndex = 108;
    this.buttonSET_Z_Zero.TextAlign =
        System.Drawing.ContentAlignment.BottomCenter;
    this.toolTip1.SetToolTip(this.buttonSET_Z_Zero, "Home Z Axis");
    this.buttonSET_Z_Zero.UseCompatibleTextRendering = true;
    this.buttonSET_Z_Zero.UseVisualStyleBackColor = false;
    this.buttonSET_Z_Zero.Click += new System.EventHandler(this.buttonSET_Z_Zero_Click);
    //
    // SendM9
    //
    this.SendM9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
    this.SendM9.FlatAppearance.BorderSize = 3;
    this.SendM9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.SendM9.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.SendM9.ForeColor = System.Drawing.Color.Yellow;
    this.SendM9.Location = new System.Drawing.Point(138, 232);
    this.SendM9.MaximumSize = new System.Drawing.Size(100, 105);
    this.SendM9.MinimumSize = new System.Drawing.Size(100, 105);
    this.SendM9.Name = "SendM9";
    this.SendM9.Size = new System.Drawing.Size(100, 105);
    this.SendM9.TabIndex = 401;
    this.SendM9.Text = "M9 Coolant OFF";
    this.toolTip1.SetToolTip(this.SendM9,
                "Turns off BOTH Coolant Flood and Mist");
    this.SendM9.UseVisualStyleBackColor = true;
    this.SendM9.Click += new System.EventHandler(this.SendM9_Click);
    //
    // buttonHomeZ
    //
    this.buttonHomeZ.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (255)))),
                               ((int) (((byte)
                                     (255)))),
                               ((int) (((byte) (128)))));
    this.buttonHomeZ.FlatAppearance.BorderColor =
        System.Drawing.Color.LightGray;
    this.buttonHomeZ.FlatAppearance.BorderSize = 5;
    this.buttonHomeZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.buttonHomeZ.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 27.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.buttonHomeZ.ForeColor = System.Drawing.Color.Black;
    this.buttonHomeZ.Image = ((System.Drawing.Image)
                (resources.GetObject("buttonHomeZ.Image")));
    this.buttonHomeZ.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.buttonHomeZ.Location = new System.Drawing.Point(556, 232);
    this.buttonHomeZ.MaximumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeZ.MinimumSize = new System.Drawing.Size(100, 105);
    this.buttonHomeZ.Name = "buttonHomeZ";
    this.buttonHomeZ.Size = new System.Drawing.Size(100, 105);
    this.buttonHomeZ.TabIndex = 5;
    this.buttonHomeZ.Text = "Z";
    this.buttonHomeZ.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.buttonHomeZ.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.buttonHomeZ.UseVisualStyleBackColor = false;
    this.buttonHomeZ.Click += new System.EventHandler(this.buttonHomeZ_Click);
    //
    // button10
    //
    this.button10.BackColor = System.Drawing.Color.FromArgb(((int) (((byte)
                                     (255)))),
                               ((int) (((byte)
                                     (255)))),
                               ((int) (((byte) (128)))));
    this.button10.FlatAppearance.BorderColor =
        System.Drawing.Color.LightGray;
    this.button10.FlatAppearance.BorderSize = 5;
    this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button10.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 18F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.button10.ForeColor = System.Drawing.Color.Black;
    this.button10.Image = ((System.Drawing.Image)
               (resources.GetObject("button10.Image")));
    this.button10.Location = new System.Drawing.Point(450, 4);
    this.button10.MaximumSize = new System.Drawing.Size(100, 105);
    this.button10.MinimumSize = new System.Drawing.Size(100, 105);
    this.button10.Name = "button10";
    this.button10.Size = new System.Drawing.Size(100, 105);
    this.button10.TabIndex = 408;
    this.button10.Text = "X>>0";
    this.button10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    this.button10.TextImageRelation =
        System.Windows.Forms.TextImageRelation.TextAboveImage;
    this.button10.UseVisualStyleBackColor = false;
    this.button10.Click += new System.EventHandler(this.button10_Click);
    //
    // TPPick_Place
    //
    this.TPPick_Place.Controls.Add(this.GeTabControlPickandPlace);
    this.TPPick_Place.Controls.Add(this.panel2);
    this.TPPick_Place.Location = new System.Drawing.Point(104, 4);
    this.TPPick_Place.Name = "TPPick_Place";
    this.TPPick_Place.Padding = new System.Windows.Forms.Padding(3);
    this.TPPick_Place.Size = new System.Drawing.Size(1818, 344);
    this.TPPick_Place.TabIndex = 6;
    this.TPPick_Place.Text = "Pick_Place";
    this.TPPick_Place.UseVisualStyleBackColor = true;
    //
    // GeTabControlPickandPlace
    //
    this.GeTabControlPickandPlace.Alignment =
        System.Windows.Forms.TabAlignment.Left;
    this.GeTabControlPickandPlace.Controls.Add(this.TPPCBPickPlaceData);
    this.GeTabControlPickandPlace.Controls.Add(this.TPFeederDGV);
    this.GeTabControlPickandPlace.Controls.Add(this.TPDrillDGV);
    this.GeTabControlPickandPlace.Controls.Add(this.TP_PnP_Offsets);
    this.GeTabControlPickandPlace.Controls.Add(this.tabPage6);
    this.GeTabControlPickandPlace.Dock = System.Windows.Forms.DockStyle.Fill;
    this.GeTabControlPickandPlace.DrawMode =
        System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
    this.GeTabControlPickandPlace.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.GeTabControlPickandPlace.FontVertical = false;
    this.GeTabControlPickandPlace.ItemSize = new System.Drawing.Size(30, 100);
    this.GeTabControlPickandPlace.Location = new System.Drawing.Point(3, 3);
    this.GeTabControlPickandPlace.Multiline = true;
    this.GeTabControlPickandPlace.Name = "GeTabControlPickandPlace";
    this.GeTabControlPickandPlace.SELECTEDBorderColor =
        System.Drawing.Color.Cyan;
    this.GeTabControlPickandPlace.SELECTEDBorderWidth = 3;
    this.GeTabControlPickandPlace.SELECTEDFont =
        new System.Drawing.Font("Tahoma", 14F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Pixel);
    this.GeTabControlPickandPlace.SelectedIndex = 0;
    this.GeTabControlPickandPlace.SELECTEDTabColor = System.Drawing.Color.Black;
    this.GeTabControlPickandPlace.SELECTEDTextColor = System.Drawing.Color.Cyan;
    this.GeTabControlPickandPlace.Size = new System.Drawing.Size(1682, 338);
    this.GeTabControlPickandPlace.SizeMode =
        System.Windows.Forms.TabSizeMode.Fixed;
    this.GeTabControlPickandPlace.TabIndex = 3;
    this.GeTabControlPickandPlace.UnSELECTEDBorderColor =
        System.Drawing.Color.DimGray;
    this.GeTabControlPickandPlace.UnSELECTEDBorderWidth = 3;
    this.GeTabControlPickandPlace.UnSELECTEDFont =
        new System.Drawing.Font("Tahoma", 14F,
                  System.Drawing.FontStyle.Regular,
                  System.Drawing.GraphicsUnit.Pixel);
    this.GeTabControlPickandPlace.UnSELECTEDTabColor =
        System.Drawing.Color.LightGray;
    this.GeTabControlPickandPlace.UnSELECTEDTextColor =
        System.Drawing.Color.Black;
    //
    // TPPCBPickPlaceData
    //
    this.TPPCBPickPlaceData.Controls.Add(this.DGVPickNPlacePCB);
    this.TPPCBPickPlaceData.Location = new System.Drawing.Point(104, 4);
    this.TPPCBPickPlaceData.Name = "TPPCBPickPlaceData";
    this.TPPCBPickPlaceData.Padding = new System.Windows.Forms.Padding(3);
    this.TPPCBPickPlaceData.Size = new System.Drawing.Size(1574, 330);
    this.TPPCBPickPlaceData.TabIndex = 0;
    this.TPPCBPickPlaceData.Text = "PCB";
    this.TPPCBPickPlaceData.UseVisualStyleBackColor = true;
    //
    // DGVPickNPlacePCB
    //
    this.DGVPickNPlacePCB.Anchor =
        ((System.Windows.Forms.AnchorStyles) (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                               | System.Windows.Forms.AnchorStyles.Left)
                              | System.Windows.Forms.AnchorStyles.Right))));
    this.DGVPickNPlacePCB.AutoSizeColumnsMode =
        System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
    this.DGVPickNPlacePCB.ColumnHeadersHeightSizeMode =
        System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.DGVPickNPlacePCB.ContextMenuStrip = this.ContextMenuPick_Place;
    this.DGVPickNPlacePCB.Location = new System.Drawing.Point(3, 3);
    this.DGVPickNPlacePCB.Name = "DGVPickNPlacePCB";
    this.DGVPickNPlacePCB.Size = new System.Drawing.Size(1574, 324);
    this.DGVPickNPlacePCB.TabIndex = 0;
    this.DGVPickNPlacePCB.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPickNPlacePCB_CellClick);
    this.DGVPickNPlacePCB.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVPickNPlacePCB_CellMouseDoubleClick);
    this.DGVPickNPlacePCB.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGVPickNPlacePCB_DataError);
    this.DGVPickNPlacePCB.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVPickNPlacePCB_RowHeaderMouseDoubleClick);
    //
    // ContextMenuPick_Place
    //
    this.ContextMenuPick_Place.Font =
        new System.Drawing.Font("Segoe UI", 15.75F,
                  System.Drawing.FontStyle.Bold,
                  System.Drawing.GraphicsUnit.Point, (Byte) (0));
    this.ContextMenuPick_Place.ImageScalingSize = new System.Drawing.Size(48, 48);
    this.ContextMenuPick_Place.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                             this.saveDataGridViewToFileToolStripMenuItem,
                             this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem,
                             this.TSMICreatePicturesOfPcbComponents,
                             this.TSMICreatePicturesOfFeederComopnents,
                             this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem,
                             this.moveRowDownToolStripMenuItem,
                             this.moveRowUPToolStripMenuItem,
                             this.insertBlankRowToolStripMenuItem,
                             this.pasteRowToolStripMenuItem,
                             this.copyRowToolStripMenuItem,
                             this.deleteRowToolStripMenuItem});
    this.ContextMenuPick_Place.Name = "ContextMenuPick_Place";
    this.ContextMenuPick_Place.Size = new System.Drawing.Size(576, 598);
    //
    // saveDataGridViewToFileToolStripMenuItem
    //
    this.saveDataGridViewToFileToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.Save_48x48;
    this.saveDataGridViewToFileToolStripMenuItem.Name =
        "saveDataGridViewToFileToolStripMenuItem";
    this.saveDataGridViewToFileToolStripMenuItem.Size = new System.Drawing.Size(575,
                                54);
    this.saveDataGridViewToFileToolStripMenuItem.Text =
        "Save DataGridView To file";
    this.saveDataGridViewToFileToolStripMenuItem.Click += new System.EventHandler(this.saveDataGridViewToFileToolStripMenuItem_Click);
    //
    // autoCreatePartFeedLocationRowsInDGVToolStripMenuItem
    //
    this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.CleanStlObjects;
    this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem.Name =
        "autoCreatePartFeedLocationRowsInDGVToolStripMenuItem";
    this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem.Size = new System.Drawing.Size(575,
                                54);
    this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem.Text =
        "Create Part Feed Location rows in New DGV";
    this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem.Click += new System.EventHandler(this.autoCreatePartFeedLocationRowsInDGVToolStripMenuItem_Click);
    //
    // TSMICreatePicturesOfPcbComponents
    //
    this.TSMICreatePicturesOfPcbComponents.Image =
        global::Repetrel.Properties.Resources.Camera_120x70;
    this.TSMICreatePicturesOfPcbComponents.Name =
        "TSMICreatePicturesOfPcbComponents";
    this.TSMICreatePicturesOfPcbComponents.Size = new System.Drawing.Size(575,
                                54);
    this.TSMICreatePicturesOfPcbComponents.Text =
        "Create Pictures of All Pcb Parts";
    this.TSMICreatePicturesOfPcbComponents.Click += new System.EventHandler(this.MakePicturesOfAllPCBParts);
    //
    // TSMICreatePicturesOfFeederComopnents
    //
    this.TSMICreatePicturesOfFeederComopnents.Image =
        global::Repetrel.Properties.Resources.Camera_120x70;
    this.TSMICreatePicturesOfFeederComopnents.Name =
        "TSMICreatePicturesOfFeederComopnents";
    this.TSMICreatePicturesOfFeederComopnents.Size = new System.Drawing.Size(575,
                                54);
    this.TSMICreatePicturesOfFeederComopnents.Text =
        "Create Pictures of All Feeder Parts";
    this.TSMICreatePicturesOfFeederComopnents.Click += new System.EventHandler(this.TSMICreatePicturesOfFeederComopnents_Click);
    //
    // autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem
    //
    this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.Capacitor;
    this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem.Name =
        "autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem";
    this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem.Size = new System.Drawing.Size(575,
                                54);
    this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem.Text =
        "Update Paramaters from Database Part Folders";
    this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem.Click += new System.EventHandler(this.autoUpdateParamatersFromDatabasePartFoldersToolStripMenuItem_Click);
    //
    // moveRowDownToolStripMenuItem
    //
    this.moveRowDownToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.down_64x64;
    this.moveRowDownToolStripMenuItem.Name = "moveRowDownToolStripMenuItem";
    this.moveRowDownToolStripMenuItem.Size = new System.Drawing.Size(575, 54);
    this.moveRowDownToolStripMenuItem.Text = "Move Row Down";
    this.moveRowDownToolStripMenuItem.Click += new System.EventHandler(this.moveRowDownToolStripMenuItem_Click);
    //
    // moveRowUPToolStripMenuItem
    //
    this.moveRowUPToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.UP_64x64;
    this.moveRowUPToolStripMenuItem.Name = "moveRowUPToolStripMenuItem";
    this.moveRowUPToolStripMenuItem.Size = new System.Drawing.Size(575, 54);
    this.moveRowUPToolStripMenuItem.Text = "Move Row UP";
    this.moveRowUPToolStripMenuItem.Click += new System.EventHandler(this.moveRowUPToolStripMenuItem_Click);
    //
    // insertBlankRowToolStripMenuItem
    //
    this.insertBlankRowToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.Search_right;
    this.insertBlankRowToolStripMenuItem.Name = "insertBlankRowToolStripMenuItem";
    this.insertBlankRowToolStripMenuItem.Size = new System.Drawing.Size(575,
                                54);
    this.insertBlankRowToolStripMenuItem.Text = "Insert Blank Row";
    this.insertBlankRowToolStripMenuItem.Click += new System.EventHandler(this.insertBlankRowToolStripMenuItem_Click);
    //
    // pasteRowToolStripMenuItem
    //
    this.pasteRowToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.Paste;
    this.pasteRowToolStripMenuItem.Name = "pasteRowToolStripMenuItem";
    this.pasteRowToolStripMenuItem.Size = new System.Drawing.Size(575, 54);
    this.pasteRowToolStripMenuItem.Text = "Paste Row";
    this.pasteRowToolStripMenuItem.Click += new System.EventHandler(this.pasteRowToolStripMenuItem_Click);
    //
    // copyRowToolStripMenuItem
    //
    this.copyRowToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.CopyObject48x48;
    this.copyRowToolStripMenuItem.Name = "copyRowToolStripMenuItem";
    this.copyRowToolStripMenuItem.Size = new System.Drawing.Size(575, 54);
    this.copyRowToolStripMenuItem.Text = "Copy Row";
    this.copyRowToolStripMenuItem.Click += new System.EventHandler(this.copyRowToolStripMenuItem_Click);
    //
    // deleteRowToolStripMenuItem
    //
    this.deleteRowToolStripMenuItem.Image =
        global::Repetrel.Properties.Resources.Cut;
    this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
    this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(575, 54);
    this.deleteRowToolStripMenuItem.Text = "Delete Row";
    this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
    //
    // TPFeederDGV
    //
    this.TPFeederDGV.Controls.Add(this.DGVPickNPlaceFeeder);
    this.TPFeederDGV.Location = new System.Drawing.Point(104, 4);
    this.TPFeederDGV.Name = "TPFeederDGV";
    this.TPFeederDGV.Padding = new System.Windows.Forms.Padding(3);
    this.TPFeederDGV.Size = new System.Drawing.Size(1574, 330);
    this.TPFeederDGV.TabIndex = 1;
    this.TPFeederDGV.Text = "Feeder";
    this.TPFeederDGV.UseVisualStyleBackColor = true;
    //
    // DGVPickNPlaceFeeder
    //
    dataGridViewCellStyle2.NullValue = null;
    this.DGVPickNPlaceFeeder.AlternatingRowsDefaultCellStyle =
        dataGridViewCellStyle2;
    this.DGVPickNPlaceFeeder.AutoSizeColumnsMode =
        System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
  }



	}
}
