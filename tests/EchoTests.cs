/*
 * GUI tests of the Sensor analysis page: sampling, echo selection, suppression areas, echo files
 * and the area calculations of the echo diagram. OpenPage builds the configuration GUI by its
 * ProgId in a real Form, as the frame does, and switches the tree to the page. The tests then
 * press buttons and call the diagram's non-public handlers through reflection. Sampling answers
 * arrive from the cyclic reader's thread, so the tests pump the message loop until the page
 * reaches the state they wait for. Areas compares the DTM items with the sensor's 0x4001 entries,
 * so each test checks both sides of every write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using FSCanCommunication;
using Jigfdt.Fdt100;
using SELBERO.DTM.Functions;
using SELBERO.DTM.General;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.UCL2M.UI.Controls;
using SELBERO.PF.UCL2M.UI.Display;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// Echo analysis, suppression areas and echo files on the Sensor analysis page of the
    /// Configuration GUI, opened as the frame opens it, and the rules they rest on.
    /// </summary>
    public class EchoTests
    {
        /// <summary>
        /// Answers given to the frame's message boxes.
        /// </summary>
        private static readonly MSGBOXBTN Yes = MSGBOXBTN.fdtMsgBoxBtnYes, No = MSGBOXBTN.fdtMsgBoxBtnNo;

        private static ctrlDisplaySensorAnalysis OpenPage(TestFrame frame, Form form)
        {
            // Function 100 is the configuration GUI. The form is shown so that the controls get
            // handles, and selecting the tree node is what switches the view to the sensor
            // analysis page.
            UIFunction function = (UIFunction)frame.Bo.GetFunction(100);
            Control gui = (Control)FrameHost.CreateByProgId(function.ProgId);
            ((IDtmActiveXControl)gui).Init((IDtm2)frame.Dtm, 100);
            gui.Dock = DockStyle.Fill;
            form.Size = new Size(1200, 900);
            form.Controls.Add(gui);
            form.Show();
            TreeView tree = Find<TreeView>(gui).First();
            tree.SelectedNode = tree.Nodes.Find("DisplaySensorAnalysis", true)[0];
            return Find<ctrlDisplaySensorAnalysis>(gui).First();
        }

        /// <summary>
        /// Depth-first and lazy: a match is yielded before its own children are searched.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }

        /// <summary>
        /// Calls one of the diagram's own (non-public) methods: GetPoint, the mouse and key
        /// handlers, the merge menu.
        /// </summary>
        private static object Call(ctrlEchoDiagramm diagram, string name, params object[] args)
        {
            return typeof(ctrlEchoDiagramm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(diagram, args);
        }

        /// <summary>
        /// Searches all descendants by name and takes the first match. A name that is not found
        /// throws.
        /// </summary>
        private static Control Ctl(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Only radio buttons and buttons are handled, and any other control fails the cast.
        /// </summary>
        private static void Click(Control parent, string name)
        {
            Control control = Ctl(parent, name);
            if (control is RadioButton)
            {
                ((RadioButton)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        /// <summary>
        /// Runs the GUI's messages (the cyclic reader reports from its own thread) until the
        /// condition holds.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Gives up after 10 seconds, and the final assert then fails the test rather than
            // letting it hang.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Lets about 100 ms of pending messages run even when there is nothing to wait for.
        /// </summary>
        private static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until Start is visible again, which shows that the reader has stopped, then pumps
        /// so that the last reading reaches the diagram.
        /// </summary>
        private static void SampleOnce(ctrlDisplaySensorAnalysis page)
        {
            Click(page, "btSampleStart");
            WaitFor(() => Ctl(page, "btSampleStart").Visible);
            Pump();
        }

        /// <summary>
        /// The ten areas as start|amplitude|length: the DTM's values, or the sensor's 0x4001 entries.
        /// </summary>
        private static string[] Areas(TestFrame frame, bool device)
        {
            // Area n has start, amplitude and length at subindices 3n-1, 3n and 3n+1, so area 1
            // starts at 2 and area 10 ends at 31. The bytes are combined little-endian, so C2 01
            // gives 194 + 256 = 450.
            Func<int, int, string> value = (n, k) => device
                ? frame.Sensor.Read(0x4001, (byte)(3 * n - 1 + k)).Select((b, i) => b << (8 * i)).Sum().ToString()
                : frame.Value(new[] { "VarSuppressionStartPoint", "VarSuppressionAmplitude", "VarSuppressionLength" }[k] + n).ToString();
            return Enumerable.Range(1, 10).Select(n => value(n, 0) + "|" + value(n, 1) + "|" + value(n, 2)).ToArray();
        }

        /// <summary>
        /// Pads the given areas with "0|0|0" up to ten.
        /// </summary>
        private static string[] Expected(params string[] areas)
        {
            return areas.Concat(Enumerable.Repeat("0|0|0", 10 - areas.Length)).ToArray();
        }

        /// <summary>
        /// In single mode, one reading with echoes at 150, 1000 and 2000 mm is expected, and its
        /// first echo becomes the selected one.
        /// </summary>
        [Fact]
        public void SamplingSingleContinuousAndStopThenBeamWidthAndEchoSelection()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Assert.True(frame.Dtm.Connect());
                ctrlDisplaySensorAnalysis page = OpenPage(frame, form);
                ctrlEchoDiagramm diagram = Find<ctrlEchoDiagramm>(page).First();

                // single (mode 0): one reading, then the reader stops and Start shows again
                SampleOnce(page);
                Assert.Single(diagram.EchoArrayList);
                Assert.Equal(new[] { 150, 1000, 2000 }, diagram.EchoArrayList[0].EchoList.Select(e => e.Distance));
                Assert.Equal("150", frame.Value("VarSelectedEchoDistance"));

                // continuous (mode 2) until Stop
                Click(page, "rdSampleContinous");
                Assert.Equal(2, frame.Value("VarEchoSampleMode"));
                Click(page, "btSampleStart");
                WaitFor(() => diagram.EchoArrayList.Count > 3 && Ctl(page, "btSampleStop").Visible && !Ctl(page, "btSampleStart").Visible);
                Click(page, "btSampleStop");
                WaitFor(() => Ctl(page, "btSampleStart").Visible && !Ctl(page, "btSampleStop").Visible);
                Pump();
                // Two pumps with an equal count show that no reading arrives after Stop.
                int count = diagram.EchoArrayList.Count;
                Pump();
                Assert.Equal(count, diagram.EchoArrayList.Count);

                // the wide beam raises the sensor's threshold: read again after the write
                Assert.Equal(20, diagram.ThresholdInfo.GetThreshold(10));
                frame.Write("VarBeamWidth", 2);
                // The write makes the page read the threshold again, so the threshold at 10 goes
                // from 20 to 36.
                Assert.Equal(36, diagram.ThresholdInfo.GetThreshold(10));

                // a click on the echo at 1000 mm (70 %): above the threshold of 10 % there
                Point point = new Point(50 + (int)((diagram.Width - 100) / 2000f * 1000), diagram.Height - 50 - (diagram.Height - 100) * 35 / 100);
                Call(diagram, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                // The echo appears in every one of the count readings. Its reserve is 70 minus the
                // threshold of 10, giving +60, which also turns the label green.
                Assert.Equal(new object[] { "2", "1000", "70", count.ToString(), "+60", 0 },
                    new[] { "Index", "Distance", "Ampltude", "Frequency", "Reserve", "Suppressed" }.Select(n => frame.Value("VarSelectedEcho" + n)));
                Assert.Equal(Color.Green, ((ctrlDTMVariableControl)Ctl(page, "ctrlEchoReserve")).LabelBackColor);
            }
        }

        /// <summary>
        /// Each action asks first. No changes nothing, and Yes writes both the items and the
        /// sensor.
        /// </summary>
        [Fact]
        public void AutomaticSuppressionAndClearingAskFirstAndWriteTheSensor()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Assert.True(frame.Dtm.Connect());
                ctrlDisplaySensorAnalysis page = OpenPage(frame, form);
                frame.Write("VarEchoSuppression", 1);
                SampleOnce(page);

                frame.Answer(No);
                Click(page, "btStartAutomaticEchoSuppression");
                Assert.Equal(Expected(), Areas(frame, false));
                frame.Answer(Yes);
                Click(page, "btStartAutomaticEchoSuppression");
                // echoes 150 mm 20 %, 1000 mm 70 %, 2000 mm 25 %; offsets 2 mm and 2 %
                string[] areas = Expected("148|22|4", "998|72|4", "1998|27|4");
                Assert.Equal(areas, Areas(frame, false));
                Assert.Equal(areas, Areas(frame, true));
                // an area as high as the echo at 1000 mm: the sensor suppresses it, with a reserve of 0
                frame.Write("VarSuppressionAmplitude2", 70);
                SampleOnce(page);
                ctrlEchoDiagramm diagram = Find<ctrlEchoDiagramm>(page).First();
                Point point = (Point)Call(diagram, "GetPoint", 1000, 35, true, true);
                Call(diagram, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                Assert.Equal(new object[] { "1000", "0", 1 }, new[] { "Distance", "Reserve", "Suppressed" }.Select(n => frame.Value("VarSelectedEcho" + n)));

                // Delete in the first area control clears area 1 only. Area 2 keeps the amplitude
                // of 70 written above.
                frame.Answer(Yes);
                Click(Ctl(page, "ctrlSupressionArea1"), "btDelete");
                areas = Expected("0|0|0", "998|70|4", "1998|27|4");
                Assert.Equal(areas, Areas(frame, false));
                Assert.Equal(areas, Areas(frame, true));
                frame.Answer(No);
                Click(page, "btClearSuppression");
                Assert.Equal(areas, Areas(frame, true));
                frame.Answer(Yes);
                Click(page, "btClearSuppression");
                Assert.Equal(Expected(), Areas(frame, false));
                Assert.Equal(Expected(), Areas(frame, true));
                Assert.Equal(frame.Bo.GetLangStringMsg("MsgClearAllSuppressionAreas", ""), FdtDialog.Messages.Last());
            }
        }

        /// <summary>
        /// The sample is saved, then the device is disconnected and the diagram cleared, so the
        /// loaded data can only come from the file. The threshold hashkey is compared too. The file
        /// is deleted after the using block, not in a finally block.
        /// </summary>
        [Fact]
        public void EchoFileSavedClearedLoadedBackAndFileWithoutEchoesGivesMessage()
        {
            string file = Path.Combine(Path.GetTempPath(), "echotest.csv");
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Assert.True(frame.Dtm.Connect());
                ctrlDisplaySensorAnalysis page = OpenPage(frame, form);
                ctrlEchoDiagramm diagram = Find<ctrlEchoDiagramm>(page).First();
                Func<string> echoes = () => string.Join("\n", diagram.EchoArrayList.Select(a => a.ToString())) + diagram.ThresholdInfo.Hashkey;
                SampleOnce(page);
                string recorded = echoes();
                FileDialogs.PresetFileName = file;
                Click(page, "btSaveFile");

                frame.Dtm.Disconnect();
                Click(page, "btClear");
                Assert.Empty(diagram.EchoArrayList);
                Click(page, "btLoadFile");
                Assert.Equal(recorded, echoes());

                // A file holding only a trend line has no echo data, so loading it only shows a
                // message.
                File.WriteAllText(file, "\"VarTrendData\";\"1000\"\n");
                Click(page, "btLoadFile");
                Assert.Equal("The file holds no echo data.", FdtDialog.Messages.Last());
            }
            File.Delete(file);
        }

        /// <summary>
        /// Offline, VarAutomaticEchoSuppressionAreas holds one "start|amplitude|length" per line.
        /// The automatic set replaces all ten areas, so the 700 written into area 3 is gone.
        /// </summary>
        [Fact]
        public void AutomaticSetFillsFewerAreasEmptyListClearsAllAndClearSingleOfflineStaysLocal()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarSuppressionStartPoint3", 700);
                frame.Write("VarAutomaticEchoSuppressionAreas", "100|30|20\n500|40|60");
                frame.Answer(Yes);
                frame.Write("ButtonStartAutomaticEchoSuppression", 1);
                Assert.Equal(Expected("100|30|20", "500|40|60"), Areas(frame, false));
                Assert.Equal(frame.Bo.GetLangStringMsg("MsgOverrideSuppressionAreas", ""), FdtDialog.Messages.Last());

                CanBus.ClearTrace();
                frame.Answer(Yes);
                // Clearing one area offline changes only the item: the online value keeps 500 and
                // the bus trace stays empty.
                frame.Write("ButtonClearSuppressionArea2", 1);
                Assert.Equal(Expected("100|30|20"), Areas(frame, false));
                Assert.Equal(500, frame.OnlineValue("VarSuppressionStartPoint2"));
                Assert.Empty(CanBus.Trace);

                // An empty list clears every area and gives the clear-all message instead of the
                // override message.
                frame.Write("VarAutomaticEchoSuppressionAreas", "");
                frame.Answer(Yes);
                frame.Write("ButtonStartAutomaticEchoSuppression", 1);
                Assert.Equal(Expected(), Areas(frame, false));
                Assert.Equal(frame.Bo.GetLangStringMsg("MsgClearAllSuppressionAreas", ""), FdtDialog.Messages.Last());
            }
        }

        /// <summary>
        /// Two areas cover 100 to 150 and 120 to 200. The merge keeps the lower start, the higher
        /// amplitude 45 and the furthest end, giving a length of 200 - 100 = 100.
        /// </summary>
        [Fact]
        public void MergingSelectedAreasWritesTheFurthestEndAndHighestAmplitude()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                frame.Write("VarEchoSuppression", 1);
                frame.Write("VarAutomaticEchoSuppressionAreas", "100|30|50\n120|45|80");
                frame.Answer(Yes);
                frame.Write("ButtonStartAutomaticEchoSuppression", 1);
                ctrlEchoDiagramm diagram = Find<ctrlEchoDiagramm>(OpenPage(frame, form)).First();
                // a click on the left side of each area with Shift held, the first with no selection yet
                foreach (int start in new[] { 100, 120 })
                {
                    Point point = (Point)Call(diagram, "GetPoint", start, 10, true, true);
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                    // Shift is reported down before each click, so the second click adds to the
                    // selection instead of replacing it.
                    Call(diagram, "OnKeyDown", new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
                    Call(diagram, "OnMouseDown", click);
                    Call(diagram, "OnMouseUp", click);
                }
                frame.Answer(Yes);
                Call(diagram, "MenuMergeAreas_Click", null, EventArgs.Empty);
                Assert.Equal(Expected("100|45|100"), Areas(frame, false));
            }
        }

        /// <summary>
        /// Two readings are written through VarEchoArray, one line each. Each echo gives an area 2
        /// below its distance, 2 % above its highest amplitude and 4 long, so 100 and 10 % give
        /// 98|12|4.
        /// </summary>
        [Fact]
        public void DiagramMergesReadingsAndCalculatesAreasOfMadeEchoes()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                ctrlEchoDiagramm diagram = Find<ctrlEchoDiagramm>(OpenPage(frame, form)).First();
                // 300 and 303 overlap, 1100 is near 100 %, the windows past the tenth join it
                int[] distances = { 100, 200, 300, 303, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
                string sample = "13|0|100|10|9|0|" + string.Concat(distances.Select(d => d + "|" + (d == 1100 ? 99 : d == 300 ? 50 : 10) + "|9|0|"));
                frame.Write("VarEchoArray", sample + "\n1|0|300|80|9|0|300|80|9|0|\n");
                Assert.Equal(2, diagram.EchoArrayList.Count);
                // 300 and 303 overlap, and the 80 % echo at 300 in the second reading sets the
                // amplitude, giving 298|82|7. The tenth area starts at 998, takes in 1100 and 1200
                // up to 1202, giving a length of 204, and its amplitude, 99 plus 2, is held at
                // 100.
                Assert.Equal(new[] { "98|12|4", "198|12|4", "298|82|7", "398|12|4", "498|12|4", "598|12|4", "698|12|4", "798|12|4", "898|12|4", "998|100|204" },
                    diagram.CalculateSuppressionAreas().Select(a => a.ToString()));
            }
        }
    }
}
