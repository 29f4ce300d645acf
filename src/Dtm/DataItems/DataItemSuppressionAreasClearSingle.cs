/*
 * Clears one suppression area after the user confirms. The button's own Id, read as a VAR, selects
 * the key in SuppressionItemList, so each such button relies on sharing its Id with an area key.
 * Each item of that area is set to 0 and, when online, written to the device through its command,
 * with the business object receiving the responses.
 */
using SELBERO.DTM.BusinessObject;
using System;
using CWBaseDefinitions;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.Cmds;
using CWGenericBase;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Clearing suppression single area button
    /// </summary>
    internal class DataItemSuppressionAreasClearSingle : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemSuppressionAreaClearSingle
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemSuppressionAreasClearSingle(Enum variable, DtmBo bo)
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
            string msgAsk = m_Bo.GetLangStringMsg(VAR.MsgClearSuppressionArea.ToString(),"");
            // The default button is No, and only Yes clears the area.
            if (m_Bo.DTMModule.Dialog.FdtMessageBox(msgAsk, MSGBOXTYPE.fdtMsgBoxIconQuestion, MSGBOXBTNGROUP.fdtMsgBoxYesNoCancel, MSGBOXBTN.fdtMsgBoxBtnNo) == MSGBOXBTN.fdtMsgBoxBtnYes)
            {
                bool isOnline = m_Bo.IsOnline;
                CWBaseComm comm = m_Bo.DTMModule.CommModule;
                // Only the items listed under this button's key are touched; other areas keep
                // their values.
                foreach (DataItem<int> di in m_Bo.SuppressionItemList[(VAR)Id])
                {
                    di.Value = 0;
                    if (isOnline)
                    {
                        BaseCmd cmd = m_Bo.GetCmd(di.Id);
                        // An item without a command is cleared locally only, even when online.
                        if (cmd != null)
                        {
                            comm.TransactionRequest(cmd.GetWriteTransaction(comm.CommunicationReference, di.Id), m_Bo);
                        }
                    }
                }
            }
        }

        #endregion Operations
    }
}
