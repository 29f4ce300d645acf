/*
 * Handles the restore-factory-settings command chosen in the GUI. When the device is online, it
 * asks the user to confirm and then sends a fixed 32-bit command word through the communication
 * module. It registers itself as the transaction callback, so the result arrives later in
 * OnTransactionResponse, which shows either a success box or an error message. When offline, the
 * DTM's own values are reset to their defaults instead, and this class shows no dialog of its own.
 * The item is not persistent and starts at 0.
 */
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.DataItems;
using CWBaseDefinitions;
using CWGenericBase;
using FSCanCommunication;
using System;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for Command Restore Factory Settings
    /// </summary>
    internal class DataItemCmdRestoreFactorySettings : DataItem<int>, ITransactionCallback
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemCmdRestoreFactorySettings
        /// </summary>
        /// <param name="enumitem">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemCmdRestoreFactorySettings(Enum enumitem, DtmBo bo)
            : base(enumitem, 0, IsPersistent:false)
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
            // Only the online path talks to the device; only the offline path touches the locally
            // held values.
            if (m_Bo.IsOnline)
            {
                string restoreFactorySettingsStr = m_Bo.GetLangStringMsg(VAR.MsgRestoreFactorySettings.ToString(), "");
                // No is the default button, and only an explicit Yes goes on. No and Cancel both
                // leave the device untouched.
                MSGBOXBTN result = m_Bo.DTMModule.Dialog.FdtMessageBox(restoreFactorySettingsStr, MSGBOXTYPE.fdtMsgBoxIconQuestion, MSGBOXBTNGROUP.fdtMsgBoxYesNoCancel, MSGBOXBTN.fdtMsgBoxBtnNo);
                if (result == MSGBOXBTN.fdtMsgBoxBtnYes)
                {
                    // BitConverter writes the constant as four bytes in the machine's byte order.
                    // That array is the data passed to MakeTransaction together with 0x1011 and 1.
                    byte[] cmdByteArray = BitConverter.GetBytes((uint)0x64616F6C);

                    // set data
                    m_Bo.DTMModule.CommModule.TransactionRequest(CanSDODownloadTransactionInfo.MakeTransaction(m_Bo.DTMModule.CommModule.CommunicationReference, 0x1011, 1, cmdByteArray), this);
                }
            }
            else
            {
                m_Bo.ResetAllValuesToDefault(VAR.MsgRestoreDTMFactorySettings.ToString());
            }
        }

        /// <summary>
        /// TransactionRequest trigger
        /// </summary>
        /// <param name="TBlock">Transaction Block</param>
        /// <param name="blockState">TBLOCK_STATE</param>
        public void OnTransactionBlockStateChange(CWGenericBase.TransactionBlock TBlock, CWBaseDefinitions.TBLOCK_STATE blockState)
        {

        }

        /// <summary>
        /// TransactionRequest response
        /// </summary>
        /// <param name="TInfo">Transaction Response</param>
        public void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            // Responses of any other transaction type fall through with no message.
            if (TInfo is CanSDODownloadTransactionInfo)
            {
                CanSDODownloadTransactionInfo ti = TInfo as CanSDODownloadTransactionInfo;
                // Success needs a CommError of exactly -1 and an ErrorInfo that is null or empty.
                // Any other combination goes to the failure branch.
                if (ti.CommError == -1 && string.IsNullOrEmpty(ti.ErrorInfo))
                {
                    string msg = m_Bo.GetLangStringMsg(VAR.MsgRestoreFactorySettingsSucceeded.ToString(), "");
                    m_Bo.DTMModule.Dialog.FdtMessageBox(msg);
                    //success
                }
                else
                {
                    // problem occured
                    string extra = "";
                    if (!string.IsNullOrEmpty(ti.ErrorInfo))
                    {
                        extra = "ErrorInfo: " + ti.ErrorInfo;
                    }
                    if (ti.CommError != -1)
                    {
                        // The code goes first and is joined by a space only when ErrorInfo text
                        // exists. CommError 5 with ErrorInfo "x" gives "5 ErrorInfo: x", CommError
                        // 5 alone gives "5", and ErrorInfo alone gives "ErrorInfo: x".
                        extra = ti.CommError.ToString() + (extra != "" ? " " : "") + extra;
                    }
                    string msg = m_Bo.GetLangStringMsg(VAR.MsgRestoreFactorySettingsFail.ToString(), extra);
                    m_Bo.ErrorMessage(msg);
                }
            }
        }
        #endregion Operations
    }
}
