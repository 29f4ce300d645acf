using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.PROTOCOL.CAN.Cmds;
using SELBERO.PROTOCOL.CAN;
using CWGenericBase;
using CWBaseDefinitions;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.DTM.Cmds
{
	[ComVisibleAttribute(false)]
	public class CanCmdThreshold : CanBaseCmd
	{
		private const int CVARTHRESHOLD = 0x00;

		// new constructor
		public CanCmdThreshold(BaseBo bo, ushort index, int varthreshold)
			: base(bo, index, varthreshold)
		{
		}
		protected override bool SetCmdData(byte[] response)
		{
			bool b = false;
			// check lenght of response with current abstract communication interface
			// minimum length of buffer ist 17
			if ((response != null) && (response.Length >= 17))
			{
				// get object from cmd list
				CWGenericDataType dataTHRESHOLD = null;
				// The result is stored as ThresholdInfo's Hashkey rather than the raw bytes.
				dataTHRESHOLD = GetObject(CVARTHRESHOLD);
				if (dataTHRESHOLD != null)
				{
					dataTHRESHOLD.Value = new ThresholdInfo(response).Hashkey;
				}

				// Success depends only on the 17-byte minimum length, not on whether the object
				// exists.
				b = true;
			}

			return b;
		}
	}
}
