using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Echo Suppression
    /// </summary>
    internal class DataItemEchoSuppression : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemEchoSuppression
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemEchoSuppression(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: true)
        {
            m_Bo = bo;
            this.IsDeviceVariable = true;
        } 
        #endregion Constructors

        #region Operations

        /// <summary>
        /// on item changed, overriden
        /// </summary>
        /// <param name="frompersistentdata">is from persistent data</param>
        public override void OnItemChanged(bool frompersistentdata)
        {
            // This runs for persistent data and for device responses alike, so the panel follows
            // both loaded projects and read-back values.
            base.OnItemChanged(frompersistentdata);
            
            // Only the value 1 shows the suppression panel. Every other value hides it.
            if (this.Value == 1)
            {
                m_Bo.GetDataItem(VAR.PanelEchoSuppression).IsVisible = true;
            }
            else
            {
                m_Bo.GetDataItem(VAR.PanelEchoSuppression).IsVisible = false;
            }
        }
        #endregion Operations
    }
}
