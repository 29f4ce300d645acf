using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for logging cancel button
    /// </summary>
    internal class DataItemLogCancel : DataItem<int>
    {
        #region Fields
        DataItemLogSettings m_LogSettings;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemLogCancel
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="logsettings">Log settings</param>
        public DataItemLogCancel(Enum variable, DataItemLogSettings logsettings)
            : base(variable, 0, IsPersistent: false)
        {
            m_LogSettings = logsettings;
        }
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            // restore saved log settings in data items
            m_LogSettings.Restore();
        }
        #endregion Operations
    }
}
