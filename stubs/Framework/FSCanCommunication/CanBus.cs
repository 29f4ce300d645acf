/*
 * Stand-in for the CAN channel of the FSCanCommunication library: a simulated CAN bus in this
 * process. Nodes (the simulated sensor) attach to it; SDO requests reach the node with
 * the addressed node id. Every request is traced so that the order of writes can be read back.
 */
using System.Collections.Generic;

namespace FSCanCommunication
{
    /// <summary>
    /// A node on the simulated CAN bus.
    /// </summary>
    public interface ICanNode
    {
        /// <summary>
        /// Node id (1..127) the node answers to.
        /// </summary>
        byte NodeId { get; }

        /// <summary>
        /// SDO upload (read). Returns 0 and the object's bytes, or an SDO abort code.
        /// </summary>
        uint SdoUpload(ushort index, byte subindex, out byte[] data);

        /// <summary>
        /// SDO download (write). Returns 0, or an SDO abort code.
        /// </summary>
        uint SdoDownload(ushort index, byte subindex, byte[] data);
    }

    /// <summary>
    /// One request seen on the bus.
    /// </summary>
    public class CanBusTraceEntry
    {
        public byte NodeId;
        public bool IsWrite;
        public ushort Index;
        public byte SubIndex;
        public byte[] Data;
        public uint AbortCode;
    }

    /// <summary>
    /// The simulated bus. Requests to a node id that no node holds time out.
    /// </summary>
    public static class CanBus
    {
        /// <summary>
        /// Abort code given for a request that no node answers (SDO protocol timed out).
        /// </summary>
        public const uint SDO_TIMEOUT = 0x05040000;

        private static readonly object s_Lock = new object();
        private static readonly List<ICanNode> s_Nodes = new List<ICanNode>();
        private static readonly List<CanBusTraceEntry> s_Trace = new List<CanBusTraceEntry>();

        public static void Attach(ICanNode node)
        {
            lock (s_Lock)
            {
                if (!s_Nodes.Contains(node))
                {
                    s_Nodes.Add(node);
                }
            }
        }

        public static void Detach(ICanNode node)
        {
            lock (s_Lock)
            {
                s_Nodes.Remove(node);
            }
        }

        /// <summary>
        /// Copy of the requests seen since the last ClearTrace.
        /// </summary>
        public static List<CanBusTraceEntry> Trace
        {
            get { lock (s_Lock) { return new List<CanBusTraceEntry>(s_Trace); } }
        }

        public static void ClearTrace()
        {
            lock (s_Lock)
            {
                s_Trace.Clear();
            }
        }

        private static ICanNode Find(byte nodeid)
        {
            return s_Nodes.Find(n => n.NodeId == nodeid);
        }

        public static uint SdoUpload(byte nodeid, ushort index, byte subindex, out byte[] data)
        {
            lock (s_Lock)
            {
                ICanNode node = Find(nodeid);
                uint abort = SDO_TIMEOUT;
                data = null;
                if (node != null)
                {
                    abort = node.SdoUpload(index, subindex, out data);
                }
                s_Trace.Add(new CanBusTraceEntry { NodeId = nodeid, IsWrite = false, Index = index, SubIndex = subindex, Data = data, AbortCode = abort });
                return abort;
            }
        }

        public static uint SdoDownload(byte nodeid, ushort index, byte subindex, byte[] data)
        {
            lock (s_Lock)
            {
                ICanNode node = Find(nodeid);
                uint abort = SDO_TIMEOUT;
                if (node != null)
                {
                    abort = node.SdoDownload(index, subindex, data);
                }
                s_Trace.Add(new CanBusTraceEntry { NodeId = nodeid, IsWrite = true, Index = index, SubIndex = subindex, Data = data, AbortCode = abort });
                return abort;
            }
        }
    }

    /// <summary>
    /// NMT commands
    /// </summary>
    public enum enumNMTType
    {
        SetStatePREOP = 0x80
    }
}
