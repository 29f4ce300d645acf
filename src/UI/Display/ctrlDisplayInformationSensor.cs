using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Information sensor: the device's hardware and firmware revisions and the product details.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayInformationSensor : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplayInformationSensor()
            : base(VAR.DisplayInformationSensor.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\InformationSensor.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            // The revisions show the device's values (Dataset DeviceWrite in the designer).
            ctrlVarHardwareRevision.VariableName = VAR.VarHardwareRevision.ToString();
            ctrlVarFirmwareRevision.VariableName = VAR.VarFirmwareRevision.ToString();
            ctrlLabelProductDetails.VariableName = VAR.LabelProductDetails.ToString();
            ctrlVarProductDetails.VariableName = VAR.VarProductDetails.ToString();
        }
        #endregion
    }
}
