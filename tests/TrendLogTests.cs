/*
 * Exercises distance observation, trend save and open, and logging against the simulated sensor.
 * Read sets the sensor's target and sends the distance command's read transaction itself, so each
 * call yields one reading; tests that need exact sequences hold a lock on that command so the
 * cyclic reader skips it. Log writes the log file and mode, starts logging, feeds the readings and
 * stops. Logged then parses the file in the form its extension implies and returns the distances
 * joined by spaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.DTM.Cmds;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// Distance observation and trend, and distance logging.
    /// </summary>
    public class TrendLogTests
    {
        /// <summary>
        /// All log and trend files of these tests go into one temporary directory.
        /// </summary>
        private static readonly string s_Dir = Path.Combine(Path.GetTempPath(), "trendlogtests");

        private static string TempFile(string name)
        {
            Directory.CreateDirectory(s_Dir);
            return Path.Combine(s_Dir, name);
        }

        /// <summary>
        /// Runs the GUI's messages until the condition holds (at most 5 s).
        /// </summary>
        private static void Wait(Func<bool> condition)
        {
            // At most 100 rounds of 50 ms; DoEvents runs the UI messages so timers and control
            // updates can happen while waiting, and the final assert fails the test if the
            // condition never held.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        private static BaseCmd DistanceCmd(TestFrame frame)
        {
            // Single requires exactly one distance command in the list; the tests also use it as
            // the lock object.
            return frame.Bo.CmdList.OfType<CanCmdDistance>().Single();
        }

        /// <summary>
        /// One reading of 0x2000 with the sensor's target, requested as the cyclic reader does.
        /// </summary>
        private static void Read(TestFrame frame, int? target)
        {
            // The target may be null; in the permanent-mode test, a null target is expected to log
            // as 1.
            frame.Sensor.TargetDistance = target;
            // The request goes through the DTM's communication module with its reference, so the
            // response is handled as a cyclic reading would be.
            frame.Dtm.CommModule.TransactionRequest(DistanceCmd(frame).GetReadTransaction(frame.Dtm.CommModule.CommunicationReference), frame.Bo);
        }

        /// <summary>
        /// The logged distances of a log file, each line (or XML item) checked against the form
        /// that its extension names (csv, xml, otherwise name=value).
        /// </summary>
        private static string Logged(string file)
        {
            IEnumerable<string> entries;
            // An XML log must have a DtmData root whose children are all Item elements named
            // VarTrendData; each child's trimmed text is one entry.
            if (file.EndsWith(".xml"))
            {
                XElement root = XDocument.Load(file).Root;
                Assert.Equal("DtmData", root.Name.LocalName);
                Assert.All(root.Elements(), e => Assert.Equal("Item|VarTrendData", e.Name + "|" + (string)e.Attribute("name")));
                entries = root.Elements().Select(e => e.Value.Trim());
            }
            else
            {
                // CSV lines take the form "VarTrendData";"entry", and other files
                // VarTrendData=entry; every line must match, and group 1 is the entry.
                string pattern = file.EndsWith(".csv") ? "^\"VarTrendData\";\"(.*)\"$" : "^VarTrendData=(.*)$";
                entries = File.ReadAllLines(file).Select(l =>
                {
                    Assert.Matches(pattern, l);
                    return Regex.Match(l, pattern).Groups[1].Value;
                });
            }
            // Empty entries are dropped, and each entry loses the time stamp before its first '|';
            // an entry without '|' stays whole, because IndexOf gives -1. Entries 'T|1100' and
            // 'T|1200' give '1100 1200'.
            return string.Join(" ", entries.Where(e => e != "").Select(e => e.Substring(e.IndexOf('|') + 1)));
        }

        /// <summary>
        /// Logs the readings of the targets in the mode from Log start to Log stop.
        /// </summary>
        private static string Log(TestFrame frame, string name, int mode, params int?[] targets)
        {
            string file = TempFile(name);
            // Deleting first avoids the overwrite question that Log start asks for an existing
            // file.
            File.Delete(file);
            frame.Write("VarLogFilename", file);
            frame.Write("VarLogMode", mode);
            frame.Write("ButtonLogStart", 1);
            foreach (int? target in targets)
            {
                Read(frame, target);
            }
            frame.Write("ButtonLogStop", 1);
            return Logged(file);
        }

        [Fact]
        public void ObservationShowsTheDistanceAndItsTrendIsSavedAndOpened()
        {
            string file = TempFile("trend.csv");
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Control config = GuiTests.Open(frame, form, 100);
                GuiTests.ShowPage(config, "DisplaySensorObservationTrend");
                TextBox distance = GuiTests.All(GuiTests.Find(config, "VarDistanceText")).OfType<TextBox>().Single();
                frame.Sensor.TargetDistance = 1234;
                // Connecting starts cyclic reading, so the text shows the sensor's 1234 once the
                // GUI has processed it.
                frame.Dtm.Connect();
                Wait(() => distance.Text == "1234 mm");

                FileDialogs.PresetFileName = file;
                // Save writes to the preset file; every line must be a CSV entry with a
                // millisecond time stamp and the distance 1234, and VarTrendData must read empty
                // afterwards.
                GuiTests.All(config).OfType<Button>().Single(b => b.Name == "btTrendSave").PerformClick();
                string[] lines = File.ReadAllLines(file);
                Assert.All(lines, l => Assert.Matches("^\"VarTrendData\";\"\\d{4}/\\d\\d/\\d\\d \\d\\d:\\d\\d:\\d\\d\\.\\d{3}\\|1234\"$", l));
                Assert.Equal("", frame.Value("VarTrendData"));
                GuiTests.All(config).OfType<Button>().Single(b => b.Name == "btTrendOpen").PerformClick();
                // Opening must load each line's fourth quote-separated field, which is the entry,
                // joined by newlines into VarTrendDataLoad.
                Assert.Equal(string.Join("\n", lines.Select(l => l.Split('"')[3])), frame.Value("VarTrendDataLoad"));

                // A file with only another item's data is refused with a message, and the loaded
                // trend is cleared.
                File.WriteAllText(file, "\"VarEchoArray\";\"1|2\"\n");
                frame.Write("ButtonTrendOpen", 1);
                Assert.Equal("The file holds no trend data.", FdtDialog.Messages.Last());
                Assert.Equal("", frame.Value("VarTrendDataLoad"));
            }
        }

        [Fact]
        public void LogSettingsCancelRestoresAndOkKeepsThemAndLogStartAsksBeforeOverwriting()
        {
            using (TestFrame frame = new TestFrame())
            {
                string button = null;
                frame.OnOpenDialog = id =>
                {
                    Control control = GuiTests.Open(frame, new Form(), id);
                    frame.Write("VarLogMode", 1);
                    frame.Write("VarLogTimeInterval", 30);
                    frame.Write("VarLogDateMode", 2);
                    ((Button)control.Controls.Find(button, true).Single()).PerformClick();
                    Assert.True(control.IsDisposed);
                };
                button = "btLogCancel";
                frame.Write("ButtonLogSettings", 1);
                // Cancel must restore the previous 0, 5 and 0; OK must keep the dialog's 1, 30 and
                // 2.
                Assert.Equal(new object[] { 0, 5, 0 }, new[] { frame.Value("VarLogMode"), frame.Value("VarLogTimeInterval"), frame.Value("VarLogDateMode") });
                button = "btLogOK";
                frame.Write("ButtonLogSettings", 1);
                Assert.Equal(new object[] { 1, 30, 2 }, new[] { frame.Value("VarLogMode"), frame.Value("VarLogTimeInterval"), frame.Value("VarLogDateMode") });
                Assert.Equal(new[] { 400, 400 }, frame.OpenedFunctions);

                frame.Write("VarLogMode", 0);
                frame.OnOpenDialog = null;
                frame.Dtm.Connect();
                frame.Write("ButtonLogStart", 1);
                // Starting without a file name is refused with a message.
                Assert.Equal("Cannot start logging: No log file specified", FdtDialog.Messages.Last());
                string file = TempFile("log.csv");
                File.WriteAllText(file, "old");
                frame.Write("VarLogFilename", file);
                frame.Write("ButtonLogStart", 1);
                // An existing file raises the overwrite question; without a queued answer the file
                // stays untouched, and with Yes queued the next start begins logging.
                Assert.Equal("File " + file + " exists. Overwrite?", FdtDialog.Messages.Last());
                Assert.Equal("old", File.ReadAllText(file));
                frame.Answer(MSGBOXBTN.fdtMsgBoxBtnYes);
                frame.Write("ButtonLogStart", 1);
                // While logging, Start is hidden, Stop is shown and the settings button is
                // read-only.
                Assert.True(frame.Visible("ButtonLogStop") && !frame.Visible("ButtonLogStart"));
                Assert.True(frame.Item("ButtonLogSettings").IsReadOnly);
                // The cyclic reader adds readings of the default distance during this pause.
                Thread.Sleep(1200);
                lock (DistanceCmd(frame))
                {
                    // after the reader's reading in progress
                    frame.Write("ButtonLogStop", 1);
                }
                Assert.Equal(0, frame.Value("VarLogActive"));
                Assert.True(frame.Visible("ButtonLogStart"));
                Assert.False(frame.Item("ButtonLogSettings").IsReadOnly);
                // At least two readings of 1000 must have been logged.
                Assert.Matches("^1000( 1000)+$", Logged(file));
            }
        }

        [Fact]
        public void LogModesMatchTheirRulesWithBeforeAfterWindowsInTheFormOfTheExtension()
        {
            using (TestFrame frame = new TestFrame())
            {
                // The cyclic reader skips a command in use: the test's readings are the only ones.
                lock (DistanceCmd(frame))
                {
                    frame.Dtm.Connect();
                    // Permanent mode 0 logs every reading.
                    Assert.Equal("1100 1", Log(frame, "permanent.log", 0, 1100, null));
                    frame.Write("VarLogBefore", 1);
                    frame.Write("VarLogAfter", 1);
                    frame.Write("VarLogToleranceValue", 50);
                    // In mode 3 with tolerance 50 and one reading kept before and after a change,
                    // the step from 1020 to 1100 is expected to bring 1020, 1100 and the next
                    // 1100. The step to 1200 brings the 1100 before it and 1200.
                    Assert.Equal("-1 1020 1100 1100 -1 1100 1200", Log(frame, "change.csv", 3, 1000, 1020, 1100, 1100, 1100, 1200));
                    frame.Write("VarLogBefore", 0);
                    frame.Write("VarLogAfter", 0);
                    frame.Write("VarLogToleranceUnit", 1);
                    frame.Write("VarLogToleranceValue", 5);
                    // With tolerance unit 1 and value 5, only 1100 is expected, and 1040 is not
                    // logged.
                    Assert.Equal("-1 1100", Log(frame, "percent.xml", 3, 1000, 1040, 1100));
                    frame.Write("VarLogLimitValue", 1200);
                    // Mode 4 with limit 1200 is expected to log the first 1300 when the reading
                    // crosses upward and 1100 when it crosses back, but not the repeated 1300.
                    Assert.Equal("-1 1300 -1 1100", Log(frame, "crossing.txt", 4, 1100, 1300, 1300, 1100));
                    frame.Write("VarLogLimitTrigger", 1);
                    // With trigger 1, every reading above the limit is expected, and 1100 below it
                    // is not.
                    Assert.Equal("-1 1300 1300", Log(frame, "above.txt", 4, 1100, 1300, 1300, 1100));

                    // A log opens as a trend.
                    FileDialogs.PresetFileName = TempFile("percent.xml");
                    frame.Write("ButtonTrendOpen", 1);
                    // The XML log from the tolerance run opens as a trend of two lines, one per
                    // logged entry.
                    Assert.Equal(2, ((string)frame.Value("VarTrendDataLoad")).Split('\n').Length);
                }
            }
        }

        [Fact]
        public void IntervalEndsLoggingAndAWriteFailureTurnsLoggingOffWithTheError()
        {
            using (TestFrame frame = new TestFrame())
            {
                lock (DistanceCmd(frame))
                {
                    frame.Dtm.Connect();
                    string file = TempFile("interval.csv");
                    File.Delete(file);
                    frame.Write("VarLogFilename", file);
                    frame.Write("VarLogMode", 1);
                    // With mode 1 and interval 1, logging must still be active after the 1200
                    // reading and off after the 1300 reading, which is not logged.
                    frame.Write("VarLogTimeInterval", 1);
                    frame.Write("VarLogAfter", 1);
                    frame.Write("ButtonLogStart", 1);
                    Read(frame, 1100);
                    Thread.Sleep(150);
                    Read(frame, 1200);
                    Assert.Equal(1, frame.Value("VarLogActive"));
                    Read(frame, 1300);
                    Assert.Equal(0, frame.Value("VarLogActive"));
                    Assert.True(frame.Visible("ButtonLogStart"));
                    Assert.Equal("-1 1100 1200", Logged(file));

                    string dir = TempFile("gone");
                    Directory.CreateDirectory(dir);
                    frame.Write("VarLogFilename", Path.Combine(dir, "log.csv"));
                    frame.Write("VarLogMode", 0);
                    frame.Write("ButtonLogStart", 1);
                    // Deleting the directory after the start makes the next write fail: logging
                    // turns off with a 'Log write error' message, and a new start reports that it
                    // cannot start and names the file.
                    Directory.Delete(dir, true);
                    Read(frame, 1000);
                    Assert.StartsWith("Log write error: ", FdtDialog.Messages.Last());
                    Assert.Equal(0, frame.Value("VarLogActive"));
                    frame.Write("ButtonLogStart", 1);
                    Assert.StartsWith("Cannot start logging: ", FdtDialog.Messages.Last());
                    Assert.Contains("log.csv", FdtDialog.Messages.Last());
                    Assert.Equal(0, frame.Value("VarLogActive"));
                }
            }
        }
    }
}
