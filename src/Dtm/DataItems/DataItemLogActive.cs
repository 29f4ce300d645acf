using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for logging visibility of buttons
    /// </summary>
    internal class DataItemLogActive : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemLogActive
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemLogActive(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: false)
        {
            // Cleared on disconnect so that after reconnecting the start button is shown again.
            this.ResetOfflineValueOnDisconnect = true;
            m_Bo = bo;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are Changed from TransactionResponse, ResponseUpdate or DataUpdate
        /// </summary>
        /// <param name="frompersistentdata">True if OnItemChanged is called from PersistentDataFromUI, False if OnItemChanged is called from TransactionResponse</param>
        public override void OnItemChanged(bool frompersistentdata)
        {
            base.OnItemChanged(frompersistentdata);
            // Any nonzero value counts as started.
            bool logstarted = Value != 0;
            m_Bo.GetDataItem(VAR.ButtonLogStart).IsVisible = !logstarted;
            m_Bo.GetDataItem(VAR.ButtonLogStop).IsVisible = logstarted;
            // While logging runs (online), the settings button is read-only. When it is not running,
            // it falls back to the RW switch handling.
            m_Bo.GetDataItem(VAR.ButtonLogSettings).ReadOnlyOnline = logstarted ? enumReadOnlyHandling.ReadOnly : enumReadOnlyHandling.RWSwitch;
        }
        #endregion Operations
    }
}
