/*
 * Stand-in for the SELBERO.PF.BaseUi library (the maker's DTM GUI base): the GUI container that
 * the frame creates for a user interface function and hands the DTM.
 */
using System;
using System.Windows.Forms;

using CWGenericBase;
using Jigfdt.Fdt100;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.Display;
using SELBERO.BaseUI.GenericInterface;
using SELBERO.PF.BaseUi.UI.Display;

namespace SELBERO.PF.BaseUi.UI.Container
{
    /// <summary>
    /// A GUI container. Init gives it the DTM: it makes its display manager, binds its controls
    /// and displays, passes the DTM's connection state on to them and shows it (with a mark once
    /// stored data was changed) in its status panel.
    /// </summary>
    public class FDTBaseContainerControl : UserControl, IDtmActiveXControl
    {
        private readonly Label m_Status = new Label();
        private CWBaseDTM m_Dtm;
        private string m_WriteMenu;
        private bool m_Changed;

        public FDTBaseContainerControl(bool statuspanelvisible)
        {
            m_Status.Dock = DockStyle.Bottom;
            m_Status.Height = 20;
            m_Status.Visible = statuspanelvisible;
            Controls.Add(m_Status);
        }

        #region Properties

        /// <summary>
        /// Null until Init.
        /// </summary>
        public DisplayManager DisplayManager { get; private set; }

        public bool StatusPanelVisible
        {
            get { return m_Status.Visible; }
            set { m_Status.Visible = value; }
        }

        /// <summary>
        /// The variable that holds the help file.
        /// </summary>
        public string VariableHelpfile { get; set; }

        public enumWriteValueMode DefaultWriteValueMode { get; set; }

        public bool SupportDifferentStateIcon { get; set; }

        public enumSDKConnectionState CurrentConnectionState
        {
            get { return m_Dtm != null && m_Dtm.IsOnline ? enumSDKConnectionState.srCONN_CONNECTED : enumSDKConnectionState.srCONN_DISCONNECTED; }
        }

        #endregion

        /// <summary>
        /// Names the menu the container's values are written in.
        /// </summary>
        public void SetWriteMenu(string menuname)
        {
            m_WriteMenu = menuname;
        }

        #region IDtmActiveXControl

        public bool Init(IDtm2 dtm, int functionId)
        {
            m_Dtm = (CWBaseDTM)dtm;
            DisplayManager = new DisplayManager(this, m_Dtm) { WriteMenuName = m_WriteMenu };
            m_Dtm.BOModule.OnlineStateChanged += Bo_OnlineStateChanged;
            ForEach<IBaseVariableManager>(this, control => control.InitializeControl(this));
            Bo_OnlineStateChanged(m_Dtm.IsOnline);
            OnInitialized();
            return true;
        }

        /// <summary>
        /// Asks every display whether it may be hidden.
        /// </summary>
        public bool PrepareToRelease()
        {
            bool release = true;
            ForEach<ctrlBaseDisplayControl>(this, display => release &= display.PrepareSetInvisible());
            return release;
        }

        #endregion

        /// <summary>
        /// Runs at the end of Init, when the controls are bound.
        /// </summary>
        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// Binds a control added after Init (a display, for example) and gives it the connection
        /// state.
        /// </summary>
        protected void InitializeDisplay(Control control)
        {
            ((IBaseVariableManager)control).InitializeControl(this);
            ((IBaseVariableManager2)control).OnConnectionStatusChange(m_Dtm.IsOnline);
        }

        /// <summary>
        /// A display changed stored data (its OnChanged).
        /// </summary>
        protected void OnDisplayChanged(object sender, EventArgs e)
        {
            m_Changed = true;
            ShowConnectionState(m_Dtm.IsOnline);
        }

        /// <summary>
        /// Calls the action for every control of the type below the parent; a control of the type
        /// passes it on to its own children itself.
        /// </summary>
        internal static void ForEach<T>(Control parent, Action<T> action) where T : class
        {
            Control[] children = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(children, 0);
            foreach (Control child in children)
            {
                T control = child as T;
                if (control != null)
                {
                    action(control);
                }
                else
                {
                    ForEach(child, action);
                }
            }
        }

        private void Bo_OnlineStateChanged(bool online)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(Bo_OnlineStateChanged), online);
                return;
            }
            ForEach<IBaseVariableManager2>(this, control => control.OnConnectionStatusChange(online));
            ShowConnectionState(online);
        }

        private void ShowConnectionState(bool online)
        {
            m_Status.Text = DisplayManager.DianavLoc.GetLabel(online ? "LabelOnline" : "LabelOffline", DisplayManager.LanguageId, online ? "Online" : "Offline", "GLOBAL") + (m_Changed ? " *" : "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Dtm != null)
            {
                m_Dtm.BOModule.OnlineStateChanged -= Bo_OnlineStateChanged;
                DisplayManager.Close();
            }
            base.Dispose(disposing);
        }
    }
}
