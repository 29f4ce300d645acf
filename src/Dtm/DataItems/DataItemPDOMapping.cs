/*
 * Keeps VarPDOMappingCount equal to the number of leading nonzero PDO mapping entries, out of
 * four. The count is recomputed on every GUI change, and on a device or persistent change only
 * when this item's value is 0 and the change came from persistent data. The item is read-only
 * online, so mappings can only be edited offline.
 */
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using System;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for PDO Mapping
    /// </summary>
    internal class DataItemPDOMapping : DataItem<int>
    {
        #region Fields
        DtmBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemPDOMapping
        /// </summary>
        /// <param name="variable">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemPDOMapping(DtmBo bo, Enum variable)
            : base(variable, 0, IsPersistent: true)
        {
            // Editable only offline; online, the mapping shown comes from the device.
            this.ReadOnlyOnline = enumReadOnlyHandling.ReadOnly;
            m_Bo = bo;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are Changed from TransactionResponse, ResponseUpdate or DataUpdate
        /// </summary>
        /// <param name="frompersistentdata">True if OnItemChanged is called from PersistentDataFromUI, False if OnItemChanged is called from TransactionResponse</param>
        public override void OnItemChanged(bool frompersistentdata)
        {
            base.OnItemChanged(frompersistentdata);
            // The count is refreshed here only for a zero value loaded from persistent data; other
            // non-GUI changes leave VarPDOMappingCount as it is.
            if (Value == 0)
            {
                if (frompersistentdata)
                {
                    // The count stops at the first zero entry, and later entries are not looked
                    // at. Mappings 5, 7, 0, 9 give 2; all four nonzero give 4; a zero first entry
                    // gives 0.
                    int mappingCount = 4;
                    if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping1).Value == 0)
                    {
                        mappingCount = 0;
                    }
                    else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping2).Value == 0)
                    {
                        mappingCount = 1;
                    }
                    else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping3).Value == 0)
                    {
                        mappingCount = 2;
                    }
                    else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping4).Value == 0)
                    {
                        mappingCount = 3;
                    }

                    m_Bo.GetDataItem<int>(VAR.VarPDOMappingCount).Value = mappingCount;
                }
            }
        }

        /// <summary>
        /// Trigger for DataItems which are Changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            // Same first-zero rule as in OnItemChanged. For example, 3, 0, 0, 0 gives 1.
            int mappingCount = 4;
            if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping1).Value == 0)
            {
                mappingCount = 0;
            }
            else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping2).Value == 0)
            {
                mappingCount = 1;
            }
            else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping3).Value == 0)
            {
                mappingCount = 2;
            }
            else if (m_Bo.GetDataItem<int>(VAR.VarPDOMapping4).Value == 0)
            {
                mappingCount = 3;
            }

            m_Bo.GetDataItem<int>(VAR.VarPDOMappingCount).Value = mappingCount;
        }
        #endregion Operations
    }
}
