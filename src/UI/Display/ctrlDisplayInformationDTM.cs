using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// About: the DTM's device group, version and build date (the Configuration tree's About node and the About function).
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayInformationDTM : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplayInformationDTM()
            : base(VAR.DisplayInformationAbout.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\InformationDTM.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            ctrlLabelDisplayInformation.VariableName = VAR.LabelDisplayInformation.ToString();
            ctrlVarDeviceGroup.VariableName = VAR.VarDeviceGroup.ToString();
            ctrlVarDtmVersion.VariableName = VAR.VarDtmVersion.ToString();
            ctrlVarDtmBuildDate.VariableName = VAR.VarDtmBuildDate.ToString();
        }
        #endregion
    }
}
