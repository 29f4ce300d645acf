/*
 * Loads trend data from a file through the import helper. It first empties the loaded-trend
 * variable, then imports into it, passing the trend data name and a fallback message for files
 * without trend information.
 */
using System;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemTrendOpen : DataItem<int>
    {

        private DtmBo m_Bo;


        public DataItemTrendOpen(Enum variable, DtmBo bo)
            : base(variable, 0, false)
        {
            this.ReadOnlyOffline = enumReadOnlyHandling.ReadOnlyNoModify;

            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            ExportImportDeviceData data = new ExportImportDeviceData(m_Bo);
            // The ';' separator matches the one used by the trend save and log start items when
            // they write files.
            data.CSVSeparator = ";";
            // clear value data
            m_Bo.GetDataItem<string>(VAR.VarTrendDataLoad).Value = "";
            data.ImportFromFile(VAR.VarTrendDataLoad.ToString(), VAR.VarTrendData.ToString(),
                m_Bo.GetLangString(VAR.MsgDataFileLoadErrorNoTrendInformation.ToString(), "Invalid File"));

        }

    }
}
