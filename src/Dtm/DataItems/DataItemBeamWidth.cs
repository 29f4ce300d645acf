using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using System;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Beam Width
    /// </summary>
    internal class DataItemBeamWidth : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemBeamWidth
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="defaultvalue">Default value of the variable</param>
        /// <param name="bo">Bo</param>
        public DataItemBeamWidth(Enum variable, int defaultvalue, DtmBo bo)
            : base(variable, defaultvalue, IsPersistent: true)
        {
            m_Bo = bo;
        }
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for variables, to force a threshold info re-read (caused by GUI change of beam width)
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            // Changing the beam width changes the threshold, so the threshold info is read again.
            // This only happens for changes from the GUI, not for values loaded or read from the
            // device.
            m_Bo.ReadThresholdInfo();
        }

        #endregion Operations
    }
}
