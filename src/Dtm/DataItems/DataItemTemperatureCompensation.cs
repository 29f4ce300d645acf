/*
 * Persistent device variable whose value, together with the evaluation view selection, decides
 * whether the operating-temperature field is shown. The decision lives in TriggerVisibleUpdate, so
 * DataItemEvaluationViewSelection can rerun it when the view selection changes, not only when this
 * item changes.
 */
using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Temperature Compensation
    /// </summary>
    internal class DataItemTemperatureCompensation : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemTemperatureCompensation
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemTemperatureCompensation(Enum variable, DtmBo bo)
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
            TriggerVisibleUpdate();
        }

        /// <summary>
        /// Shows VarOperatingTemperature only when the view selection is nonzero and this Value is
        /// not 1. View 0 hides it whatever this value is; view 1 with Value 1 hides it; view 1 with
        /// Value 0 or 2 shows it.
        /// </summary>
        public void TriggerVisibleUpdate()
        {
            // The view selection takes precedence, so a hidden evaluation group never exposes this
            // field.
            if (m_Bo.GetDataItem<int>(VAR.VarEvaluationViewSelection).Value == 0)
            {
                m_Bo.GetDataItem(VAR.VarOperatingTemperature).IsVisible = false;
            }
            else
            {
                if (Value == 1)
                {
                    m_Bo.GetDataItem(VAR.VarOperatingTemperature).IsVisible = false;
                }
                else
                {
                    m_Bo.GetDataItem(VAR.VarOperatingTemperature).IsVisible = true;
                }
            }
        }
        #endregion Operations
    }
}
