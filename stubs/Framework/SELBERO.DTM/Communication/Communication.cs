/*
 * Stand-in for the SELBERO.DTM framework library: transaction callbacks and connect validation.
 */
using CWBaseDefinitions;
using CWGenericBase;

namespace SELBERO.DTM.Communication
{
    /// <summary>
    /// Receives the answers of requested transactions.
    /// </summary>
    public interface ITransactionCallback
    {
        void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState);

        void OnTransactionResponse(BaseTransactionInfo TInfo);
    }

    /// <summary>
    /// Checks on connect that the device at the address is one the DTM supports.
    /// </summary>
    public abstract class ConnectValidator
    {
        /// <summary>
        /// True when the device answers and is supported; otherwise errorinfo says why.
        /// </summary>
        public abstract bool Validate(CWBaseComm comm, out string errorinfo);
    }
}
