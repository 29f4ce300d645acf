using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Extended functions bar of the Configuration container: save and load the dataset, print,
    /// help. Each button's data item does the work.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayExtendedFunctions : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayExtendedFunctions
    {
        #region Constructor
        /// <summary>
        /// Binds the buttons to their data items by the VAR member names.
        /// </summary>
        public ctrlDisplayExtendedFunctions()
            : base(VAR.DisplayExtendedFunctions.ToString())
        {
            InitializeComponent();

            btSaveData.VariableName = VAR.ButtonSaveData.ToString();
            btLoadData.VariableName = VAR.ButtonLoadData.ToString();
            btPrint.VariableName = VAR.ButtonPrint.ToString();
            btHelpFile.VariableName = VAR.ButtonHelp.ToString();
        }
        #endregion
    }
}
