/*
 * Drives the DTM's user-interface functions through real WinForms controls. Open creates a
 * function's control by its ProgId, binds it to the frame's DTM and docks it in a shown form. The
 * tree and name helpers then walk the resulting control hierarchy to reach pages and variable
 * controls. Choose imitates a user's list pick, including the committed-selection event, so that
 * the DTM's write rules run. The tests check that configuration pages and About show their data,
 * that enum choices drive visibility and refusal, that a grid edit reaches its item, and that the
 * connect dialog's buttons decide whether device or DTM data wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Jigfdt.Fdt100;
using SELBERO.DTM.Functions;
using SELBERO.PF.UCL2M.UI.Container;
using SELBERO.PF.UCL2M.UI.Controls;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// The GUI functions as the frame opens them: Configuration, About, connect data validation.
    /// </summary>
    public class GuiTests
    {
        /// <summary>
        /// Creates the function's control by its ProgId, hands it the DTM and shows it in the form.
        /// </summary>
        internal static Control Open(TestFrame frame, Form form, int functionid)
        {
            // The function id selects a function from the business object, and its ProgId names
            // the control class to create; an id whose function is not a UIFunction makes this
            // cast throw.
            Control control = (Control)Frame.FrameHost.CreateByProgId(((UIFunction)frame.Bo.GetFunction(functionid)).ProgId);
            ((IDtmActiveXControl)control).Init((IDtm2)frame.Dtm, functionid);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // Showing the form creates the window handles, and WinForms reports Visible as true
            // only for controls whose parents are shown, so the later Visible assertions depend on
            // this.
            form.Show();
            return control;
        }

        /// <summary>
        /// Yields every descendant depth first, each control before its own children; the root
        /// itself is not part of the result.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Flattens a tree the same way, each node before its child nodes, so nested pages are
        /// reached too.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>
        /// Reads a VariableName property by reflection, so controls of any type can be asked; a
        /// control without that property gives an empty string, which callers treat as having no
        /// variable.
        /// </summary>
        private static string VariableName(Control control)
        {
            PropertyInfo property = control.GetType().GetProperty("VariableName");
            return property == null ? "" : (string)property.GetValue(control, null);
        }

        /// <summary>
        /// First throws when no variable control carries the name, so a mistyped name fails the
        /// test at this call.
        /// </summary>
        internal static ctrlDTMVariableControl Find(Control root, string name)
        {
            return All(root).OfType<ctrlDTMVariableControl>().First(c => c.VariableName == name);
        }

        /// <summary>
        /// Selecting a tree node is how the configuration control switches pages, and the node's
        /// Tag holds the page's display name. Single requires exactly one TreeView under the
        /// container, and Last makes the last matching node in depth-first order win when tags
        /// repeat.
        /// </summary>
        internal static void ShowPage(Control container, string displayname)
        {
            TreeView tree = All(container).OfType<TreeView>().Single();
            tree.SelectedNode = Nodes(tree.Nodes).Last(n => (string)n.Tag == displayname);
        }

        /// <summary>
        /// The user chooses the enum item of the value in the variable control's list.
        /// </summary>
        private static void Choose(TestFrame frame, Control root, string name, int value)
        {
            // The value is an enum index: its language text is looked up and the list position of
            // that text is selected, so value 2 selects the entry showing GetEnumTexts(name)[2].
            ComboBox combo = All(Find(root, name)).OfType<ComboBox>().Single();
            combo.SelectedIndex = combo.Items.IndexOf(frame.Dtm.Resource.GetEnumTexts(name)[value]);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // protected raiser is invoked by reflection to make the control write to the DTM as it
            // would for a user's pick.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ConfigurationOpensEveryTreePageAndAboutShowsDtmInformation()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Control config = Open(frame, form, 100);
                // GetControl is non-public and is reached by reflection; it maps a node's tag to
                // its page control.
                MethodInfo getcontrol = typeof(ctrlConfiguration).GetMethod("GetControl", BindingFlags.Instance | BindingFlags.NonPublic);
                HashSet<Control> pages = new HashSet<Control>();
                // Every node, nested ones included, is shown in turn, and its page must exist and
                // be visible.
                foreach (TreeNode node in Nodes(All(config).OfType<TreeView>().Single().Nodes))
                {
                    ShowPage(config, (string)node.Tag);
                    Control page = (Control)getcontrol.Invoke(config, new object[] { node.Tag });
                    Assert.True(page != null, node.Name);
                    // The node's text must differ from its name, so the tree shows a text rather
                    // than the raw node name.
                    Assert.NotEqual(node.Name, node.Text);
                    if (page != null)
                    {
                        Assert.True(page.Visible, node.Name);
                        pages.Add(page);
                    }
                }
                // The set counts distinct page controls, so nodes that lead to the same page count
                // once; 11 distinct pages are expected.
                Assert.Equal(11, pages.Count);
                foreach (Control control in All(config))
                {
                    string name = VariableName(control);
                    // Every name has its language text; names other than Var* are labels only.
                    Assert.True(name == "" || frame.Dtm.Resource.GetText("GLOBAL", name) != null && (frame.Bo.GetDataItem(name) != null || !name.StartsWith("Var")), name);
                    // No leaf control may show a text beginning with '#'; the control's name and
                    // text go into the failure message.
                    Assert.False(control.Controls.Count == 0 && control.Text.StartsWith("#"), control.Name + " " + control.Text);
                }

                // About opens in its own form, which the test disposes itself because the using
                // block covers only the configuration form.
                Control about = Open(frame, new Form(), 300);
                ctrlDTMVariableControl group = Find(about, "VarDeviceGroup");
                Assert.Contains(group.Controls.OfType<Label>(), c => c.Text == "Device group");
                Assert.Equal("UC*-L2M-B16", group.Controls.OfType<TextBox>().Single().Text);
                Assert.Equal("1.0.0.8", All(Find(about, "VarDtmVersion")).OfType<TextBox>().Single().Text);
                // The build date is compared in the current culture's short date format, as the
                // text box shows it.
                Assert.Equal(new DateTime(2024, 8, 27).ToShortDateString(), All(Find(about, "VarDtmBuildDate")).OfType<TextBox>().Single().Text);
                about.FindForm().Dispose();
            }
        }

        [Fact]
        public void EnumChoicesInVariableControlsRunTheirRulesAndARefusedOneShowsTheStoredValue()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Control config = Open(frame, form, 100);
                // Weighting starts hidden; choosing evaluation method 2 must store 2, show the
                // weighting and skip-time controls, and hide the average skip count.
                ShowPage(config, "DisplaySensorConfigurationEvaluation");
                Assert.False(Find(config, "VarWeighting").Visible);
                Choose(frame, config, "VarEvaluationMethod", 2);
                Assert.Equal(2, frame.Value("VarEvaluationMethod"));
                Assert.True(Find(config, "VarWeighting").Visible && Find(config, "VarSkipTime").Visible);
                Assert.False(Find(config, "VarAverageSkipCount").Visible);

                ShowPage(config, "DisplaySensorOutputConfigurationCanOpen");
                // Choosing count index 3 is expected to enable the fourth mapping list.
                Choose(frame, config, "VarPDOMappingCount", 3);
                Assert.True(All(Find(config, "VarPDOMapping4")).OfType<ComboBox>().Single().Enabled);
                // Mappings 1 and 2 accept value 6, but the third 6 is refused. The test then
                // expects mapping 3 to hold 0 and the count item to hold 2, and the third list
                // must show the stored 'None' rather than the rejected choice.
                Choose(frame, config, "VarPDOMapping1", 6);
                Choose(frame, config, "VarPDOMapping2", 6);
                Choose(frame, config, "VarPDOMapping3", 6);
                Assert.Equal(new object[] { 6, 6, 0, 2 }, new[] { frame.Value("VarPDOMapping1"), frame.Value("VarPDOMapping2"), frame.Value("VarPDOMapping3"), frame.Value("VarPDOMappingCount") });
                Assert.Equal("None", All(Find(config, "VarPDOMapping3")).OfType<ComboBox>().Single().Text);
            }
        }

        [Fact]
        public void SyncCycleTimeGridEditIsValidatedAndReachesItsItem()
        {
            using (TestFrame frame = new TestFrame())
            using (Form form = new Form())
            {
                Control config = Open(frame, form, 100);
                // The sync role is written before the page is shown; with role 1, the page's
                // single grid is expected to be visible.
                frame.Write("VarSelectedSyncRole", 1);
                ShowPage(config, "DisplaySensorConfigurationSychronisation");
                DataGridView grid = All(config).OfType<DataGridView>().Single();
                Assert.True(grid.Visible);
                // Row 1, column 1 maps to VarSyncCycleTime2. The edit must store 50, leave an
                // UPDATE:name=value record in VarValidateVariable, and leave the accepted value in
                // the cell.
                grid.Rows[1].Cells[1].Value = 50;
                Assert.Equal(50, frame.Value("VarSyncCycleTime2"));
                Assert.Equal("UPDATE:VarSyncCycleTime2=50", frame.Value("VarValidateVariable"));
                Assert.Equal(50, grid.Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void ConnectDataValidationUploadTakesDeviceDataAndDownloadWritesDtmData()
        {
            using (TestFrame frame = new TestFrame())
            {
                string choice = null;
                // Each time the DTM asks the frame for a dialog, this hook opens that function in
                // a fresh form and clicks the button named by choice; the dialog must have closed
                // itself.
                frame.OnOpenDialog = id =>
                {
                    Form dialog = new Form();
                    Control control = Open(frame, dialog, id);
                    ((Button)control.Controls.Find(choice, true).Single()).PerformClick();
                    Assert.True(dialog.IsDisposed);
                };
                // With the offline value 1500 and download chosen, connecting must write it to the
                // sensor, where it is read back from object 0x1017, subindex 0, as a 16-bit value.
                frame.Write("VarHeartbeatTime", 1500);
                choice = "btDownload";
                frame.Dtm.Connect();
                Assert.Equal(1500, BitConverter.ToUInt16(frame.Sensor.Read(0x1017, 0), 0));
                frame.Dtm.Disconnect();
                // The DTM value is then changed to 2000 and upload is chosen, so connecting must
                // replace it with the device's 1500 and leave the device unchanged.
                frame.Write("VarHeartbeatTime", 2000);
                choice = "btUpload";
                frame.Dtm.Connect();
                Assert.Equal(1500, frame.Value("VarHeartbeatTime"));
                Assert.Equal(1500, BitConverter.ToUInt16(frame.Sensor.Read(0x1017, 0), 0));
                // Each connect opened the same dialog function, 500, once.
                Assert.Equal(new[] { 500, 500 }, frame.OpenedFunctions);
            }
        }
    }
}
