/*
 * Saves the current trend data to a file through the export helper, with ';' as the CSV separator,
 * then empties the trend data whatever the export returned.
 */
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemTrendSave : DataItem<int>
    {
        private DtmBo m_Bo;


        public DataItemTrendSave(Enum variable, DtmBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            ExportImportDeviceData data = new ExportImportDeviceData(m_Bo);
            data.CSVSeparator = ";";
            data.ExportToFile(VAR.VarTrendData.ToString());
            // clear value data
            m_Bo.GetDataItem<string>(VAR.VarTrendData).Value = "";

        }

    }
}
