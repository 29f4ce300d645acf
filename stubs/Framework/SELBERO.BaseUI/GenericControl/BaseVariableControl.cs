/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the base of the user
 * controls bound to variables (variable controls, diagrams, displays).
 */
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.BaseUI.Display;
using SELBERO.BaseUI.GenericInterface;
using SELBERO.PF.BaseUi.UI.Container;

namespace SELBERO.BaseUI.GenericControl
{
    /// <summary>
    /// A user control bound to a variable. Its container initialises it once it has the DTM: the
    /// control knows the connection state, registers its variables in OnInitialised, gets its
    /// language, and its child controls are initialised after it.
    /// </summary>
    public class BaseVariableControl : UserControl, IBaseVariableManager2
    {
        private string m_VariableName = "";
        private FDTBaseContainerControl m_Container;

        [DefaultValue("")]
        public string VariableName
        {
            get { return m_VariableName; }
            set
            {
                m_VariableName = value ?? "";
                OnVariableNameChanged();
            }
        }

        /// <summary>
        /// The dataset the control shows.
        /// </summary>
        public enumDataset Dataset { get; set; }

        [DefaultValue(false)]
        public bool ShowBorder
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        /// <summary>
        /// The container's display manager; null until the control is initialised.
        /// </summary>
        [Browsable(false)]
        public DisplayManager DisplayManager
        {
            get { return m_Container == null ? null : m_Container.DisplayManager; }
        }

        /// <summary>
        /// Whether the DTM is online.
        /// </summary>
        [Browsable(false)]
        public bool Connected { get; private set; }

        protected virtual void OnVariableNameChanged()
        {
        }

        /// <summary>
        /// The display manager is there: register the variables.
        /// </summary>
        protected virtual void OnInitialised()
        {
        }

        /// <summary>
        /// Called after OnInitialised (and whenever the language changes) to refresh language texts.
        /// </summary>
        public virtual void OnLanguageIdChange(string languageid)
        {
        }

        protected virtual void OnConnectionStatusChange(bool connected)
        {
            Connected = connected;
        }

        /// <summary>
        /// Writes a value from the GUI to a variable (into the DTM's dataset and, when online, the
        /// device).
        /// </summary>
        protected void WriteVariable(enumDataset dataset, string variablename, object value)
        {
            DisplayManager.WriteVariable(this, variablename, value);
        }

        void IBaseVariableManager.InitializeControl(FDTBaseContainerControl container)
        {
            m_Container = container;
            Connected = container.CurrentConnectionState == SDKTYPELIBLib.enumSDKConnectionState.srCONN_CONNECTED;
            OnInitialised();
            OnLanguageIdChange(DisplayManager.LanguageId);
            FDTBaseContainerControl.ForEach<IBaseVariableManager>(this, control => control.InitializeControl(container));
        }

        void IBaseVariableManager2.OnConnectionStatusChange(bool connected)
        {
            OnConnectionStatusChange(connected);
            FDTBaseContainerControl.ForEach<IBaseVariableManager2>(this, control => control.OnConnectionStatusChange(connected));
        }
    }
}
