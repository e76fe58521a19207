/*
 * Checks the Utils log writers and the PrintHistoryInformation CSV record. The log test points the
 * static default file names of LogWriter and BootLogWriter at fresh temp files, writes typed
 * entries, and reads the files back. Those static paths stay redirected for the rest of the
 * process. The history test writes one record through FileHelpers, reads it back, and then checks
 * what Reset clears.
 */
using System;
using System.IO;
using FileHelpers;
using Utils;
using Xunit;

namespace Repetrel.Tests
{
    public class UtilsLogTests
    {
        /// <summary>
        /// Each call creates its own GUID-named folder, so the files from different calls never
        /// collide.
        /// </summary>
        static string NewTempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "utils-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void LogWritersAppendTypedLines()
        {
            string log = NewTempFile("FIRMWAREUPGRADELOG.TXT");
            string boot = NewTempFile("bootlog.txt");
            LogWriter.defaultLogFileFullFileName = log;
            BootLogWriter.defaultLogFileFullFileName = boot;

            LogWriter.WriteToApplicationLog(LOGTYPE.INFO, "started");
            LogWriter.WriteToApplicationLog(LOGTYPE.ERROR, "failed");
            BootLogWriter.LOG(LOGTYPE.WARNING, "slow");

            // Each entry ends in '\n', so two entries split into three parts, and the last part is
            // empty.
            string[] lines = File.ReadAllText(log).Split('\n');
            Assert.Equal(3, lines.Length);
            // An entry ends with two spaces, the user name, the log type, a colon and the message.
            Assert.EndsWith("  " + Environment.UserName + " INFO:started", lines[0]);
            Assert.EndsWith(" ERROR:failed", lines[1]);
            Assert.Equal("", lines[2]);
            // The boot log gets its own file, separate from the application log, in the same line
            // format.
            Assert.EndsWith(" WARNING:slow\n", File.ReadAllText(boot));
        }

        [Fact]
        public void PrintHistoryRecordsRoundTripThroughCsv()
        {
            string file = NewTempFile("history.csv");
            var record = new PrintHistoryInformation
            {
                PartId = "P7", Description = "bracket", StartTime = "10:00", EndTime = "11:30",
                OriginalFile = "bracket.gcode", CalculatedTime = "85", RealPrintTime = "90",
                PrintedLayers = "120", PrintedLines = "40000", PrintedScreenBitmap = "iVBORw0K"
            };
            // FileHelperEngine maps each CSV column to a field of the record class, both when
            // writing and when reading.
            var engine = new FileHelperEngine<PrintHistoryInformation>();
            engine.WriteFile(file, new[] { record });

            PrintHistoryInformation back = engine.ReadFile(file)[0];
            Assert.Equal("P7", back.PartId);
            Assert.Equal("bracket.gcode", back.OriginalFile);
            Assert.Equal("40000", back.PrintedLines);
            // A base64-like value must come back unchanged.
            Assert.Equal("iVBORw0K", back.PrintedScreenBitmap);

            // Reset clears the job fields but keeps the times, counts and picture.
            back.Reset();
            Assert.Equal("", back.PartId);
            Assert.Equal("", back.OriginalFile);
            Assert.Equal("90", back.RealPrintTime);
            Assert.Equal("iVBORw0K", back.PrintedScreenBitmap);
        }
    }
}
