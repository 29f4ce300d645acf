/*
 * Shows or hides the four evaluation-method parameters whenever this persistent device variable
 * changes, whether the change comes from the device, the GUI or persistent data. Each value
 * selects one fixed visibility pattern on items fetched from the business object.
 */
using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for changing visibilty of evaluation method parameters.
    /// </summary>
    internal class DataItemEvaluationMethod : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Persistent device variable with default 0. Through the default branch below, 0 hides all
        /// four parameters.
        /// </summary>
        public DataItemEvaluationMethod(Enum variable, DtmBo bo)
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
            base.OnItemChanged(frompersistentdata);
            // Every branch sets all four items, so no item keeps a stale visibility from an
            // earlier value. Value 1 shows only the skip count, and value 2 shows the other three.
            // Any other value, 0 included, hides all four.
            switch (Value)
            {
                case 1: // Average
                    m_Bo.GetDataItem(VAR.VarAverageSkipCount).IsVisible = true;
                    m_Bo.GetDataItem(VAR.VarWeighting).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarSkipTime).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarAllowedDeviation).IsVisible = false;
                    break;
                case 2: // Low pass
                    m_Bo.GetDataItem(VAR.VarAverageSkipCount).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarWeighting).IsVisible = true;
                    m_Bo.GetDataItem(VAR.VarSkipTime).IsVisible = true;
                    m_Bo.GetDataItem(VAR.VarAllowedDeviation).IsVisible = true;
                    break;
                default:
                    m_Bo.GetDataItem(VAR.VarAverageSkipCount).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarWeighting).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarSkipTime).IsVisible = false;
                    m_Bo.GetDataItem(VAR.VarAllowedDeviation).IsVisible = false;
                    break;
            }
        }
        #endregion Operations
    }
}
