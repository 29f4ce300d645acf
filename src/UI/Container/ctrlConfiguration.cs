/**
 * This class represents the GUI container of a DTM.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.GenericInterface;
using SELBERO.BaseUI.Container;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.State;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.UCL2M.UI.Display;
using SELBERO.DTM.General;
namespace SELBERO.PF.UCL2M.UI.Container
{
    /// <summary>
    /// COM-visible container whose ProgId and Guid come from DtmConsts. It builds a tree of
    /// displays and creates each display control only when GetControl is first asked for it.
    /// </summary>
    [ComVisible(true)]
    [ProgId(DtmConsts.CGUI_PROGID_CONFIGURATION)]
    [Guid(DtmConsts.CGUI_CLASSID_CONFIGURATION)]
    public class ctrlConfiguration : ctrlBaseContainerWithTree
    {
        #region Private attributes

        /// <summary>
        /// Free container defined in the Designer
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Cache of display controls keyed by display name. It is created in the constructor and
        /// filled only by GetControl, so each display control is built once and reused whenever its
        /// tree entry is chosen again.
        /// </summary>
        private Dictionary<string, ctrlBaseDisplayControl> m_ControlList;

        #endregion

        #region COM Registration Functions
        /// <summary>
        /// Register method to invoke during COM registration 
        /// </summary>
        /// <param name="t">Type supposed to be registered as COM object</param>
        [ComRegisterFunction]
        private static void ComRegister(Type t)
        {
            FDTGuiContainerControl.ComRegisterGui(t);
        }

        /// <summary>
        /// Unregister method to invoke during COM unregistration 
        /// </summary>
        /// <param name="t">Type supposed to be unregistered as COM object</param>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            FDTGuiContainerControl.ComUnregisterGui(t);
        }

        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Customized constructor
        /// </summary>
        public ctrlConfiguration()
            : base("", true, true)
        {
            // InitializeComponent runs first, so the name and size it sets are in place before the
            // header, tree and write settings are configured.
            InitializeComponent();

            this.BackColor = DtmConsts.CCOLOR_DEFBACKCOLOR;

            // Writes from this container default to the Critical mode. ctrlLogSettings does the
            // same, while ctrlConnectUpDownload keeps the base default.
            DefaultWriteValueMode = enumWriteValueMode.Critical;

            // The state-icon option is read from the current user's registry under
            // DtmConsts.CREGBASE, with NO as the fallback argument. The value is upper-cased
            // before comparing, so Yes or yes turn it on, and any other text, such as 1 or true,
            // leaves it off.
            SupportDifferentStateIcon = (ToolFunctions.GetRegValue(Registry.CurrentUser, DtmConsts.CREGBASE, "DeviceStateIcon", "NO").ToUpper() == "YES");
            VariableHelpfile = VAR.VarHelpFile.ToString();
            SetWriteMenu(VAR.ControlParameter.ToString());
            // The cache must exist before OnInitialized shows the first display, because
            // GetControl reads it without a null check.
            m_ControlList = new Dictionary<string, ctrlBaseDisplayControl>();
            // The header shows the device name and description variables. The tree buttons are
            // bound to the extended-functions display and to the upload and download buttons.
            SetHeaderVariables(VAR.VarDeviceName.ToString(), VAR.LabelDeviceDescription.ToString());
            SetTreeButttonVariables(VAR.DisplayExtendedFunctions.ToString(), VAR.ButtonUpload.ToString(), VAR.ButtonDownload.ToString());

            // Tree entries are added in display order. The second argument is 0 for a top entry
            // and 1 for the entries listed under it, and the third argument is the display the
            // entry opens.
            AddTreeItem(VAR.DisplaySensorInformation.ToString(), 0, VAR.DisplaySensorInformation.ToString());

            // A group entry opens the display of its first child. For example,
            // LabelSensorOutputConfiguration opens DisplaySensorOutputConfigurationCanOpen, so
            // choosing the group or its child reaches the same cached control.
            AddTreeItem(VAR.LabelSensorOutputConfiguration.ToString(), 0, VAR.DisplaySensorOutputConfigurationCanOpen.ToString());
            AddTreeItem(VAR.DisplaySensorOutputConfigurationCanOpen.ToString(), 1, VAR.DisplaySensorOutputConfigurationCanOpen.ToString());

            AddTreeItem(VAR.LabelSensorConfiguration.ToString(), 0, VAR.DisplaySensorConfigurationEvaluation.ToString());
            AddTreeItem(VAR.DisplaySensorConfigurationEvaluation.ToString(), 1, VAR.DisplaySensorConfigurationEvaluation.ToString());
            AddTreeItem(VAR.DisplaySensorConfigurationSychronisation.ToString(), 1, VAR.DisplaySensorConfigurationSychronisation.ToString());
            AddTreeItem(VAR.DisplaySensorConfigurationError.ToString(), 1, VAR.DisplaySensorConfigurationError.ToString());

            AddTreeItem(VAR.DisplaySensorAnalysis.ToString(), 0, VAR.DisplaySensorAnalysis.ToString());

            AddTreeItem(VAR.DisplaySensorObservationTrend.ToString(), 0, VAR.DisplaySensorObservationTrend.ToString());

            AddTreeItem(VAR.DisplaySensorService.ToString(), 0, VAR.DisplaySensorService.ToString());

            // DisplayInformation has no case in GetControl, so it is pointed at
            // DisplayInformationSensor rather than at its own name.
            AddTreeItem(VAR.DisplayInformation.ToString(), 0, VAR.DisplayInformationSensor.ToString());
            AddTreeItem(VAR.DisplayInformationSensor.ToString(), 1, VAR.DisplayInformationSensor.ToString());
            // These nodes pass no display name, so they open the display of their own name.
            AddTreeItem(VAR.DisplayInformationCANOpen.ToString(), 1);
            AddTreeItem(VAR.DisplayInformationAbout.ToString(), 1);
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "ctrlConfiguration";
            Size = new System.Drawing.Size(832, 488);
            ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Override the base class to initialize the container if necessary
        /// Don't forget to call the base class method if you use it
        /// </summary>
        protected override void OnInitialized()
        {
            // Base initialization runs first. The online view is then built and given its
            // connection state before it is handed to SetOnlineViewDisplay.
            base.OnInitialized();

            ctrlDisplayOnlineView ctrlOnline = new ctrlDisplayOnlineView();
            // The online view is initialized with this container only if it implements
            // IBaseVariableManager; otherwise it is passed on uninitialized.
            IBaseVariableManager ctrlManager = ctrlOnline as IBaseVariableManager;

            if (ctrlManager != null)
            {
                ctrlManager.InitializeControl(this);

                // IBaseVariableManager2 adds a connection-status callback. It receives true for
                // every connection state other than srCONN_DISCONNECTED.
                if (ctrlManager is IBaseVariableManager2)
                {
                    ((IBaseVariableManager2)ctrlManager).OnConnectionStatusChange((CurrentConnectionState != enumSDKConnectionState.srCONN_DISCONNECTED));
                }
            }

            SetOnlineViewDisplay(ctrlOnline);

            // The first display shown is DisplaySensorInformation, which is also the first top
            // entry of the tree.
            ShowDisplay(VAR.DisplaySensorInformation.ToString());
        }

        /// <summary>
        /// Returns the cached control for displayname or builds one. To build it, the name is
        /// parsed as a VAR member, mapped to its display class, configured, cached and returned. A
        /// name with no matching case returns null and is not cached, so it is parsed again on the
        /// next call.
        /// </summary>
        protected override ctrlBaseDisplayControl GetControl(string displayname)
        {
            ctrlBaseDisplayControl retVal = null;

            if (m_ControlList.ContainsKey(displayname))
            {
                retVal = m_ControlList[displayname];
            }
            else
            {
                ctrlBaseDisplayControl newControl = null;

                // Enum.Parse throws for a name that is not a VAR member, and the empty catch then
                // keeps VAR.Invalid, which has no case below, so such names yield null. Parsing is
                // case-sensitive, so displaysensorinformation also yields null.
                VAR varValue = VAR.Invalid;
                try
                {
                    varValue = (VAR)Enum.Parse(typeof(VAR), displayname);
                }
                catch
                {
                }

                switch(varValue)
                {
                    case VAR.DisplaySensorInformation:
                        newControl = new ctrlDisplaySensorInformation();
                        break;
                    case VAR.DisplaySensorOutputConfigurationCanOpen:
                        newControl = new ctrlDisplaySensorOutputConfigurationCanOpen();
                        break;
                    case VAR.DisplaySensorConfigurationEvaluation:
                        newControl = new ctrlDisplaySensorConfigurationEvaluation();
                        break;
                    case VAR.DisplaySensorConfigurationSychronisation:
                        newControl = new ctrlDisplaySensorConfigurationSynchronization();
                        break;
                    case VAR.DisplaySensorAnalysis:
                        newControl = new ctrlDisplaySensorAnalysis();
                        break;
                    case VAR.DisplaySensorConfigurationError:
                        newControl = new ctrlDisplaySensorConfigurationError();
                        break;
                    case VAR.DisplaySensorService:
                        newControl = new ctrlDisplaySensorService();
                        break;
                    case VAR.DisplayInformationSensor:
                        newControl = new ctrlDisplayInformationSensor();
                        break;
                    // The about entry uses ctrlDisplayInformationDTM, the same display class that
                    // the standalone ctrlAbout container docks.
                    case VAR.DisplayInformationAbout:
                        newControl = new ctrlDisplayInformationDTM();
                        break;
                    case VAR.DisplaySensorObservationTrend:
                        newControl = new ctrlDisplaySensorObservationTrend();
                        break;
                    case VAR.DisplayInformationCANOpen:
                        newControl = new ctrlDisplayInformationCANOpen();
                        break;
                }

                if (newControl != null)
                {
                    // Only controls that were actually built are cached, keyed by the exact name
                    // that was passed in.
                    m_ControlList.Add(displayname, newControl);

                    newControl.AutoScroll = true;
                    // AutoScrollMinSize takes the control's initial size before Size is
                    // overwritten to 664 x 332. Scrollbars therefore appear when the fill-docked
                    // area is smaller than that initial size.
                    newControl.AutoScrollMinSize = newControl.Size;
                    newControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    newControl.Location = new System.Drawing.Point(0, 0);
                    newControl.Name = displayname;
                    newControl.Size = new System.Drawing.Size(664, 332);
                    newControl.TabIndex = 2;
                    // The change handler is attached once, when the control is created. Because
                    // the control is cached and reused, later selections do not add further
                    // subscriptions.
                    newControl.OnChanged += new DelegateOnChanged(OnDisplayChanged);

                    retVal = newControl;
                }
            }

            return retVal;
        }

        /// <summary>
        /// A new extended-functions control is created on each call, and this method keeps no
        /// reference to it.
        /// </summary>
        protected override ctrlBaseDisplayExtendedFunctions GetExtendedFunctionsControl()
        {
            return new ctrlDisplayExtendedFunctions();
        }
    }
}
