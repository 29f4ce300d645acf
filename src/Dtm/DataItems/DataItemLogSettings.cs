/*
 * Backs the item that opens the log settings dialog. Before the dialog opens, it takes a snapshot
 * of the current values of fourteen log-related data items; Restore writes them back and Reset
 * discards them. The snapshot is null until the first UI change, and null again after Restore or
 * Reset.
 */
using System;
using System.Collections.Generic;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// configure logging settings dialog
    /// </summary>
    class DataItemLogSettings : DataItem<int>
    {
        private DtmBo m_Bo;

        /// <summary>
        /// Maps each log variable to the value object it held when the dialog was opened.
        /// </summary>
        private Dictionary<VAR, object> m_SavedLogSettingList;
     

        public DataItemLogSettings(Enum variable, DtmBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;

        }

        /// <summary>
        /// Null when no snapshot is pending.
        /// </summary>
        public Dictionary<VAR, object> SavedLogSettingList
        {
            get { return m_SavedLogSettingList; }
        }

        /// <summary>
        /// Writes each saved value back to its data item, then drops the snapshot, so a second call
        /// does nothing.
        /// </summary>
        public void Restore()
        {
            if (m_SavedLogSettingList != null)
            {
                foreach (var kvp in m_SavedLogSettingList)
                {
                    m_Bo.GetDataItem(kvp.Key).ValueObject = kvp.Value;
                }
                m_SavedLogSettingList = null;

            }
        }

        /// <summary>
        /// Reset the saved log settings
        /// </summary>
        public void Reset()
        {
            m_SavedLogSettingList = null;
        }
        

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            // A new dictionary on every call, so reopening the dialog replaces any earlier
            // snapshot instead of failing on duplicate keys.
            m_SavedLogSettingList = new Dictionary<VAR, object>();
            // save settings
            m_SavedLogSettingList.Add(VAR.VarLogFilename, m_Bo.GetDataItem(VAR.VarLogFilename).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogMode, m_Bo.GetDataItem(VAR.VarLogMode).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogDateMode, m_Bo.GetDataItem(VAR.VarLogDateMode).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogTimeInterval, m_Bo.GetDataItem(VAR.VarLogTimeInterval).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogBefore, m_Bo.GetDataItem(VAR.VarLogBefore).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogAfter, m_Bo.GetDataItem(VAR.VarLogAfter).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogToleranceMode, m_Bo.GetDataItem(VAR.VarLogToleranceMode).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogToleranceValue, m_Bo.GetDataItem(VAR.VarLogToleranceValue).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogToleranceUnit, m_Bo.GetDataItem(VAR.VarLogToleranceUnit).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogLimitMode, m_Bo.GetDataItem(VAR.VarLogLimitMode).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogLimitTrigger, m_Bo.GetDataItem(VAR.VarLogLimitTrigger).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogLimitValue, m_Bo.GetDataItem(VAR.VarLogLimitValue).ValueObject);
            m_SavedLogSettingList.Add(VAR.VarLogOutput1, m_Bo.GetDataItem(VAR.VarLogOutput1).ValueObject);  
            m_SavedLogSettingList.Add(VAR.VarLogOutput2, m_Bo.GetDataItem(VAR.VarLogOutput2).ValueObject);

            // The snapshot is taken before this call, so it holds the values the dialog started
            // from.
            m_Bo.OpenModalDialog(DtmConsts.CFUNCID_LOGSETTINGS);
           

        }

    }
}
