using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for logging ok button
    /// </summary>
    internal class DataItemLogOK : DataItem<int>
    {
        #region Fields
        DataItemLogSettings m_LogSettings;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemLogOK
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="logsettings">Log settings</param>
        public DataItemLogOK(Enum variable, DataItemLogSettings logsettings)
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

            // set current selected variable contents to data items
            m_LogSettings.Reset();
        }
        #endregion Operations
    }
}
