/*
 * Decodes a CAN response of at least four bytes as an unsigned 32-bit operating hours counter, in
 * platform byte order, and stores it as text in the command's first object.
 */
using System;
using SELBERO.DTM.BusinessObject;
using SELBERO.PROTOCOL.CAN.Cmds;

namespace SELBERO.PF.UCL2M.DTM.Cmds
{
[System.Runtime.InteropServices.ComVisible(false)]

    public class CanCmdOperatingHours : CanBaseCmd
    {
        public CanCmdOperatingHours(BaseBo bo, ushort index, byte subindex, Enum var)
            : base(bo, index, subindex, Convert.ToInt32(var))
        {

        }

        /// <summary>
        /// Returns true only when the response has at least four bytes and GetObject(0) returns an
        /// object; any extra bytes are ignored.
        /// </summary>
        protected override bool SetCmdData(byte[] response)
        {
            bool ret = false;


            if (response != null && response.Length >= 4)
            {
                CWGenericBase.CWGenericDataType hoursObject = null;
                hoursObject = GetObject(0);
                if (hoursObject != null)
                {

                    uint hours = BitConverter.ToUInt32(response, 0);
                    hoursObject.Value = hours.ToString();
                    ret = true;
                }

            }
            return ret;
        }

    }
}
