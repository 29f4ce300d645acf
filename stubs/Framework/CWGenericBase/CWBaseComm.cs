/*
 * Stand-in for the CWGenericBase library of the DTM framework: the communication module that
 * sends a DTM's transactions to its device.
 */
using System.Collections.Generic;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;

namespace CWGenericBase
{
    public abstract class CWBaseComm
    {
        private readonly object m_Lock = new object();
        private readonly bool m_ValidateOnConnect;

        /// <summary>
        /// Communication for the protocols; with validateonconnect the connect validator checks
        /// the device before the DTM goes online.
        /// </summary>
        protected CWBaseComm(bool validateonconnect, string[] protocolids)
        {
            m_ValidateOnConnect = validateonconnect;
            ProtocolIds = protocolids;
        }

        public CWBaseDTM DTMModule { get; internal set; }

        public BaseBo BOModule
        {
            get { return DTMModule.BOModule; }
        }

        public IList<string> ProtocolIds { get; private set; }

        /// <summary>
        /// Reference of the open channel; transactions made for another reference are not sent.
        /// </summary>
        public string CommunicationReference { get; protected set; }

        public bool IsConnected { get; private set; }

        public void TransactionRequest(BaseTransactionInfo transaction)
        {
            TransactionRequest(transaction, null);
        }

        /// <summary>
        /// Sends the transaction, takes a read's answer into its command's items and reports
        /// to the callback.
        /// </summary>
        public void TransactionRequest(BaseTransactionInfo transaction, ITransactionCallback callback)
        {
            lock (m_Lock)
            {
                if (IsConnected && transaction.CommunicationReference == CommunicationReference)
                {
                    Execute(transaction);
                    if (transaction.Succeeded && transaction.Cmd != null && transaction.DataResponse != null
                        && !BOModule.ProcessResponse(transaction))
                    {
                        transaction.CommError = 0;
                        transaction.ErrorInfo = "Invalid answer of " + transaction;
                    }
                }
                else
                {
                    transaction.CommError = 0;
                    transaction.ErrorInfo = "Not connected";
                }
            }
            if (callback != null)
            {
                callback.OnTransactionResponse(transaction);
            }
        }

        /// <summary>
        /// Sends the transaction and fills its answer or error.
        /// </summary>
        protected abstract void Execute(BaseTransactionInfo transaction);

        /// <summary>
        /// Opens the channel to the device; false with the reason when there is none.
        /// </summary>
        protected abstract bool OpenChannel(out string errorinfo);

        protected abstract void GetCommunicationHelpers(string protocolid, out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator);

        internal bool Connect(out string errorinfo)
        {
            CWBaseXMLConverter converter;
            ConnectValidator validator;
            GetCommunicationHelpers(ProtocolIds[0], out converter, out validator);
            if (!OpenChannel(out errorinfo))
            {
                return false;
            }
            IsConnected = true;
            if (m_ValidateOnConnect && validator != null && !validator.Validate(this, out errorinfo))
            {
                IsConnected = false;
                return false;
            }
            return true;
        }

        internal void Disconnect()
        {
            IsConnected = false;
            CommunicationReference = null;
        }
    }
}
