/*
 * Stand-in for the CWGenericBase library of the DTM framework: transactions and converters.
 */
using CWBaseDefinitions;

namespace CWGenericBase
{
    /// <summary>
    /// One request to the device and its answer. CommError -1 with an empty ErrorInfo means
    /// success.
    /// </summary>
    public abstract class BaseTransactionInfo
    {
        protected BaseTransactionInfo(string communicationreference)
        {
            CommunicationReference = communicationreference;
            CommError = -1;
            ErrorInfo = "";
            Dataset = DATASET.Online;
        }

        public string CommunicationReference { get; private set; }

        /// <summary>
        /// -1 on success, otherwise the error code (for SDO the abort code).
        /// </summary>
        public int CommError { get; set; }

        public string ErrorInfo { get; set; }

        /// <summary>
        /// Bytes the device answered with (reads).
        /// </summary>
        public byte[] DataResponse { get; set; }

        /// <summary>
        /// Command that made the transaction and takes its answer; null for plain requests.
        /// </summary>
        public SELBERO.DTM.Cmds.BaseCmd Cmd { get; set; }

        /// <summary>
        /// Dataset the answer of a read goes to.
        /// </summary>
        public DATASET Dataset { get; set; }

        public bool Succeeded
        {
            get { return CommError == -1 && string.IsNullOrEmpty(ErrorInfo); }
        }
    }

    /// <summary>
    /// A group of transactions, reported to callbacks as it changes state.
    /// </summary>
    public class TransactionBlock
    {
    }

    /// <summary>
    /// Base of the converters between the frame's XML and the protocol.
    /// </summary>
    public abstract class CWBaseXMLConverter
    {
        protected CWBaseXMLConverter(string systemtag)
        {
        }
    }
}
