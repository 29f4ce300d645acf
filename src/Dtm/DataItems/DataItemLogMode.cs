using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for logging mode
    /// </summary>
    internal class DataItemLogMode : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemLogMode
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemLogMode(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: true)
        {
            m_Bo = bo;
            // Value 2 is not a valid mode. It has no case below either, so it would keep the
            // before/after items visible and hide the rest.
            this.SetValidEnums(0, // off 
                1, // time-based
                3, // tolerance-based
                4); // limit-based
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
            // The before/after items are shown for every mode except off.
            bool showBeforeAfter = true;
            bool modeTime = false;
            bool modeTolerance = false;
            bool modeLimit = false;
            switch (Value)
            {
                case 0:	// off
                    showBeforeAfter = false;
                    break;
                case 1:	// time-based         
                    modeTime = true;
                    break;
                case 3:	// tolerance-based
                    modeTolerance = true;
                    break;
                case 4:	// limit-based
                    modeLimit = true;
                    break;
            }
            // Exactly one mode group is visible at a time, and none when logging is off.
            m_Bo.GetDataItem(VAR.VarLogTimeInterval).IsVisible = modeTime;
            m_Bo.GetDataItem(VAR.VarLogToleranceMode).IsVisible = modeTolerance;
            m_Bo.GetDataItem(VAR.VarLogToleranceValue).IsVisible = modeTolerance;
            m_Bo.GetDataItem(VAR.VarLogToleranceUnit).IsVisible = modeTolerance;
            m_Bo.GetDataItem(VAR.VarLogLimitMode).IsVisible = modeLimit;
            m_Bo.GetDataItem(VAR.VarLogLimitTrigger).IsVisible = modeLimit;
            m_Bo.GetDataItem(VAR.VarLogLimitValue).IsVisible = modeLimit;
            m_Bo.GetDataItem(VAR.VarLogBefore).IsVisible = showBeforeAfter;
            m_Bo.GetDataItem(VAR.VarLogAfter).IsVisible = showBeforeAfter;
        }
        #endregion Operations
    }
}
