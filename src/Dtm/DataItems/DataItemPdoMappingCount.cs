/*
 * Keeps the PDO mapping entries in line with the configured mapping count. On each change it
 * enables mapping entries 2 to 4 for offline editing by threshold and sets entries above the count
 * to zero. A flag stops re-entrant calls while the other items are updated.
 */
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemPDOMappingCount : DataItem<int>
    {
        private DtmBo m_Bo;
        private bool m_ChangeBlocked;

        public DataItemPDOMappingCount(DtmBo bo, Enum variable)
            : base(variable, 2, true, 0)
        {
            this.ReadOnlyOnline = enumReadOnlyHandling.ReadOnly;

            m_Bo = bo;
        }

        public override void OnItemChanged(bool frompersistentdata)
        {            
            base.OnItemChanged(frompersistentdata);

            // Blocks this handler from running again while it writes the other items; the flag is
            // cleared in finally, so an exception does not leave it set.
            if (!m_ChangeBlocked)
            {
                m_ChangeBlocked = true;
                try
                {

                    int count = this.Value;

                    // Mappings 2, 3 and 4 become editable offline at counts of at least 1, 2 and
                    // 3.
                    m_Bo.GetDataItem<int>(VAR.VarPDOMapping2).IsEnabledOffline = count >= 1;
                    m_Bo.GetDataItem<int>(VAR.VarPDOMapping3).IsEnabledOffline = count >= 2;
                    m_Bo.GetDataItem<int>(VAR.VarPDOMapping4).IsEnabledOffline = count >= 3;


                    // At count 4 or more nothing is cleared; each lower count zeroes one more
                    // entry, from mapping 4 at count 3 down to mapping 1 at count 0 or below.
                    if (count <= 3)
                    {
                        m_Bo.GetDataItem<int>(VAR.VarPDOMapping4).Value = 0;
                        if (count <= 2)
                        {
                            m_Bo.GetDataItem<int>(VAR.VarPDOMapping3).Value = 0;
                            if (count <= 1)
                            {
                                m_Bo.GetDataItem<int>(VAR.VarPDOMapping2).Value = 0;
                                if (count <= 0)
                                {
                                    m_Bo.GetDataItem<int>(VAR.VarPDOMapping1).Value = 0;
                                }
                            }

                        }
                    }

                }

                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    m_ChangeBlocked = false;
                }
            }
        }

    }
}
