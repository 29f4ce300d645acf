/*
 * Stand-in for the SELBERO.PROTOCOL.CAN framework library: the business object of a CAN DTM.
 */
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;

namespace SELBERO.PROTOCOL.CAN.BusinessObject
{
    public abstract class CanBaseBo : BaseBo
    {
        protected CanBaseBo(string datapath, bool connectdatavalidation, bool cyclicreading)
            : base(datapath, connectdatavalidation, cyclicreading)
        {
        }

        /// <summary>
        /// Node id of the device: the value of the item marked as the CAN node id.
        /// </summary>
        public byte NodeId
        {
            get
            {
                foreach (DataItem item in DataItems)
                {
                    if (item.ExtensionVariable == enumExtensionVariable.CanNodeId)
                    {
                        return (byte)ToolFunctions.ToInt(DataItem.ToInvariantString(item.ValueObject));
                    }
                }
                return 0;
            }
        }
    }
}
