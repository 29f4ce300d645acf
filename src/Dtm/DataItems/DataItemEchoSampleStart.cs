using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for starting online echo view in the evaluation tab
    /// </summary>
    internal class DataItemEchoSampleStart : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemEchoSampleStart
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemEchoSampleStart(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: false)
        {
            m_Bo = bo;
            this.ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            int readCount = 0;
            // The count of readings: mode 0 (single) reads once, mode 1 (50 cycles) 50 times. Any
            // other mode (continuous) gives 0 and reads until stopped.
            switch (m_Bo.GetDataItem<int>(VAR.VarEchoSampleMode).Value)
            {
                case 0: // single
                    readCount = 1;
                    break;
                case 1: // 50 cycles
                    readCount = 50;
                    break;
            }
            // The previous online echo is cleared before the reader starts so old data is not
            // shown with the new sample.
            m_Bo.GetDataItem<string>(VAR.VarEchoArray).ValueOnline = "";
            m_Bo.CyclicEchoArrayReader.StartCountDownRead(readCount);
            // Enabled is set after the countdown is armed. Stop only clears Enabled.
            m_Bo.CyclicEchoArrayReader.Enabled = true;
        } 
        #endregion Operations
    }
}
