/*
 * Stand-in for the SELBERO.PROTOCOL.CAN framework library: commands that read and write one
 * CANopen object by SDO, with the byte encodings of its data types (little-endian).
 */
using System;
using System.Text;

using CWGenericBase;
using FSCanCommunication;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.DataItems;

namespace SELBERO.PROTOCOL.CAN.Cmds
{
    /// <summary>
    /// A command on object index/subindex.
    /// </summary>
    public abstract class CanBaseCmd : BaseCmd
    {
        protected CanBaseCmd(BaseBo bo, ushort index, int variable)
            : this(bo, index, 0, new int[] { variable })
        {
        }

        protected CanBaseCmd(BaseBo bo, ushort index, byte subindex, int variable)
            : this(bo, index, subindex, new int[] { variable })
        {
        }

        protected CanBaseCmd(BaseBo bo, ushort index, byte subindex, int[] variables)
            : base(bo, variables)
        {
            Index = index;
            SubIndex = subindex;
        }

        public ushort Index { get; private set; }

        public byte SubIndex { get; private set; }

        public override BaseTransactionInfo GetReadTransaction(string communicationreference)
        {
            CanSDOUploadTransactionInfo ti = CanSDOUploadTransactionInfo.MakeTransaction(communicationreference, Index, SubIndex);
            ti.Cmd = this;
            return ti;
        }

        public override BaseTransactionInfo GetWriteTransaction(string communicationreference)
        {
            CanSDODownloadTransactionInfo ti = CanSDODownloadTransactionInfo.MakeTransaction(communicationreference, Index, SubIndex, GetWriteData());
            ti.Cmd = this;
            return ti;
        }

        /// <summary>
        /// Offline value of the first item as a number; 0 when there is none.
        /// </summary>
        protected long GetItemNumber()
        {
            DataItem item = Bo.GetDataItem(VarList[0]);
            return item != null ? Convert.ToInt64(item.ValueObject) : 0;
        }

        /// <summary>
        /// Puts a value into the first item in the command's dataset.
        /// </summary>
        protected bool SetItemValue(object value)
        {
            CWGenericDataType data = GetObject(0);
            if (data != null)
            {
                data.Value = value;
            }
            return true;
        }
    }

    /// <summary>
    /// UNSIGNED8 object of an item, or a fixed byte.
    /// </summary>
    public class CanCmdByte : CanBaseCmd
    {
        private readonly byte? m_FixedValue;

        public CanCmdByte(BaseBo bo, ushort index, int subindex, Enum variable)
            : base(bo, index, (byte)subindex, Convert.ToInt32(variable))
        {
        }

        /// <summary>
        /// Writes the fixed value.
        /// </summary>
        public CanCmdByte(BaseBo bo, ushort index, int subindex, byte value)
            : base(bo, index, (byte)subindex, new int[0])
        {
            m_FixedValue = value;
        }

        protected override byte[] GetCmdData()
        {
            return new byte[] { m_FixedValue.HasValue ? m_FixedValue.Value : (byte)GetItemNumber() };
        }

        protected override bool SetCmdData(byte[] response)
        {
            return response != null && response.Length >= 1 && (m_FixedValue.HasValue || SetItemValue((int)response[0]));
        }
    }

    /// <summary>
    /// UNSIGNED16 object.
    /// </summary>
    public class CanCmdUShort : CanBaseCmd
    {
        public CanCmdUShort(BaseBo bo, ushort index, int subindex, Enum variable)
            : base(bo, index, (byte)subindex, Convert.ToInt32(variable))
        {
        }

        protected override byte[] GetCmdData()
        {
            return BitConverter.GetBytes((ushort)GetItemNumber());
        }

        protected override bool SetCmdData(byte[] response)
        {
            return response != null && response.Length >= 2 && SetItemValue((int)BitConverter.ToUInt16(response, 0));
        }
    }

    /// <summary>
    /// UNSIGNED32 values.
    /// </summary>
    public static class CanCmdULong
    {
        public static uint GetResponseValue(byte[] response)
        {
            return BitConverter.ToUInt32(response, 0);
        }
    }

    /// <summary>
    /// VISIBLE_STRING object.
    /// </summary>
    public class CanCmdString : CanBaseCmd
    {
        public CanCmdString(BaseBo bo, ushort index, int subindex, Enum variable)
            : base(bo, index, (byte)subindex, Convert.ToInt32(variable))
        {
        }

        protected override byte[] GetCmdData()
        {
            DataItem item = Bo.GetDataItem(VarList[0]);
            return Encoding.ASCII.GetBytes(item != null ? DataItem.ToInvariantString(item.ValueObject) : "");
        }

        protected override bool SetCmdData(byte[] response)
        {
            return response != null && SetItemValue(Encoding.ASCII.GetString(response).TrimEnd('\0'));
        }
    }

    /// <summary>
    /// UNSIGNED32 object shown as decimal text in one item and as hexadecimal text in another.
    /// </summary>
    public class CanCmdStringHEX : CanBaseCmd
    {
        public CanCmdStringHEX(BaseBo bo, ushort index, int subindex, Enum variable, Enum variablehex)
            : base(bo, index, (byte)subindex, new int[] { Convert.ToInt32(variable), Convert.ToInt32(variablehex) })
        {
        }

        protected override bool SetCmdData(byte[] response)
        {
            if (response == null || response.Length < 4)
            {
                return false;
            }
            uint value = CanCmdULong.GetResponseValue(response);
            SetItemValue(value.ToString());
            CWGenericDataType hex = GetObject(1);
            if (hex != null)
            {
                hex.Value = value.ToString("X8");
            }
            return true;
        }
    }

    /// <summary>
    /// COB-ID object (UNSIGNED32) holding base + the item's value; reading takes the 11-bit
    /// identifier less the base.
    /// </summary>
    public class CanCmdCobId : CanBaseCmd
    {
        private readonly uint m_Base;

        public CanCmdCobId(BaseBo bo, ushort index, int subindex, Enum variable, uint cobidbase)
            : base(bo, index, (byte)subindex, Convert.ToInt32(variable))
        {
            m_Base = cobidbase;
        }

        protected uint CobId
        {
            get { return m_Base + (uint)GetItemNumber(); }
        }

        protected override byte[] GetCmdData()
        {
            return BitConverter.GetBytes(CobId);
        }

        protected override bool SetCmdData(byte[] response)
        {
            return response != null && response.Length >= 4 && SetItemValue((int)((CanCmdULong.GetResponseValue(response) & 0x7FF) - m_Base));
        }
    }

    /// <summary>
    /// Writes the COB-ID (base + the item's value) with the PDO valid (enable) or invalid
    /// (bit 31 set).
    /// </summary>
    public class CanCmdPDOEnableDisable : CanCmdCobId
    {
        private readonly bool m_Enable;

        public CanCmdPDOEnableDisable(BaseBo bo, ushort index, int subindex, Enum variable, bool enable, uint cobidbase)
            : base(bo, index, subindex, variable, cobidbase)
        {
            m_Enable = enable;
        }

        protected override byte[] GetCmdData()
        {
            return BitConverter.GetBytes(m_Enable ? CobId & 0x7FFFFFFFu : CobId | 0x80000000u);
        }
    }
}
