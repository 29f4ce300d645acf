/*
 * Clears every suppression area after the user confirms. It sets each item in each entry of
 * SuppressionItemList to 0 and, when online, queues one write transaction per item that has a
 * command. The business object is passed as the callback, so responses are handled there rather
 * than in this class.
 */
using SELBERO.DTM.BusinessObject;
using CWBaseDefinitions;
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.Cmds;
using CWGenericBase;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Clearing suppression area Button
    /// </summary>
    internal class DataItemSuppressionAreasClearAll : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemSuppressionAreaClearAll
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemSuppressionAreasClearAll(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: false)
        {
            m_Bo = bo;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            string msgAsk = m_Bo.GetLangStringMsg(VAR.MsgClearAllSuppressionAreas.ToString(), "");
            // Only Yes proceeds; No, the default, and Cancel leave all values unchanged.
            if (m_Bo.DTMModule.Dialog.FdtMessageBox(msgAsk, MSGBOXTYPE.fdtMsgBoxIconQuestion, MSGBOXBTNGROUP.fdtMsgBoxYesNoCancel, MSGBOXBTN.fdtMsgBoxBtnNo) == MSGBOXBTN.fdtMsgBoxBtnYes)
            {
                // The online state is read once, so every item in this pass is treated the same
                // way.
                bool isOnline = m_Bo.IsOnline;
                CWBaseComm comm = m_Bo.DTMModule.CommModule;
                foreach (System.Collections.Generic.KeyValuePair<VAR, System.Collections.Generic.List<DataItem<int>>> kvp in m_Bo.SuppressionItemList)
                {
                    foreach (DataItem<int> di in kvp.Value)
                    {
                        di.Value = 0;
                        // Offline, only the local value is zeroed.
                        if (isOnline)
                        {
                            BaseCmd cmd = m_Bo.GetCmd(di.Id);
                            // Items that have no command are zeroed locally without a device
                            // write.
                            if (cmd != null)
                            {
                                // One transaction is sent per item, carrying its Id, so N entries
                                // of three items each produce 3N requests.
                                comm.TransactionRequest(cmd.GetWriteTransaction(comm.CommunicationReference, di.Id), m_Bo);
                            }
                        }
                    }
                }
            }
        } 
        #endregion Operations
    }
}
