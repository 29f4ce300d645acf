using System.Runtime.InteropServices;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Online view of the Configuration container: the current distance read from the device.
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayOnlineView : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// The distance text shows the online value (Dataset DeviceWrite in the designer).
        /// </summary>
        public ctrlDisplayOnlineView()
            : base(VAR.DisplayOnlineView.ToString())
        {
            InitializeComponent();

            ctrlVarDistanceText.VariableName = VAR.VarDistanceText.ToString();
        }
        #endregion
    }
}
