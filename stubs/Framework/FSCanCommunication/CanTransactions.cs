/*
 * Stand-in for the FSCanCommunication library: the CAN transactions (SDO upload and download,
 * NMT) that the DTM's commands make.
 */
using CWGenericBase;

namespace FSCanCommunication
{
    /// <summary>
    /// SDO read of one object.
    /// </summary>
    public class CanSDOUploadTransactionInfo : BaseTransactionInfo
    {
        public CanSDOUploadTransactionInfo(string communicationreference, ushort index, byte subindex)
            : base(communicationreference)
        {
            Index = index;
            SubIndex = subindex;
        }

        public ushort Index { get; private set; }

        public byte SubIndex { get; private set; }

        public static CanSDOUploadTransactionInfo MakeTransaction(string communicationreference, ushort index, byte subindex)
        {
            return new CanSDOUploadTransactionInfo(communicationreference, index, subindex);
        }

        public override string ToString()
        {
            return "SDO upload " + Index.ToString("X4") + "/" + SubIndex.ToString("X2");
        }
    }

    /// <summary>
    /// SDO write of one object.
    /// </summary>
    public class CanSDODownloadTransactionInfo : BaseTransactionInfo
    {
        public CanSDODownloadTransactionInfo(string communicationreference, ushort index, byte subindex, byte[] datarequest)
            : base(communicationreference)
        {
            Index = index;
            SubIndex = subindex;
            DataRequest = datarequest;
        }

        public ushort Index { get; private set; }

        public byte SubIndex { get; private set; }

        public byte[] DataRequest { get; private set; }

        public static CanSDODownloadTransactionInfo MakeTransaction(string communicationreference, ushort index, byte subindex, byte[] datarequest)
        {
            return new CanSDODownloadTransactionInfo(communicationreference, index, subindex, datarequest);
        }

        public override string ToString()
        {
            return "SDO download " + Index.ToString("X4") + "/" + SubIndex.ToString("X2");
        }
    }

    /// <summary>
    /// NMT command to the node.
    /// </summary>
    public class CanNMTTransactionInfo : BaseTransactionInfo
    {
        public CanNMTTransactionInfo(string communicationreference)
            : base(communicationreference)
        {
        }

        /// <summary>
        /// The simulated node's state does not change what it answers: the command is not sent.
        /// </summary>
        public static CanNMTTransactionInfo MakeTransaction(string communicationreference, enumNMTType nmttype)
        {
            return new CanNMTTransactionInfo(communicationreference);
        }
    }
}
