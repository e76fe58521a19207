/*
 * Draws a scrolling time chart of extruder readings in a double-buffered control and lets the user
 * pan, zoom, jump and export it. Each paint reads the zoom level, colors and history bounds from
 * workingTemperatureDataSet, sets the temperature axis from the extruders' desired temperatures,
 * derives the visible window from lefttime and hands off to drawGrid, which draws the axes, the
 * labels and one line per enabled series from each extruder's LogDataHistory. Mouse drag moves
 * lefttime, the wheel changes CurrentZoomLevel and the menu handlers move the window fields before
 * invalidating, so view state sits in these fields and is settled at the next paint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Repetrel.model;
using System.IO;

namespace Repetrel.view
{
    public class TemperatureView : UserControl
    {
        public TemperatureDataSet temperatureDataSetJobView;
        public TemperatureDataSet temperatureDataSetFromFile;
        /// <summary>
        /// The set the paint and input handlers read for zoom level, colors and history time
        /// bounds; starts as currentTemperatureHistory and is switched only by
        /// viewJobDataToolStripMenuItem_Click.
        /// </summary>
        public TemperatureDataSet workingTemperatureDataSet;
        /// <summary>
        /// Candidate temperature grid spacings in degrees, largest first; the paint picks the
        /// smallest one that still leaves more than 20 pixels between lines.
        /// </summary>
        private double[] tempTickSizes = { 100, 50, 25, 20, 10, 5, 1 };
        private double[] timeTickSizes = { 1800000, 15 * 60 * 1000, 60 * 10 * 1000, 300 * 1000, 60 * 1000, 30 * 1000, 15 * 1000, 5 * 1000, 1000 }; //1/2 hour  15Min,10min,5min,1min,30sec,15sec,5sec, 1sec
        public TemperatureDataSet currentTemperatureHistory = new TemperatureDataSet();
        public long timespanInticks;
        /// <summary>
        /// Left edge of the visible window in DateTime ticks; the paint clamps it to the history's
        /// minTime and derives centerTime and righttime from it.
        /// </summary>
        private long lefttime;
        private long righttime;
        private long centerTime;
        private long HalfSpan;
        public long DataSetStartTime = DateTime.Now.Ticks;
        public string TemperatureViewLabel = "Live Data";
        public string FileNameForLastDataSetLoaded= "No Data Read, PLease Load Date From File";
        public bool showLive = true;
        private double minTemp = 0;
        private double maxTemp = 0;
        private double timeScale;
        private double tempScale;
        private double outScale;
        private long timeTick;
        private double tempTick; //in temp units;
        private float axisWidth;
        private float tickExtra = 3;
        private float timeWidth;
        private float timeHeight;
        private float tempWidth;
        private float spaceExtra = 3;
        /// <summary>
        /// X position of the last mouse-down or drag event, so each MouseMove pans by the pixels
        /// moved since the previous one.
        /// </summary>
        private int mdx;
        /// <summary>
        /// Created on the first paint, which also measures timeWidth, timeHeight and tempWidth with
        /// it; those sizes stay fixed afterwards.
        /// </summary>
        private Font font = null;

        private bool showRtdtableData = false;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem loadFromFileToolStripMenuItem;
        private ToolStripMenuItem exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem;
        private ToolStripMenuItem gotoStartTiimeToolStripMenuItem;
        private ToolStripMenuItem gotoCenterTimeToolStripMenuItem;
        private ToolStripMenuItem gotoLastTimeToolStripMenuItem;
        private float MousePostionDown = 0;
        private float CurrentMousePosition = 0;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The initial span is 10 * 800 * 10,000,000 = 80,000,000,000 ticks; the paint recomputes
        /// timespanInticks and HalfSpan from the real plot width before anything is drawn.
        /// </summary>
        public TemperatureView()
        {
            InitializeComponent();
            workingTemperatureDataSet= currentTemperatureHistory;

            workingTemperatureDataSet.CurrentZoomLevel = 10;
            timespanInticks = workingTemperatureDataSet.CurrentZoomLevel * 800; //800 pixel wide
            timespanInticks *= 10000000;
            HalfSpan = timespanInticks / 2;
            centerTime = workingTemperatureDataSet.currentHistory.minTime + HalfSpan;
        }

        private void TemperatureView_Paint(object sender, PaintEventArgs ev)
        {
            if (workingTemperatureDataSet == null) return;
            // Colors must be loaded before the brushes and pens below read backgroundColor and the
            // other color fields.
            workingTemperatureDataSet.GetPlotColors();
            Graphics g = ev.Graphics;
            SolidBrush backgroundColor = new SolidBrush(workingTemperatureDataSet.backgroundColor);

            if (font == null)
            {
                font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
                SizeF size = g.MeasureString("00:00", font); // ALMOST SAFE FOR ALL FORMATS hh:mm
                timeWidth = size.Width;
                timeHeight = size.Height;

                size = g.MeasureString("000", font);
                tempWidth = size.Width;
            }

            g.FillRectangle(backgroundColor, 0, 0, Width, Height);

            float height = Height;
            float width = Width;
            float maxlablesize = tempWidth + tickExtra + spaceExtra + 5;
            float bottomMargin = timeHeight + tickExtra + 3;
            float topPad = 5;

            long minTime = workingTemperatureDataSet.currentHistory.minTime;
            minTemp = 00;
            maxTemp = 100;
            // The label is overwritten with xpos on every paint, so values set by the menu
            // handlers last only until the next repaint.
            this.TemperatureViewLabel = workingTemperatureDataSet.xpos.ToString();

            // The temperature axis reaches at least 100 and grows to the highest desired
            // temperature of any non-null extruder.
            foreach (FDMExtruder c in Main.main.printPanel.Extruders)
            {
                if (c == null) continue;
                maxTemp = Math.Max((double)c.NudDesiredFushionTemp.Value, maxTemp);
            }

            // Pad and round to tens; with no higher desired temperature, 100 + 25 = 125 becomes
            // 130 and 0 - 4 = -4 becomes -10, giving a -10 to 130 axis.
            maxTemp += 25;
            minTemp -= 4;
            //round
            maxTemp = Math.Ceiling(maxTemp / 10) * 10;
            minTemp = Math.Floor(minTemp / 10) * 10;
            if (minTemp < -20) minTemp = -20;

            // Label margins are kept on both sides because drawGrid writes temperature labels left
            // and right; topPad only shortens the height, the plot itself starts at y = 0.
            Rectangle plotRect = new Rectangle((int)maxlablesize, 0, (int)((float)width - 2 * maxlablesize),
                (int)((float)height - bottomMargin - topPad));

            double range = plotRect.Height;
            int tickCount = 0;

            tempScale = range / (maxTemp - minTemp);
            double pixelsPerTemp = 0;

            // Sizes descend, so the last index passing the test is the finest spacing above 20
            // pixels. With a 550-pixel plot over 140 degrees the scale is about 3.93 px/degree: 10
            // gives 39.3 px and 5 gives 19.6 px, so 10 is chosen. If none passes, tickCount stays
            // 0 and spacing is 100.
            for (int i = 0; i < 7; i++)
            {
                pixelsPerTemp = tempScale * tempTickSizes[i];

                if (pixelsPerTemp > 20) //min pixels between ticks
                {
                    tickCount = i;
                }
            }
            tempTick = tempTickSizes[tickCount];

            tickCount = 0;
            int timeRange = plotRect.Width;
            // Each pixel covers CurrentZoomLevel * 1000 ticks; at zoom 200 and a 900-pixel plot
            // the span is 180,000,000 ticks with 200,000 per pixel, the same step MouseMove uses
            // per dragged pixel.
            timespanInticks = workingTemperatureDataSet.CurrentZoomLevel * timeRange;
            timespanInticks *= 1000;
            HalfSpan = timespanInticks / 2;

            // lefttime starts at 0 and can be pushed below the data by the goto handlers, so it is
            // pulled up to the first recorded time here.
            if (lefttime < minTime) lefttime = workingTemperatureDataSet.currentHistory.minTime;
            centerTime = lefttime + HalfSpan;
            righttime = lefttime + timespanInticks;
            timeScale = timespanInticks / timeRange;

            // Ten time divisions per window, matching the rect.Width / 10 pixel step drawGrid uses
            // for each label.
            timeTick = timespanInticks / 10;
            drawGrid(plotRect, true, g);
        }

        private void drawGrid(Rectangle rect, bool isTemp, Graphics g)
        {
            Pen gridpen = new Pen(workingTemperatureDataSet.gridColor, 1);
            long axis = lefttime;
            Pen axispen = new Pen(this.currentTemperatureHistory.axisColor, 2);
            float top = rect.Top, bottom = rect.Bottom;
            float left = rect.Left;
            axisWidth = rect.Width;
            float right = left + axisWidth;

            float currentposition = left;

            long totalTime = righttime;
            // Pixel step between time labels; with timeTick at a tenth of the span, each label
            // sits where its time falls on the plot.
            int ticks = rect.Width / 10;
            SolidBrush fontBrush = new SolidBrush(this.currentTemperatureHistory.fontColor);
            // Draw time tick marks on bottom axis
            for (long time = axis; time < totalTime; time += timeTick)
            {
                g.DrawLine(gridpen, currentposition, bottom, currentposition, top);
                g.DrawLine(axispen, currentposition, bottom, currentposition, bottom + tickExtra);
                DateTime d1 = new DateTime(time);
                // The "hh" format gives a 12-hour clock with no AM/PM marker.
                string s = d1.ToString("hh:mm:ss");
                g.DrawString(s, font, fontBrush, currentposition - 0.5f * timeWidth, bottom + tickExtra);
                currentposition += ticks;
            }




            if (isTemp)
            {
                if (minTemp < -20) minTemp = -20;
                for (double t = minTemp; t <= maxTemp; t += tempTick)
                {
                    float temp = (float)(bottom - (t - minTemp) * tempScale);
                    g.DrawLine(gridpen, left, temp, right, temp);

                    g.DrawLine(axispen, left, temp, left - tickExtra, temp);
                    g.DrawLine(axispen, right, temp, right + tickExtra, temp);
                    string tempString = t.ToString();
                    g.DrawString(tempString, font, fontBrush, left - tickExtra - tempWidth - spaceExtra, temp - 0.5f * timeHeight);
                    g.DrawString(tempString, font, fontBrush, right + tickExtra + spaceExtra, temp - 0.5f * timeHeight);
                }
            }

            g.DrawRectangle(axispen, left, top, right - left, bottom - top);  // Border for temp plot

            // Clipping keeps the data lines from drawing over the labels and margins outside the
            // plot; it is reset at the end of the method.
            g.SetClip(rect);

            int numberOfExtruders = Main.main.printPanel.Extruders.Length;

            float x = 0;
            float tempDrawScale = (float)tempScale;
            // Time units per pixel across the plot; a reading's offset from lefttime divided by
            // this is its x from the plot's left edge, as the time labels are placed.
            float tempDrawWidth = (righttime - lefttime) / rect.Width;
            // Values are drawn above minTemp, as the temperature labels are.
            bottom += (float)(minTemp * tempScale);

            // Extruders with fewer than two log entries are skipped, and each list is cleared
            // first, so points are rebuilt from LogDataHistory on every paint.
            foreach (FDMExtruder c in Main.main.printPanel.Extruders)
            {
                if (c == null) continue;
                if (c.Enabled == false) continue;
                if (c.LogDataHistory.Count < 2) continue;
                
                
                c.ActualTemperatureList.Clear();
                c.DesiredTemperatureList.Clear();
                c.HeaterDutyCycleList.Clear();
                c.FanDutyCycleList.Clear();               

                foreach ( ExtruderLogData data in c.LogDataHistory )
                {
                    // The break assumes LogDataHistory is ordered by measurementTime: the first
                    // entry past righttime ends the scan for that extruder.
                    if (data.measurementTime < lefttime) continue;
                    if (data.measurementTime > righttime) break;
                    x = data.measurementTime - lefttime;
                    x = left + x / tempDrawWidth;  //stretch the graph to the wdith of the graph
                    if (c.TBPlotTemp.STATE)
                        c.ActualTemperatureList.AddLast(new PointF(x, (float)(bottom - tempDrawScale * data.Value1)));
                    if (c.TBPlotDesiredTemp.STATE)
                        c.DesiredTemperatureList.AddLast(new PointF(x, (float)(bottom - tempDrawScale * data.DesiredTemperature)));
                    // Heater and fan values are placed with the same degrees-to-pixels scale as
                    // the temperatures, so they share the left and right axis labels.
                    if (c.TBPlotHeaterDuty.STATE)
                        c.HeaterDutyCycleList.AddLast(new PointF(x, (float)(bottom - tempDrawScale * data.Value2)));
                    if (c.TBPlotDFanDuty.STATE)
                        c.FanDutyCycleList.AddLast(new PointF(x, (float)(bottom - tempDrawScale * data.Value4)));     
                }             
                
                // Each extruder draws in its material button's color; the series are told apart by
                // dash style: solid actual, dash-dot-dot desired, dash heater duty, dot fan duty.
                Pen axiscolor = new Pen(c.buttonMaterialColor.BackColor,1);
                
                if (c.TBPlotTemp.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // A series needs more than two points in the window to be drawn.
                    if (c.ActualTemperatureList.Count > 2)
                        g.DrawLines(axiscolor, c.ActualTemperatureList.ToArray<PointF>());
                }
                if (c.TBPlotDesiredTemp.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    if (c.DesiredTemperatureList.Count > 2)
                        g.DrawLines(axiscolor, c.DesiredTemperatureList.ToArray<PointF>());
                }
                if (c.TBPlotHeaterDuty.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    if (c.HeaterDutyCycleList.Count > 2)
                        g.DrawLines(axiscolor, c.HeaterDutyCycleList.ToArray<PointF>());
                }
                if (c.TBPlotDFanDuty.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    if (c.FanDutyCycleList.Count > 2)
                        g.DrawLines(axiscolor, c.FanDutyCycleList.ToArray<PointF>());
                }
                
            }
            // Goes over the extruders again by index and draws the point lists built above with
            // the same colors and dash styles, without rebuilding them.
            for (int i = 0; i < numberOfExtruders; i++)
            {
                FDMExtruder c = Main.main.printPanel.Extruders[i];
                if (c == null) continue;
                if (c.Enabled == false) continue;
                
                Pen axiscolor = new Pen(c.buttonMaterialColor.BackColor, 1);
                
                if (c.TBPlotTemp.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    if (c.ActualTemperatureList.Count > 2)
                        g.DrawLines(axiscolor, c.ActualTemperatureList.ToArray<PointF>());
                }
                if (c.TBPlotDesiredTemp.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    if (c.DesiredTemperatureList.Count > 2)
                        g.DrawLines(axiscolor, c.DesiredTemperatureList.ToArray<PointF>());
                }
                if (c.TBPlotHeaterDuty.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    if (c.HeaterDutyCycleList.Count > 2)
                        g.DrawLines(axiscolor, c.HeaterDutyCycleList.ToArray<PointF>());
                }
                if (c.TBPlotDFanDuty.STATE)
                {
                    axiscolor.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    if (c.FanDutyCycleList.Count > 2)
                        g.DrawLines(axiscolor, c.FanDutyCycleList.ToArray<PointF>());
                }
            }
            fontBrush.Color = Color.Lime;
            // Writes the current zoom level in the top-left corner of the plot.
            g.DrawString(this.workingTemperatureDataSet.CurrentZoomLevel.ToString(), this.font, fontBrush, 50, 5);
            
            g.ResetClip();
        }


        private void TemperatureView_MouseMove(object sender, MouseEventArgs e)
        {
            if (currentTemperatureHistory == null) return;
            if (e.Button == MouseButtons.Left)
            {
                // Dragging right makes delta negative and moves lefttime back, showing earlier
                // data; with the per-pixel step matching the paint's scale the trace follows the
                // pointer.
                int delta = mdx - e.X;

                if (delta == 0) return;

                long delta_ms = delta * workingTemperatureDataSet.CurrentZoomLevel * 1000; //one pixel move
                lefttime += delta_ms;
                
                // Only the start of the history is enforced here; the right side is not limited.
                if (lefttime < workingTemperatureDataSet.currentHistory.minTime)
                {
                    lefttime = workingTemperatureDataSet.currentHistory.minTime;
                }
                mdx = e.X;
                this.Refresh();
            }
        }

        private void TemperatureView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mdx = e.X;
            }
        }

        private void TemperatureView_Wheel(object sender, MouseEventArgs e)
        {
            mdx = e.X;

            int delta = e.Delta;

            if (delta > 0)
            {
                // Zooming in scales by 0.7 with truncation and stops at 200; from 1000 the steps
                // are 700, 490, 343, 240, then 168 is raised to 200. Zooming out doubles the
                // level.
                workingTemperatureDataSet.CurrentZoomLevel = (int)(workingTemperatureDataSet.CurrentZoomLevel * 0.7f);
                if (workingTemperatureDataSet.CurrentZoomLevel < 200) workingTemperatureDataSet.CurrentZoomLevel = 200;
            }
            else
            {
                workingTemperatureDataSet.CurrentZoomLevel += workingTemperatureDataSet.CurrentZoomLevel;
            }     

            // Only centerTime is clamped to the history bounds; the paint places the window from
            // lefttime.
            if (centerTime > workingTemperatureDataSet.currentHistory.maxTime)
                    {
                centerTime = workingTemperatureDataSet.currentHistory.maxTime;
            }
            if (centerTime < workingTemperatureDataSet.currentHistory.minTime)
            {
                centerTime = workingTemperatureDataSet.currentHistory.minTime;
            }
        }

        public void ExportCurrentViewToFile()
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "text files (*.csv)|*.CSV|All files (*.*)|*.*";
            
            DialogResult dlgResult = dlg.ShowDialog();
            // A cancelled dialog returns without creating a file.
            if (dlgResult != DialogResult.OK) return;

            string ExportCsvFileName = dlg.FileName;
            ExportCurrentViewToFile(ExportCsvFileName);

        }

        /// <summary>
        /// Writes every entry in each extruder's LogDataHistory, not only those in the visible
        /// window, using the same null, disabled and fewer-than-two-entries filter as the plot.
        /// </summary>
        public void ExportCurrentViewToFile(string ExportCsvFileName)
        {
            long now = DateTime.Now.Ticks;

            string myadd = " ";
            using (StreamWriter sw = new StreamWriter(ExportCsvFileName))                           
            {
                StringBuilder sb = new StringBuilder();
                sw.WriteLine("TIME   ,head#,  Type, desired, actual, value2, value3, value4, Zlayer");
 
                foreach (FDMExtruder c in Main.main.printPanel.Extruders)
                {
                    if (c == null) continue;
                    if (c.Enabled == false) continue;
                    if(c.LogDataHistory.Count < 2) continue;

                    myadd = c.ADDRESS.ToString();

                    foreach ( ExtruderLogData data in c.LogDataHistory )
                    {                        
                        // The TIME column is the entry's age in DateTime ticks at the moment of
                        // export, so newer readings get smaller numbers.
                        sw.WriteLine((now - data.measurementTime).ToString() + "," + myadd + "," + c.comboBoxModelNumber.SelectedItem.ToString() + "," + data.DesiredTemperature.ToString()
                            + "," + data.Value1.ToString() + "," + data.Value2.ToString() + "," + data.Value3.ToString() + "," + data.Value4.ToString() + "," + data.ZLayer.ToString());
                    }

                    // sb is never cleared, so each extruder block is followed by one more blank
                    // line than the previous block.
                    sb.Append("\n");
                    sw.WriteLine(sb.ToString());
                }
                sw.Close();
                sw.Dispose();
            }
        }

        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportCurrentViewToFile();
        }

        private void loadFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

            DialogResult modalResult = dlg.ShowDialog();
            if (modalResult != DialogResult.OK)
            {
                return;
            }
            else
            {
                FileNameForLastDataSetLoaded = dlg.FileName;
                // The loaded set is kept in temperatureDataSetFromFile; the plot keeps drawing
                // workingTemperatureDataSet, so only the label changes on screen.
                temperatureDataSetFromFile = TemperatureDataSet.ReadTemperatureDataSetFromFile(dlg.FileName);
                TemperatureViewLabel = FileNameForLastDataSetLoaded;
                this.Refresh();
            }            
        }

        private void gotoStartTiimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HalfSpan comes from the last paint; the next paint rebuilds righttime from lefttime,
            // so lefttime is the value that takes effect.
            lefttime = workingTemperatureDataSet.currentHistory.minTime; 
            centerTime = lefttime + HalfSpan;
            righttime = centerTime + HalfSpan;
            this.Invalidate();
        }

        private void gotoCenterTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            centerTime = (workingTemperatureDataSet.currentHistory.minTime + workingTemperatureDataSet.currentHistory.maxTime) / 2;
            lefttime = centerTime - HalfSpan;
            righttime = centerTime + HalfSpan;
            this.Invalidate();
        }

        private void gotoLastTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // lefttime ends up two HalfSpans before maxTime; if that falls before minTime, the
            // paint moves it up to minTime.
            righttime = workingTemperatureDataSet.currentHistory.maxTime;
            centerTime = righttime - HalfSpan ;
            lefttime = centerTime - HalfSpan;
            this.Invalidate(); 
        }

        private void button1_Click(object sender, EventArgs e)
        {
            

        }

        private void watchHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //check the data
            if (temperatureDataSetFromFile.currentHistory.entries.Count == 0)
            {                
                DialogResult r = MessageBox.Show("No history data has been loaded.  Would you like to open a data file?", "Open a file?"
                    , MessageBoxButtons.YesNo);
                if (r == DialogResult.No) return;
                loadFromFileToolStripMenuItem_Click(this, null);
            }

            TemperatureViewLabel = FileNameForLastDataSetLoaded;
            this.Refresh();
        }

        private void exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportCurrentViewToFile();
        }

        private void viewJobDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If temperatureDataSetJobView has not been set, working becomes null and the paint
            // returns before drawing.
            this.workingTemperatureDataSet = this.temperatureDataSetJobView;
            TemperatureViewLabel = "Live Print Job Data";
           
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu with five items wired to their handlers and attaches the paint
        /// and mouse handlers; DoubleBuffered keeps the Refresh calls during a drag from
        /// flickering.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoStartTiimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoCenterTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoLastTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromFileToolStripMenuItem,
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem,
            this.gotoStartTiimeToolStripMenuItem,
            this.gotoCenterTimeToolStripMenuItem,
            this.gotoLastTimeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(388, 296);
            // 
            // loadFromFileToolStripMenuItem
            // 
            this.loadFromFileToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.loadFromFileToolStripMenuItem.Image = global::Repetrel.Properties.Resources.Folder_Open;
            this.loadFromFileToolStripMenuItem.Name = "loadFromFileToolStripMenuItem";
            this.loadFromFileToolStripMenuItem.Size = new System.Drawing.Size(387, 54);
            this.loadFromFileToolStripMenuItem.Text = "Load From File";
            this.loadFromFileToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.loadFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadFromFileToolStripMenuItem_Click);
            // 
            // exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem
            // 
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Image = global::Repetrel.Properties.Resources.Save_48x48;
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Name = "exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem";
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Size = new System.Drawing.Size(387, 54);
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Text = "Save Data  to CSV FILE";
            this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem.Click += new System.EventHandler(this.exportCurrentDataBeingViewedToCSVFILEToolStripMenuItem_Click);
            // 
            // gotoStartTiimeToolStripMenuItem
            // 
            this.gotoStartTiimeToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.gotoStartTiimeToolStripMenuItem.Image = global::Repetrel.Properties.Resources.Selection;
            this.gotoStartTiimeToolStripMenuItem.Name = "gotoStartTiimeToolStripMenuItem";
            this.gotoStartTiimeToolStripMenuItem.Size = new System.Drawing.Size(387, 54);
            this.gotoStartTiimeToolStripMenuItem.Text = ">>Goto Start Tiime";
            this.gotoStartTiimeToolStripMenuItem.Click += new System.EventHandler(this.gotoStartTiimeToolStripMenuItem_Click);
            // 
            // gotoCenterTimeToolStripMenuItem
            // 
            this.gotoCenterTimeToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.gotoCenterTimeToolStripMenuItem.Image = global::Repetrel.Properties.Resources.flipHorizontal1;
            this.gotoCenterTimeToolStripMenuItem.Name = "gotoCenterTimeToolStripMenuItem";
            this.gotoCenterTimeToolStripMenuItem.Size = new System.Drawing.Size(387, 54);
            this.gotoCenterTimeToolStripMenuItem.Text = "<Goto Center Time>";
            this.gotoCenterTimeToolStripMenuItem.Click += new System.EventHandler(this.gotoCenterTimeToolStripMenuItem_Click);
            // 
            // gotoLastTimeToolStripMenuItem
            // 
            this.gotoLastTimeToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.gotoLastTimeToolStripMenuItem.Image = global::Repetrel.Properties.Resources.Transfer_Text_right;
            this.gotoLastTimeToolStripMenuItem.Name = "gotoLastTimeToolStripMenuItem";
            this.gotoLastTimeToolStripMenuItem.Size = new System.Drawing.Size(387, 54);
            this.gotoLastTimeToolStripMenuItem.Text = "Goto Last Time>";
            this.gotoLastTimeToolStripMenuItem.Click += new System.EventHandler(this.gotoLastTimeToolStripMenuItem_Click);
            // 
            // TemperatureView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TemperatureView";
            this.Size = new System.Drawing.Size(976, 587);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TemperatureView_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TemperatureView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TemperatureView_MouseMove);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TemperatureView_Wheel);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
