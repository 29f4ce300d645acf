using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using System;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for exports echo data
    /// </summary>
    public class DataItemExportEchoData : DataItem<int>
    {
        #region Fields
        BaseBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemExportEchoData
        /// </summary>
        /// <param name="enumitem">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemExportEchoData(Enum enumitem, BaseBo bo)
            : base(enumitem, 0, IsPersistent: false)
        {
            m_Bo = bo;
        } 
        #endregion Constructors

        #region Operations
        /// <summary>
        /// Trigger for Variables which are changed from DTM GUI selection
        /// </summary>
        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            ExportImportDeviceData exportImport = new ExportImportDeviceData(m_Bo);
            exportImport.CSVSeparator = ";";
            // Writes the echo array to the file as the main data and threshold info as an extra
            // column, separated by ";". The import expects the same layout.
            exportImport.ExportToFile(VAR.VarEchoArray.ToString(), new string[] { VAR.VarThresholdInfo.ToString() });

            // free cache as fast as possible
            m_Bo.GetDataItem<string>(VAR.VarEchoArray).Value = "";
            // Both strings are cleared once the export is done. A second export without new
            // sampling or import has no echo data left.
            m_Bo.GetDataItem<string>(VAR.VarThresholdInfo).Value = "";
        } 
        #endregion Operations
    }
}
