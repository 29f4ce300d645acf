/*
 * Sends an NMT request to put the device into the pre-operational state each time this item is
 * triggered from the UI, using the communication object given at construction.
 */
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;
using FSCanCommunication;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemNMTSetPreop : DataItem<int>
    {
        private DtmComm m_Comm;


        public DataItemNMTSetPreop(DtmComm comm, Enum variable)
            : base(variable, 0, false)
        {
            m_Comm = comm;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            m_Comm.TransactionRequest(
                FSCanCommunication.CanNMTTransactionInfo.MakeTransaction(m_Comm.CommunicationReference,
                enumNMTType.SetStatePREOP));

        }


    }
}
