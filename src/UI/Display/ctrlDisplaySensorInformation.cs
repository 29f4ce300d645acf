using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Sensor information: the identity values read from the device, the three tags and the operating hours.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplaySensorInformation : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplaySensorInformation()
            : base(VAR.DisplaySensorInformation.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\SensorInformation.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            // The identity items show the device's values (Dataset DeviceWrite in the designer);
            // the tags are edited in the DTM's dataset.
            ctrlVarDeviceManufacturer.VariableName = VAR.VarDeviceManufacturer.ToString();
            ctrlVarDeviceName.VariableName = VAR.VarDeviceName.ToString();
            ctrlVarDeviceFamily.VariableName = VAR.VarDeviceFamily.ToString();
            ctrlVarDevicePartNumber.VariableName = VAR.VarDevicePartNumber.ToString();
            ctrlVarDeviceSerial.VariableName = VAR.VarDeviceSerial.ToString();
            ctrlVarApplicationTag.VariableName = VAR.VarApplicationTag.ToString();
            ctrlVarFunctionTag.VariableName = VAR.VarFunctionTag.ToString();
            ctrlVarLocationTag.VariableName = VAR.VarLocationTag.ToString();
            ctrlVarOperationHours.VariableName = VAR.VarOperationHours.ToString();
        }
        #endregion
    }
}
