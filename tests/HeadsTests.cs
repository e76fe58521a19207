/*
 * Exercises FDMExtruder heads built in code. The tests parse temperature and power reports into a
 * log and the head's label. They save job temperature samples to a binary file and read them back.
 * They turn head settings into text and back, with bad values clamped or skipped. They also check
 * the G-code a head writes for start parameters, offsets and heater switching. One helper sets
 * only a head's address and type, and another captures written commands in memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Repetrel;
using Repetrel.model;
using Xunit;

namespace Repetrel.Tests
{
    public class HeadsTests
    {
        /// <summary>
        /// Only address and type are set, so everything else keeps the head's own defaults, with
        /// the standard head as the default type.
        /// </summary>
        private static FDMExtruder Head(int address, HeadType type = HeadType.Standard_Head)
        {
            var head = new FDMExtruder();
            head.ADDRESS = address;
            head.HEADTYPE = type;
            return head;
        }

        private static string TempFolder()
        {
            // Each call gives a new, uniquely named folder so file tests never share output.
            string folder = Path.Combine(Path.GetTempPath(), "heads-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void HeadKeepsARunOfTemperatureReports()
        {
            FDMExtruder head = Head(11);
            head.DesriedTemperature = 210;
            // Desired temperature and Z layer are set before the reports, because each log entry
            // copies both values at report time.
            head.CurrentZLayer = 3;
            // The fields the print panel hands on from ">RT:T11 25.5 100 210 0:T91 ..." lines.
            foreach (string field in new[] { "T11 25.5 100 210 0", "T11 80.25 100 210 0", "T11 150 60 210 40" })
                head.SetTemperatureOrPower(field);

            // Each report adds one entry, oldest first, so First holds the earliest time and Last
            // holds the latest.
            Assert.Equal(3, head.LogDataHistory.Count);
            ExtruderLogData last = head.LogDataHistory.Last.Value;
            Assert.Equal(150f, last.Value1);
            Assert.Equal(60f, last.Value2);
            Assert.Equal(210f, last.Value3);
            Assert.Equal(40f, last.Value4);
            Assert.Equal(210f, last.DesiredTemperature);
            Assert.Equal(3f, last.ZLayer);
            Assert.True(head.LogDataHistory.First.Value.measurementTime <= last.measurementTime);
            // The label shows the first value with one decimal.
            Assert.Equal("150.0", head.labelActualTemperature.Text);
        }

        [Fact]
        public void ReportWithAValueThatIsNoNumberIsDropped()
        {
            FDMExtruder head = Head(12);
            // A value that is no number, or a field with only the address, adds no entry and
            // leaves the label at "---".
            head.SetTemperatureOrPower("T12 ovf 100 210 0");
            head.SetTemperatureOrPower("T12");
            Assert.Empty(head.LogDataHistory);
            Assert.Equal("---", head.labelActualTemperature.Text);
        }

        [Fact]
        public void HotBedReportGivesChamberAndHumidityAndLaserReportShowsPower()
        {
            FDMExtruder bed = Head(91, HeadType.HeatBed);
            // For a HeatBed, the third and fourth values become chamber temperature and humidity;
            // a standard head leaves ChamberTemp at 0.
            bed.SetTemperatureOrPower("T91 60 50 31.5 45");
            Assert.Equal(31.5f, bed.ChamberTemp);
            Assert.Equal(45f, bed.Humidity);

            FDMExtruder head = Head(11);
            head.SetTemperatureOrPower("T11 200 50 31.5 45");
            Assert.Equal(0f, head.ChamberTemp);

            FDMExtruder laser = Head(41, HeadType.KEYENCE);
            laser.IS_A_LASER = true;
            laser.LASER_POWER_MULTIPLIER = 0.5f;
            laser.SetTemperatureOrPower("T41 100 0 0 0");
            // For a laser, the first value times the multiplier is shown as power, 100 × 0.5 =
            // 50.00W.
            Assert.Equal("50.00W", laser.labelActualTemperature.Text);
        }

        [Fact]
        public void JobTemperatureDataSetWrittenToFileReadsBack()
        {
            FDMExtruder head = Head(21);
            head.Enabled = true;
            head.DesriedTemperature = 220;
            head.SetTemperatureOrPower("T21 199.5 80 220 10");
            FDMExtruder quiet = Head(22);
            quiet.Enabled = true;
            FDMExtruder off = Head(23);
            off.SetTemperatureOrPower("T23 30 0 0 0");
            off.Enabled = false;

            var dataSet = new TemperatureDataSet();
            // The heads array mixes a reporting enabled head, a null, an enabled head with no
            // report, and a disabled head that did report.
            var entry = new TemperatureEntry(new[] { head, null, quiet, off }, 28.5f, 40f);
            entry.LayerNumber = 7;
            dataSet.addNotify(entry);
            var later = new TemperatureEntry(new FDMExtruder[0], 29f, 41f);
            // A second entry 5000 later sets the history's maxTime, while the first sets minTime.
            later.time = entry.time + 5000;
            dataSet.addNotify(later);
            dataSet.CurrentZoomLevel = 400;

            // The PrintHistory subfolder is not made here, so the write is expected to create it.
            string file = Path.Combine(TempFolder(), "PrintHistory", "job.binary");
            dataSet.WriteTemperatureDataSetTofile(file, dataSet);
            TemperatureDataSet back = TemperatureDataSet.ReadTemperatureDataSetFromFile(file);

            Assert.Equal(400, back.CurrentZoomLevel);
            Assert.Equal(2, back.currentHistory.entries.Count);
            Assert.Equal(entry.time, back.currentHistory.minTime);
            Assert.Equal(entry.time + 5000, back.currentHistory.maxTime);
            TemperatureEntry first = back.currentHistory.entries[0];
            Assert.Equal(7, first.LayerNumber);
            Assert.Equal(28.5f, first.chamberTemp);
            Assert.Equal(40f, first.humidity);
            // Only enabled heads that have reported are in a sample.
            KeyValuePair<int, ExtruderLogData> sample = Assert.Single(first.heads);
            Assert.Equal(21, sample.Key);
            Assert.Equal(199.5f, sample.Value.Value1);
            Assert.Equal(220f, sample.Value.DesiredTemperature);
        }

        [Fact]
        public void ReadingAFileThatIsNoDataSetFails()
        {
            string file = Path.Combine(TempFolder(), "other.binary");
            File.WriteAllText(file, "G28 X0 Y0\n");
            // Text that is no data set makes the read throw InvalidDataException instead of
            // returning an empty set.
            Assert.Throws<InvalidDataException>(() => TemperatureDataSet.ReadTemperatureDataSetFromFile(file));
        }

        [Fact]
        public void HeadSettingsTextReadsBackIntoAFreshHead()
        {
            FDMExtruder head = Head(24, HeadType.BULLDOG);
            head.NudDesiredFushionTemp.Value = 235;
            head.NUDFanDutyCycle.Value = 128;
            head.NudExtrudeSpeed.Value = 12.5m;
            head.NUDMaxJogRate.Value = 300;
            head.comboBoxStepMode.SelectedIndex = 2;
            head.NudXOffset.Value = 12.25m;
            head.NudZOffset.Value = -0.5m;
            head.buttonMaterialColor.BackColor = Color.FromArgb(255, 10, 20, 30);
            head.serializeTool();

            FDMExtruder fresh = Head(24);
            fresh.SoapString = head.SoapString;
            // The fresh head starts as a standard head and must take BULLDOG from the text, along
            // with every control value.
            fresh.DeSerialize(head.SoapString);

            Assert.Equal(HeadType.BULLDOG, fresh.HEADTYPE);
            Assert.Equal(235m, fresh.NudDesiredFushionTemp.Value);
            Assert.Equal(128m, fresh.NUDFanDutyCycle.Value);
            Assert.Equal(12.5m, fresh.NudExtrudeSpeed.Value);
            Assert.Equal(300m, fresh.NUDMaxJogRate.Value);
            Assert.Equal(2, fresh.comboBoxStepMode.SelectedIndex);
            Assert.Equal(12.25m, fresh.NudXOffset.Value);
            Assert.Equal(-0.5m, fresh.NudZOffset.Value);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), fresh.buttonMaterialColor.BackColor.ToArgb());
            // The settings text must contain neither ':' nor '|'.
            Assert.DoesNotContain(":", head.SoapString);
            Assert.DoesNotContain("|", head.SoapString);
        }

        [Fact]
        public void SettingsOutOfRangeAreBroughtToTheLimitAndUnreadablePairsSkipped()
        {
            FDMExtruder head = Head(11);
            // TMP and FAN are clamped to their control limits, JOG has no '=' and NOSUCH is
            // unknown, so both are skipped. SPD's unreadable value leaves the speed at 0, the
            // unknown TYPE keeps the standard head, and STP=99 ends at index 4.
            head.DeSerialize("TMP=9999,FAN=-5,JOG,NOSUCH=1,SPD=fast,TYPE=NoSuchHead,STP=99");
            Assert.Equal(head.NudDesiredFushionTemp.Maximum, head.NudDesiredFushionTemp.Value);
            Assert.Equal(head.NUDFanDutyCycle.Minimum, head.NUDFanDutyCycle.Value);
            Assert.Equal(0m, head.NudExtrudeSpeed.Value);
            Assert.Equal(HeadType.Standard_Head, head.HEADTYPE);
            Assert.Equal(4, head.comboBoxStepMode.SelectedIndex);
        }

        [Fact]
        public void InitialParametersSetTheHeadTemperatureAndFan()
        {
            FDMExtruder head = Head(13);
            head.NudDesiredFushionTemp.Value = 215;
            head.NUDFanDutyCycle.Value = 100;
            string text = Write(head.WriteInitialPrintHeadParameters);
            // The start lines set temperature with M104 and fan with M106, each addressed by T and
            // the head address.
            Assert.Equal("M104 T13 S215 ;head temperature\nM106 T13 S100 ;head fan\n", text);

            head.IS_A_LASER = true;
            // A laser head writes no temperature line.
            Assert.DoesNotContain("M104", Write(head.WriteInitialPrintHeadParameters));
        }

        [Fact]
        public void CloneCodeIsTheOffsetAndNothingForAHeadWithoutOne()
        {
            FDMExtruder head = Head(22);
            // With a zero X offset the clone code is empty; a 38.5 offset gives one G10 line
            // addressed with P and the head address.
            Assert.Equal("", Write(head.writeHeadCloneCode));
            head.NudXOffset.Value = 38.5m;
            Assert.Equal("G10 L1 P22 X38.5 Y0 Z0 ;head offset from master\n", Write(head.writeHeadCloneCode));
        }

        [Fact]
        public void HeaterGoesOutThroughTheFirstQueueAsHeadOrBedCommand()
        {
            var sent = new List<string>();
            FDMExtruder head = Head(15);
            FDMExtruder bed = Head(91, HeadType.HeatBed);
            foreach (FDMExtruder h in new[] { head, bed })
            {
                h.injectManualCommandFirst = sent.Add;
                h.injectManualCommand = c => sent.Add("warm " + c);
                h.NudDesiredFushionTemp.Value = 70;
            }
            // Heater commands go only through injectManualCommandFirst; nothing reaches the other
            // queue, which would add "warm ".
            head.SetFusionChamberTemp(true);
            bed.SetFusionChamberTemp(true);
            head.SetFusionChamberTemp(false);
            // A head uses M104 and a bed uses M140, and switching off sends S0.
            Assert.Equal(new[] { "M104 T15 S70", "M140 T91 S70", "M104 T15 S0" }, sent);
            Assert.False(head.TBFusionChamberHeaterEnable.STATE);
            Assert.True(bed.TBHotBedHeaterEnable.STATE);
            // Switching off also clears the head's toggle and zeroes its desired temperature.
            Assert.Equal(0f, head.DesriedTemperature);
        }

        private static string Write(Action<StreamWriter> write)
        {
            var stream = new MemoryStream();
            // Disposing the writer flushes it, and ToArray still works after the stream is closed.
            using (var writer = new StreamWriter(stream))
            {
                write(writer);
            }
            // Any leading byte-order mark is removed so the text compares equal to plain strings.
            return System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
}
