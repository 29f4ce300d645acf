using SELBERO.DTM.BusinessObject;
using System;
using SELBERO.DTM.DataItems;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for visibilty of sync controlling data items depending on chosen enum
    /// </summary>
    internal class DataItemSelectedSyncRole : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemSelectedSyncRole
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemSelectedSyncRole(Enum variable, DtmBo bo)
            : base(variable, 0, IsPersistent: true)
        {
            m_Bo = bo;
            this.IsDeviceVariable = true;
        }

        #endregion Constructors

        #region Operations

        /// <summary>
        /// on item changed, overriden
        /// </summary>
        /// <param name="frompersistentdata">is from persistent data</param>
        public override void OnItemChanged(bool frompersistentdata)
        {
            base.OnItemChanged(frompersistentdata);
            bool showMaster = false;
            bool showSync = false;
            // 1 is master, 2 is slave, and any other value hides all three items.
            switch (Value)
            {
                case 1: // Sync Master
                    showMaster = true;
                    break;
                case 2: //Sync Slave
                    showSync = true;
                    break;
            }
            m_Bo.GetDataItem(VAR.LabelSyncCycleTime).IsVisible = showMaster;
            // The sync group is shown for both roles. The cycle time is shown only for the master
            // and the master node id only for the slave.
            m_Bo.GetDataItem(VAR.VarSyncGroup).IsVisible = showSync | showMaster;
            m_Bo.GetDataItem(VAR.VarSyncMasterNodeId).IsVisible = showSync;
        }
        #endregion Operations
    }
}
