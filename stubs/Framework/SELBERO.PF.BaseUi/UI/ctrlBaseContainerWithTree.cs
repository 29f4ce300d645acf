/*
 * Stand-in for the SELBERO.PF.BaseUi library (the maker's DTM GUI base): the GUI container with a
 * header, a navigation tree of display pages, the extended-functions bar and the online view.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;

namespace SELBERO.PF.BaseUi.UI.Container
{
    /// <summary>
    /// The tree on the left lists the display pages (its texts are the labels of the items'
    /// names); choosing a node shows its display (GetControl), the page shown before is asked
    /// first (PrepareSetInvisible). Below the tree: the extended-functions display with its
    /// caption and the upload and download buttons. The online view sits below the page.
    /// </summary>
    public abstract class ctrlBaseContainerWithTree : FDTBaseContainerControl
    {
        private readonly ctrlHeaderControl m_Header = new ctrlHeaderControl();
        private readonly TreeView m_Tree = new TreeView();
        private readonly Panel m_LeftPanel = new Panel();
        private readonly Panel m_ExtendedFunctionsPanel = new Panel();
        private readonly BaseLabel m_ExtendedFunctionsCaption = new BaseLabel();
        private readonly BaseButton m_Upload = new BaseButton();
        private readonly BaseButton m_Download = new BaseButton();
        private readonly Panel m_DisplayPanel = new Panel();
        private ctrlBaseDisplayControl m_Current;

        protected ctrlBaseContainerWithTree(string caption, bool statuspanelvisible, bool headervisible)
            : base(statuspanelvisible)
        {
            Text = caption;
            m_Header.Dock = DockStyle.Top;
            m_Header.Height = 30;
            m_Header.BackColor = Color.FromArgb(181, 192, 203);
            m_Header.Visible = headervisible;
            m_Tree.Dock = DockStyle.Fill;
            m_Tree.HideSelection = false;
            m_Tree.AfterSelect += (s, e) => ShowDisplay((string)e.Node.Tag);
            m_ExtendedFunctionsCaption.Dock = DockStyle.Top;
            m_ExtendedFunctionsPanel.Dock = DockStyle.Bottom;
            m_ExtendedFunctionsPanel.Height = m_ExtendedFunctionsCaption.Height;
            m_ExtendedFunctionsPanel.Controls.Add(m_ExtendedFunctionsCaption);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            m_Upload.AutoSize = true;
            m_Download.AutoSize = true;
            buttons.Controls.Add(m_Upload);
            buttons.Controls.Add(m_Download);
            m_LeftPanel.Dock = DockStyle.Left;
            m_LeftPanel.Width = 220;
            m_LeftPanel.Controls.AddRange(new Control[] { m_Tree, m_ExtendedFunctionsPanel, buttons });
            m_DisplayPanel.Dock = DockStyle.Fill;
            Controls.AddRange(new Control[] { m_DisplayPanel, m_LeftPanel, m_Header });
            // The status panel (the base's first control) is docked first, the page panel last.
            Controls[0].SendToBack();
        }

        #region What the container implements

        /// <summary>
        /// The display of the name, or null.
        /// </summary>
        protected abstract ctrlBaseDisplayControl GetControl(string displayname);

        protected abstract ctrlBaseDisplayExtendedFunctions GetExtendedFunctionsControl();

        #endregion

        protected void SetHeaderVariables(string devicename, string devicefamily)
        {
            m_Header.VariableDeviceName = devicename;
            m_Header.VariableDeviceFamily = devicefamily;
        }

        /// <summary>
        /// The variables of the extended-functions caption and of the upload and download buttons.
        /// </summary>
        protected void SetTreeButttonVariables(string extendedfunctions, string upload, string download)
        {
            m_ExtendedFunctionsCaption.VariableName = extendedfunctions;
            m_Upload.VariableName = upload;
            m_Download.VariableName = download;
        }

        /// <summary>
        /// Adds a node below the last node of the level above (level 0: a root) that opens the
        /// display of its own name.
        /// </summary>
        protected void AddTreeItem(string name, int level)
        {
            AddTreeItem(name, level, name);
        }

        /// <summary>
        /// Adds a node below the last node of the level above (level 0: a root) that opens the
        /// display of the display name.
        /// </summary>
        protected void AddTreeItem(string name, int level, string displayname)
        {
            TreeNodeCollection nodes = m_Tree.Nodes;
            for (int i = 0; i < level && nodes.Count > 0; i++)
            {
                nodes = nodes[nodes.Count - 1].Nodes;
            }
            nodes.Add(new TreeNode(name) { Name = name, Tag = displayname });
        }

        /// <summary>
        /// Shows the online view below the display pages.
        /// </summary>
        protected void SetOnlineViewDisplay(ctrlBaseDisplayControl display)
        {
            display.Dock = DockStyle.Bottom;
            Controls.Add(display);
            Controls.SetChildIndex(display, 0);
            m_DisplayPanel.BringToFront();
        }

        /// <summary>
        /// Shows the display of the name (created, bound and kept on its first showing) and selects
        /// its node.
        /// </summary>
        protected void ShowDisplay(string displayname)
        {
            ctrlBaseDisplayControl display = GetControl(displayname);
            if (display == null || display == m_Current || (m_Current != null && !m_Current.PrepareSetInvisible()))
            {
                return;
            }
            if (m_Current != null)
            {
                m_Current.Visible = false;
            }
            if (display.Parent == null)
            {
                m_DisplayPanel.Controls.Add(display);
                InitializeDisplay(display);
            }
            display.Visible = true;
            m_Current = display;
            foreach (TreeNode node in GetNodes(m_Tree.Nodes))
            {
                if ((string)node.Tag == displayname && (m_Tree.SelectedNode == null || (string)m_Tree.SelectedNode.Tag != displayname))
                {
                    m_Tree.SelectedNode = node;
                    break;
                }
            }
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            foreach (TreeNode node in GetNodes(m_Tree.Nodes))
            {
                node.Text = DisplayManager.DianavLoc.GetLabel(node.Name, DisplayManager.LanguageId, node.Name, "GLOBAL");
            }
            m_Tree.ExpandAll();
            ctrlBaseDisplayExtendedFunctions extendedfunctions = GetExtendedFunctionsControl();
            extendedfunctions.Dock = DockStyle.Fill;
            m_ExtendedFunctionsPanel.Height += extendedfunctions.Height;
            m_ExtendedFunctionsPanel.Controls.Add(extendedfunctions);
            extendedfunctions.BringToFront();
            InitializeDisplay(extendedfunctions);
        }

        private static IEnumerable<TreeNode> GetNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in GetNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
