using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Service: the restore factory settings button; its data item asks and does the work.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplaySensorService : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// Binds the page's controls to their variables by the VAR member names.
        /// </summary>
        public ctrlDisplaySensorService()
            : base(VAR.DisplaySensorService.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\SensorService.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            btRestoreFactorySettings.VariableName = VAR.ButtonRestoreFactorySettings.ToString();
        }
        #endregion
    }
}
