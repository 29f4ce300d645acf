using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using CWGenericBase;
using System;
using SELBERO.DTM.Cmds;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Locator Indication
    /// </summary>
    internal class DataItemLocatorIndication : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        private BaseCmd m_CmdLocatorIndication;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemLocatorIndication
        /// </summary>
        /// <param name="enumitem">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemLocatorIndication(Enum enumitem, DtmBo bo)
            : base(enumitem, 0, IsPersistent: false)
        {
            m_Bo = bo;
            // Read-only offline, because the indication needs a connected device.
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

            // The command is looked up once and then cached. If the lookup returns null it is
            // tried again on the next click, and nothing is sent meanwhile.
            if (m_CmdLocatorIndication == null)
            {
                m_CmdLocatorIndication = m_Bo.GetCmd(Id);
            }

            if (m_CmdLocatorIndication != null)
            {
                // set data
                m_Bo.DTMModule.CommModule.TransactionRequest(m_CmdLocatorIndication.GetWriteTransaction(m_Bo.DTMModule.CommModule.CommunicationReference), m_Bo);
            }
        } 
        #endregion Operations
    }
}
