/*
 *  This command reads/convert Your dtm-View into the Can-Bus-specific PDOMapping Setting
 */


using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using CWGenericBase;
using CWBaseDefinitions;
using SELBERO.DTM.DataItems;
using SELBERO.PROTOCOL.CAN.Cmds;
using SELBERO.DTM;

namespace SELBERO.PF.UCL2M.DTM.Cmds
{
	[ComVisibleAttribute(false)]
    public class CanCmdPDOMapping : CanBaseCmd
    {
        // sequence is from little (value=0, index=0) up to large: 
        // important! the corresponding dtmView with be show the same sequence as here
        // the lowest byte of each value holds the bit length of the mapped object
        private static Dictionary<int, uint> m_ValueList;

        // constructor
		static CanCmdPDOMapping()
		{
			// Keys are the dtm view indices 0..6 and must stay contiguous from 0, because
			// GetBitCount treats any index below Count as a key.
			m_ValueList = new Dictionary<int, uint>();
			// Index 0 maps to 0, which means no object is mapped; IsValidForDeviceWrite refuses
			// writes while this entry is selected.
			m_ValueList.Add(0, 0x00000000);
			m_ValueList.Add(1, 0x20000110); //16 Bit
            m_ValueList.Add(2, 0x20000208); //8 Bit
            m_ValueList.Add(3, 0x20000310); //16 Bit
            m_ValueList.Add(4, 0x20000408); //8 Bit
            m_ValueList.Add(5, 0x20000508); //8 Bit
            // The lowest byte is the bit length, so this entry gives GetBitCount(6) = 0x20 = 32.
            m_ValueList.Add(6, 0x20010020); //32 Bit
        }

        // new constructor
        public CanCmdPDOMapping(BaseBo bo, ushort index, byte subindex, Enum var)
            : base(bo, index, subindex, System.Convert.ToInt32(var))
        {
        }

        /// <summary>
        /// Writing is refused only when a mapping item exists and its selection converts to 0;
        /// without the item, writing is allowed.
        /// </summary>
        public override bool IsValidForDeviceWrite
        {
            get
            {
                // This method allows commands to control write access to device depending
                // on their DataItem's values.
                bool isValid = true;
                DataItem<int> itPDOMapping = GetDataItem<int>(VarList[0]);
                if (itPDOMapping != null)
                    isValid = (uint)GetDeviceValue(itPDOMapping.Value) == 0 ? false : true;
                return isValid;
            }
        }

        /// <summary>
        /// An unknown selection or a missing item both send 0, as four bytes in machine byte order
        /// through BitConverter.
        /// </summary>
        protected override byte[] GetCmdData()
        {
            uint value = 0x00000000;
            DataItem<int> itPDOMapping = GetDataItem<int>(VarList[0]);
            if (itPDOMapping != null)
            {
                value = (uint)GetDeviceValue(itPDOMapping.Value);
            }
            return BitConverter.GetBytes(value);
        }

        // set response to Data ItemPDOMapping
        protected override bool SetCmdData(byte[] response)
        {
            bool bRet = false;
            // Shorter or null responses leave the item unchanged and report failure.
            if ((response != null) && (response.Length >= 4))
            {
                DataItem<int> itPDOMapping = GetDataItem<int>(VarList[0]);
                if (itPDOMapping != null)
                {
                    uint value = CanCmdULong.GetResponseValue(response);
                    int iValue = (int)GetDtmValue(value);
                    // The component dataset keeps the offline value, and every other dataset
                    // updates the online value.
                    if (Dataset == DATASET.DATASET_COMPONENT)
                        itPDOMapping.Value = iValue;
                    else
                        itPDOMapping.ValueOnline = iValue;
                    bRet = true;
                }
            }
            return bRet;
        }

        // Convert the DTM View to PDOMapping Values
        public override object GetDeviceValue(object devicevalue)
        {
            uint ret = 0x00000000;
            // Unknown indices fall back to 0, the same value as the empty mapping at index 0.
            int index = Convert.ToInt32(devicevalue);
            if (m_ValueList.ContainsKey(index))
            {
                ret = m_ValueList[index];
            }

			return ret;
        }

        // Convert back to DTM-View and Devicevalues
        public override object GetDtmValue(object dtmvalue)
        {
            int ret = 0x00;
            // This is a reverse lookup by value. A device value that is not in the table maps to
            // index 0, so a foreign mapping shows as empty.
            foreach (KeyValuePair<int, uint> kvp in m_ValueList)
            {
                if (kvp.Value == Convert.ToUInt32(dtmvalue))
                {
                    ret = kvp.Key;
                    break;
                }
            }

			return ret;
        }

        // get bits of the mapped object (lowest byte of the mapping value)
        public static int GetBitCount(int index)
        {
            int count = 0;
            if ((index >= 0)&&(index < m_ValueList.Count))
            {
                // Byte 0 of GetBytes is the lowest byte only on little-endian machines. For
                // example, 0x20000208 gives 8.
                count = BitConverter.GetBytes(m_ValueList[index])[0];
            }
            return count;
        }
    }
}
