using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Sensor configuration, error: the no-echo mode.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplaySensorConfigurationError : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplaySensorConfigurationError()
            : base(VAR.DisplaySensorConfigurationError.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\SensorConfigurationError.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            ctrlVarNoEchoMode.VariableName = VAR.VarNoEchoMode.ToString();
        }
        #endregion
    }
}
