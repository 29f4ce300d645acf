/*
 * Checks that DTM data outlives its session. Values and visibility written through TestFrame are
 * saved as a project file and restored by a new frame opened on that file, and an item removed
 * from the file falls back to its default while the others stay. The save and load data buttons
 * take their file from FileDialogs.PresetFileName, and the print button writes its lines to that
 * same file. Help clicks are captured by replacing HelpViewer.Opener, and registration is checked
 * in the current user's registry. The tests share one temporary file, which works because the
 * assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Frame;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// Project save and reopen, data save/load, print, help and About, registration.
    /// </summary>
    public class PersistenceTests
    {
        /// <summary>
        /// One path serves as the project file, the data file and the print output.
        /// </summary>
        private static readonly string s_File = Path.Combine(Path.GetTempPath(), "persisttest.xml");

        [Fact]
        public void ReopenedProjectBringsValuesAndVisibilityBackAndLackingItemKeepsDefault()
        {
            // Deleting first keeps a file left from an earlier run from being opened as the
            // project.
            File.Delete(s_File);
            using (TestFrame frame = new TestFrame(s_File))
            {
                frame.Write("VarHeartbeatTime", 500);
                // These settings decide visibility: after reopening, weighting and small beam
                // width must be shown, and average skip count and operating temperature hidden.
                frame.Write("VarEvaluationMethod", 2);
                frame.Write("VarEvaluationViewSelection", 1);
                frame.Write("VarTemperatureCompensation", 1);
                frame.Write("VarApplicationTag", "App42");
                frame.Host.SaveProject();
            }
            using (TestFrame frame = new TestFrame(s_File))
            {
                Assert.Equal(500, frame.Value("VarHeartbeatTime"));
                Assert.Equal("App42", frame.Value("VarApplicationTag"));
                Assert.True(frame.Visible("VarWeighting") && frame.Visible("VarSmallBeamWidth"));
                Assert.False(frame.Visible("VarAverageSkipCount") || frame.Visible("VarOperatingTemperature"));
            }
            // Removing the heartbeat's element from the saved XML gives a project without that
            // item; it must load with its default of 1000, while the evaluation method still comes
            // back as 2.
            File.WriteAllText(s_File, File.ReadAllText(s_File).Replace("<Item name=\"VarHeartbeatTime\">500</Item>", ""));
            using (TestFrame frame = new TestFrame(s_File))
            {
                Assert.Equal(1000, frame.Value("VarHeartbeatTime"));
                Assert.Equal(2, frame.Value("VarEvaluationMethod"));
            }
        }

        [Fact]
        public void LoadDataTakesSavedDataBackAndReportsUnreadableFile()
        {
            using (TestFrame frame = new TestFrame())
            {
                // Save and load take this file name instead of asking through a dialog.
                FileDialogs.PresetFileName = s_File;
                frame.Write("VarHeartbeatTime", 500);
                frame.Write("VarEvaluationMethod", 2);
                // Writing 1 to a button item acts as a click.
                frame.Write("ButtonSaveData", 1);
                frame.Write("VarHeartbeatTime", 700);
                frame.Write("VarEvaluationMethod", 0);
                frame.Write("ButtonLoadData", 1);
                Assert.Equal(500, frame.Value("VarHeartbeatTime"));
                Assert.True(frame.Visible("VarWeighting"));

                // An unreadable file must raise exactly one message and leave the values loaded
                // before untouched.
                File.WriteAllText(s_File, "no data");
                frame.Write("ButtonLoadData", 1);
                Assert.Single(CWGenericBase.FdtDialog.Messages);
                Assert.Equal(500, frame.Value("VarHeartbeatTime"));
            }
        }

        [Fact]
        public void PrintListsEveryEntryWithIdentityFromOnlineDatasetAndNoValueOffline()
        {
            using (TestFrame frame = new TestFrame())
            {
                FileDialogs.PresetFileName = s_File;
                frame.Write("VarEvaluationMethod", 2);
                frame.Write("VarEvaluationViewSelection", 1);
                frame.Write("VarTemperatureCompensation", 1);
                Assert.True(frame.Dtm.Connect());
                frame.Write("ButtonPrint", 1);
                string[] lines = File.ReadAllLines(s_File).Select(l => l.Trim()).ToArray();
                Func<PrintNode, int> count = null;
                // Counts the expected lines by walking the print tree: a menu counts one line plus
                // its children, and a variable counts one unless it is printed only when visible
                // and is hidden. The lambda is declared as null first so that it can call itself.
                count = n => n is PrintMenu ? 1 + ((PrintMenu)n).SubNodes.Sum(count) : ((PrintVariable)n).OnlyIfVisible && !frame.Visible(n.Name) ? 0 : 1;
                // The file must hold one line more than the first print menu's count.
                Assert.Equal(1 + count(frame.Bo.PrintMenus[0]), lines.Length);
                Assert.Contains("Manufacturer: Dordevel+Quadalio", lines);
                Assert.Contains("Evaluation method: Low pass", lines);
                Assert.Contains("Heartbeat time: 1000 ms", lines);
                // The settings written above hide operating temperature, so its entry must be left
                // out.
                Assert.DoesNotContain(lines, l => l.StartsWith("Operating temperature"));

                frame.Dtm.Disconnect();
                frame.Write("ButtonPrint", 1);
                // Offline, the identity entry prints '-/-' instead of the online dataset's value.
                Assert.Contains("Manufacturer: -/-", File.ReadAllLines(s_File).Select(l => l.Trim()));
            }
        }

        [Fact]
        public void HelpOpensTheContextPageOrTheHelpFile()
        {
            List<string> opened = new List<string>();
            string helpfile = null;
            // The global opener is replaced by a recorder and restored in finally, so later tests
            // open help normally.
            Action<string> opener = HelpViewer.Opener;
            HelpViewer.Opener = opened.Add;
            try
            {
                using (TestFrame frame = new TestFrame())
                using (Form form = new Form())
                {
                    helpfile = (string)frame.Value("VarHelpFile");
                    // Function 190 opens the help file itself.
                    Assert.True(frame.Dtm.InvokeFunction(190));
                    Control about = (Control)FrameHost.CreateByProgId("PFUCL2MDtm.AboutControl");
                    ((IDtmActiveXControl)about).Init((IDtm2)frame.Dtm, 300);
                    form.Controls.Add(about);
                    form.Show();
                    // Lets pending window messages run after the form is shown, before the button
                    // is searched for and clicked.
                    Application.DoEvents();
                    Button help = (Button)about.Controls.Find("btHelp", true)[0];
                    help.PerformClick();
                    ((SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl)help.Parent).HelpContextId = @"html\Missing.html";
                    help.PerformClick();
                }
                // Expected order: the help file from function 190, the About page's context page,
                // then the help file again.
                Assert.Equal(new[] { helpfile, Path.Combine(Path.GetDirectoryName(helpfile), "html", "InformationDTM.html"), helpfile }, opened);
            }
            finally
            {
                HelpViewer.Opener = opener;
            }
        }

        [Fact]
        public void RegisterWritesClassEntriesAndUnregisterRemovesThem()
        {
            // Each type with a ProgId attribute is a COM class; its key is built from its GUID in
            // upper case, inside braces, under CLSID.
            List<string> keys = FrameHost.DtmAssembly.GetTypes()
                .Where(t => t.IsDefined(typeof(System.Runtime.InteropServices.ProgIdAttribute), false))
                .Select(t => @"Software\Classes\CLSID\{" + t.GUID.ToString().ToUpperInvariant() + "}").ToList();
            Assert.Equal(5, keys.Count);
            FrameHost.Register(true);
            foreach (string key in keys)
            {
                using (RegistryKey classkey = Registry.CurrentUser.OpenSubKey(key))
                {
                    Assert.NotNull(classkey);
                    // Classes whose default value starts with the prefix checked here must carry a
                    // ProgId subkey; all others must carry the FDT DTM category subkey.
                    Assert.NotNull(classkey.OpenSubKey(classkey.GetValue("").ToString().StartsWith("SELBERO") ? "ProgId" : @"Implemented Categories\FDT DTM"));
                }
            }
            FrameHost.Register(false);
            // Unregistering must remove every class key again.
            Assert.All(keys, key => Assert.Null(Registry.CurrentUser.OpenSubKey(key)));
        }
    }
}
