/*
 * Switches file logging off by clearing the log-active flag each time this item is triggered from
 * the UI; the item itself is read-only offline.
 */
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemLogStop : DataItem<int>
    {
        private DtmBo m_Bo;


        public DataItemLogStop(Enum variable, DtmBo bo)
            : base(variable, 0, false)
        {
            this.ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            m_Bo.GetDataItem<int>(VAR.VarLogActive).Value = 0;
        }
    }
}
