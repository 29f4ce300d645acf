/*
 * Stand-in for the FDT frame application (the host program): its window. It lists the DTM's
 * visible functions, opens a user interface function's control (by its ProgId, handed the DTM),
 * invokes action functions, connects, disconnects, uploads, downloads and saves the project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Jigfdt.Fdt100;
using SELBERO.DTM.Functions;

namespace Frame
{
    public class FrameForm : Form, IFdtContainer
    {
        private readonly FrameHost m_Host;
        private readonly ListBox m_Functions = new ListBox();
        private readonly TabControl m_Views = new TabControl();
        private readonly Label m_State = new Label();

        public FrameForm(string projectfile)
        {
            Text = "FDT frame";
            Size = new Size(1100, 700);
            m_Host = new FrameHost(this, projectfile);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            AddButton(buttons, "Open", (s, e) => OpenSelectedFunction());
            AddButton(buttons, "Connect", (s, e) => { m_Host.Dtm.Connect(); ShowState(); });
            AddButton(buttons, "Disconnect", (s, e) => { m_Host.Dtm.Disconnect(); ShowState(); });
            AddButton(buttons, "Upload", (s, e) => m_Host.Dtm.Upload());
            AddButton(buttons, "Download", (s, e) => m_Host.Dtm.Download());
            AddButton(buttons, "Save project", (s, e) => SaveProject());
            m_State.AutoSize = true;
            m_State.Padding = new Padding(0, 6, 0, 0);
            buttons.Controls.Add(m_State);

            m_Functions.Dock = DockStyle.Left;
            m_Functions.Width = 220;
            m_Functions.DoubleClick += (s, e) => OpenSelectedFunction();
            foreach (BaseFunction function in m_Host.Dtm.GetFunctions())
            {
                if (function.IsVisible)
                {
                    m_Functions.Items.Add(new FunctionEntry(function, m_Host.Dtm.BOModule.GetLangString(function.LabelVariable, function.LabelVariable)));
                }
            }
            m_Views.Dock = DockStyle.Fill;
            Controls.Add(m_Views);
            Controls.Add(m_Functions);
            Controls.Add(buttons);
            ShowState();
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void ShowState()
        {
            m_State.Text = m_Host.Dtm.IsOnline ? "online" : "offline";
        }

        private void SaveProject()
        {
            if (m_Host.ProjectFile != null)
            {
                m_Host.SaveProject();
            }
        }

        private void OpenSelectedFunction()
        {
            FunctionEntry entry = m_Functions.SelectedItem as FunctionEntry;
            if (entry != null)
            {
                OpenFunction(entry.Function, false);
            }
        }

        /// <summary>
        /// A user interface function opens its control in a tab (or modally in a dialog); an
        /// action function runs.
        /// </summary>
        public void OpenFunction(BaseFunction function, bool modal)
        {
            UIFunction uifunction = function as UIFunction;
            if (uifunction == null)
            {
                m_Host.Dtm.InvokeFunction(function.FunctionId);
                return;
            }
            Control control = (Control)FrameHost.CreateByProgId(uifunction.ProgId);
            ((IDtmActiveXControl)control).Init((IDtm2)m_Host.Dtm, function.FunctionId);
            control.Dock = DockStyle.Fill;
            string title = m_Host.Dtm.BOModule.GetLangString(function.LabelVariable, function.LabelVariable);
            if (modal)
            {
                using (Form dialog = new Form { Text = title, Size = new Size(control.Width + 20, control.Height + 40), StartPosition = FormStartPosition.CenterParent })
                {
                    dialog.Controls.Add(control);
                    dialog.FormClosing += (s, e) => e.Cancel = !((IDtmActiveXControl)control).PrepareToRelease();
                    dialog.ShowDialog(this);
                }
            }
            else
            {
                TabPage page = new TabPage(title);
                page.Controls.Add(control);
                m_Views.TabPages.Add(page);
                m_Views.SelectedTab = page;
            }
        }

        #region IFdtContainer

        /// <summary>
        /// The systemTag argument is ignored in this stub: it always answers for its single DTM and
        /// returns false only when the function id is unknown, whereas an FDT frame uses the tag to
        /// pick which DTM's dialog to open.
        /// </summary>
        public bool OpenDialogUserInterface(string systemTag, int functionId)
        {
            BaseFunction function = m_Host.Dtm.BOModule.GetFunction(functionId);
            if (function != null)
            {
                OpenFunction(function, true);
            }
            return function != null;
        }

        #endregion

        private class FunctionEntry
        {
            public FunctionEntry(BaseFunction function, string label)
            {
                Function = function;
                Label = label;
            }

            public BaseFunction Function { get; private set; }

            public string Label { get; private set; }

            public override string ToString()
            {
                return Label + " (" + Function.FunctionId + ")";
            }
        }
    }
}
