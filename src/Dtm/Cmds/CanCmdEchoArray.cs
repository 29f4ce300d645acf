/*
 * Turns a CAN echo-array response into one pipe-separated string stored in the command's first
 * data object. SetCmdData reads a 7-byte header whose first byte gives the echo count, then one
 * 5-byte record per echo that the buffer holds, and ends the string with a rolling counter.
 */
using System.Text;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.CAN.Cmds;
using SELBERO.PROTOCOL.CAN;
using CWGenericBase;
using CWBaseDefinitions;

namespace SELBERO.PF.UCL2M.DTM.Cmds
{
	[ComVisibleAttribute(false)]
    public class CanCmdEchoArray : CanBaseCmd
    {
        /// <summary>
        /// Position 0 in the command's variable list, passed to GetObject to fetch the target data
        /// object.
        /// </summary>
        private const int CVARECHOARRAY = 0x00;
        /// <summary>
        /// Rolling counter kept per instance across responses; it stays within 0 to 127.
        /// </summary>
        private byte m_Counter = 0x00;
		
		// new constructor
		public CanCmdEchoArray(BaseBo bo, ushort index, int varechoarray)
            : base(bo, index, varechoarray)
		{
        }	

        protected override bool SetCmdData(byte[] response)
        {
            bool b = false;
            // check lenght of response with current abstract communication interface
            if (response != null && response.Length >= 7)
            {
                // get object from cmd base list
                CWGenericDataType dataECHOARRAY = null;
                dataECHOARRAY = GetObject(CVARECHOARRAY);
                if (dataECHOARRAY != null)
                {
                    StringBuilder sb = new StringBuilder();
                    int nrOfDetectedEchos = 0;
                    int start = 0;

                    nrOfDetectedEchos = response[start++];
                    sb.Append(nrOfDetectedEchos.ToString() + "|");
                    sb.Append(response[start++].ToString() + "|");
                    sb.Append(ToolFunctions.MakeWord(response[start], response[start + 1]).ToString() + "|");
                    start += 2;
                    sb.Append(response[start++].ToString() + "|");
                    sb.Append(response[start++].ToString() + "|");
                    sb.Append(response[start++].ToString() + "|");
                    for (int i = 0; i < nrOfDetectedEchos; i++)
                    {
                        // Only records fully inside the buffer are appended: echo i needs 7 +
                        // (i+1)*5 bytes, so with a count of 2 a 14-byte response yields just the
                        // first echo and a 17-byte one yields both.
                        if (response.Length >= 7 + (i + 1) * 5)
                        {
                            sb.Append(ToolFunctions.MakeWord(response[start], response[start + 1]).ToString() + "|");
                            start += 2;
                            sb.Append(response[start++].ToString() + "|");
                            sb.Append(response[start++].ToString() + "|");
                            sb.Append(response[start++].ToString() + "|");
                        }
                    }

                    // Simple check to provoke a process value trend change also
                    // if only the echo array changes!
                    m_Counter = (byte)((m_Counter+1) % 128);
                    sb.Append(m_Counter.ToString());
                    dataECHOARRAY.Value = sb.ToString();
                }

                // True for any response of at least 7 bytes, even when no data object was found.
                b = true;
            }
            return b;
        }
    }
}
