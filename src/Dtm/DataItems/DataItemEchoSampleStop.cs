using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for stop of online view in evaluation tab
    /// </summary>
    internal class DataItemEchoSampleStop : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemEchoSampleStop
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemEchoSampleStop(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: false)
        {
            m_Bo = bo;
            // The button is hidden from the start and cannot be used offline, because stopping
            // only makes sense while sampling runs online.
            this.IsEnabledOffline = false;
            this.IsVisible = false;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            // Only stops the cyclic reader. The echo data already read is kept.
            m_Bo.CyclicEchoArrayReader.Enabled = false;
        } 
        #endregion Operations
    }
}
