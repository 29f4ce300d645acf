/*
 * Toggles the visibility of the evaluation settings as one group when this persistent device
 * variable changes. Any nonzero value shows the group and 0 hides it. The operating-temperature
 * field also depends on the temperature-compensation value, so that case is delegated to
 * DataItemTemperatureCompensation, which reads this item's value back.
 */
using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for evaluation view selection
    /// </summary>
    internal class DataItemEvaluationViewSelection : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemEvaluationViewSelection
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemEvaluationViewSelection(Enum variable, DtmBo bo)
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
            // Base handling runs first, so this item's new Value is in place before
            // TriggerVisibleUpdate reads VarEvaluationViewSelection.
            base.OnItemChanged(frompersistentdata);
            // Every value except 0 counts as showing, so 1 and 2 give the same result here.
            bool showEval = Value != 0;
            ((DataItemTemperatureCompensation)m_Bo.GetDataItem(VAR.VarTemperatureCompensation)).TriggerVisibleUpdate();
            m_Bo.GetDataItem(VAR.VarSmallBeamWidth).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarMediumBeamWidth).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarWideBeamWidth).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarEchoEvaluation).IsVisible = showEval;
            // This sets only the compensation selector's own visibility. The operating-temperature
            // field that depends on it was already set by TriggerVisibleUpdate above.
            m_Bo.GetDataItem(VAR.VarTemperatureCompensation).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarForegroundSuppression).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarSensorCycleTime).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarBackgroundSuppression).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.VarPulseLength).IsVisible = showEval;
            m_Bo.GetDataItem(VAR.ButtonContextHelpEvaluation2).IsVisible = showEval;
        }
        #endregion Operations
    }
}
