/*
 * Stand-in for the SELBERO.PROTOCOL.CAN framework library: communication of a CAN DTM over the
 * CAN channel (the simulated bus of FSCanCommunication).
 */
using CWGenericBase;
using FSCanCommunication;
using SELBERO.DTM.Communication;
using SELBERO.PROTOCOL.CAN.BusinessObject;

namespace SELBERO.PROTOCOL.CAN.Communication
{
    public abstract class CanDeviceComm : CWBaseComm
    {
        private byte m_NodeId;

        protected CanDeviceComm(bool validateonconnect, string[] protocolids)
            : base(validateonconnect, protocolids)
        {
        }

        /// <summary>
        /// The channel addresses the node id of the DTM's node id item.
        /// </summary>
        protected override bool OpenChannel(out string errorinfo)
        {
            m_NodeId = ((CanBaseBo)BOModule).NodeId;
            errorinfo = "";
            if (m_NodeId < 1 || m_NodeId > 127)
            {
                errorinfo = "Node id " + m_NodeId;
                return false;
            }
            CommunicationReference = "CAN:" + m_NodeId;
            return true;
        }

        protected override void Execute(BaseTransactionInfo transaction)
        {
            uint abort = 0;
            CanSDOUploadTransactionInfo upload = transaction as CanSDOUploadTransactionInfo;
            CanSDODownloadTransactionInfo download = transaction as CanSDODownloadTransactionInfo;
            if (upload != null)
            {
                byte[] data;
                abort = CanBus.SdoUpload(m_NodeId, upload.Index, upload.SubIndex, out data);
                transaction.DataResponse = data;
            }
            else if (download != null)
            {
                abort = CanBus.SdoDownload(m_NodeId, download.Index, download.SubIndex, download.DataRequest);
            }
            if (abort != 0)
            {
                transaction.CommError = unchecked((int)abort);
                transaction.ErrorInfo = transaction + ": SDO abort 0x" + abort.ToString("X8") + " (node " + m_NodeId + ")";
                transaction.DataResponse = null;
            }
        }
    }

    /// <summary>
    /// Converter between the frame's XML and CAN.
    /// </summary>
    public class CanXMLConverter : CWBaseXMLConverter
    {
        public CanXMLConverter(string systemtag)
            : base(systemtag)
        {
        }
    }

    /// <summary>
    /// Accepts the device at the node when its identity object 0x1018 shows the vendor id,
    /// product code and revision number given. The further criteria (hardware and software
    /// revision) are checked by no caller here and are left unset.
    /// </summary>
    public class CanConnectValidator : ConnectValidator
    {
        private readonly uint m_VendorId;
        private readonly uint m_ProductCode;
        private readonly uint m_RevisionNumber;

        public CanConnectValidator(CWBaseDTM dtm, uint manufacturerid, uint devicetypeid, uint subdevicetypeid, string hardwarerevision, string softwarerevision)
        {
            m_VendorId = manufacturerid;
            m_ProductCode = devicetypeid;
            m_RevisionNumber = subdevicetypeid;
        }

        public override bool Validate(CWBaseComm comm, out string errorinfo)
        {
            errorinfo = "";
            uint[] expected = new uint[] { m_VendorId, m_ProductCode, m_RevisionNumber };
            for (byte sub = 1; sub <= 3; sub++)
            {
                CanSDOUploadTransactionInfo ti = CanSDOUploadTransactionInfo.MakeTransaction(comm.CommunicationReference, 0x1018, sub);
                comm.TransactionRequest(ti);
                if (!ti.Succeeded || ti.DataResponse == null || ti.DataResponse.Length < 4)
                {
                    errorinfo = ti.ErrorInfo;
                    return false;
                }
                uint value = System.BitConverter.ToUInt32(ti.DataResponse, 0);
                if (value != expected[sub - 1])
                {
                    errorinfo = "1018/" + sub + " = 0x" + value.ToString("X8");
                    return false;
                }
            }
            return true;
        }
    }
}
