using System;
using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Log settings (function 400, modal): file name, log mode with its parameters, before/after
    /// counts. OK keeps the settings and Cancel restores them (their data items); both close the
    /// dialog.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayLogSettings : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// The mode's data item shows only the parameters of the selected mode, so the time,
        /// tolerance and limit groups share their rows.
        /// </summary>
        public ctrlDisplayLogSettings()
            : base(VAR.DisplayLogSettings.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\LogSettings.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            ctrlVarLogFilename.VariableName = VAR.VarLogFilename.ToString();
            ctrlVarLogMode.VariableName = VAR.VarLogMode.ToString();
            ctrlVarLogDateMode.VariableName = VAR.VarLogDateMode.ToString();
            ctrlVarLogTimeInterval.VariableName = VAR.VarLogTimeInterval.ToString();
            ctrlVarLogToleranceMode.VariableName = VAR.VarLogToleranceMode.ToString();
            ctrlVarLogToleranceValue.VariableName = VAR.VarLogToleranceValue.ToString();
            ctrlVarLogToleranceUnit.VariableName = VAR.VarLogToleranceUnit.ToString();
            ctrlVarLogLimitMode.VariableName = VAR.VarLogLimitMode.ToString();
            ctrlVarLogLimitValue.VariableName = VAR.VarLogLimitValue.ToString();
            ctrlVarLogLimitTrigger.VariableName = VAR.VarLogLimitTrigger.ToString();
            ctrlVarLogBefore.VariableName = VAR.VarLogBefore.ToString();
            ctrlVarLogAfter.VariableName = VAR.VarLogAfter.ToString();
            btLogOK.VariableName = VAR.ButtonLogOK.ToString();
            btLogCancel.VariableName = VAR.ButtonLogCancel.ToString();
        }
        #endregion

        #region Event handling
        /// <summary>
        /// OK and Cancel: closes the dialog; the modal form closes after the click, when the
        /// button's data item has run.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
        #endregion
    }
}
