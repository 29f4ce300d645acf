using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using System;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    /// <summary>
    /// Class for importing echo data
    /// </summary>
    public class DataItemImportEchoData : DataItem<int>
    {
        #region Fields
        BaseBo m_Bo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor DataItemImportEchoData
        /// </summary>
        /// <param name="enumitem">Enum Variable</param>
        /// <param name="bo">Bo</param>
        public DataItemImportEchoData(Enum enumitem, BaseBo bo)
            : base(enumitem, 0, IsPersistent: false)
        {
            m_Bo = bo;
            this.ReadOnlyOffline = enumReadOnlyHandling.PermanentReadOnly;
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
            // make sure that the data item strings do not point anymore to xml data to hold ram
            m_Bo.GetDataItem<string>(VAR.VarEchoArray).Value = "";
            m_Bo.GetDataItem<string>(VAR.VarThresholdInfo).Value = "";
            // The message is shown when the file holds no echo array. If the language text is
            // missing, "Invalid File" is used.
            exportImport.ImportFromFile(VAR.VarEchoArray.ToString(), VAR.VarEchoArray.ToString(), m_Bo.GetLangString(VAR.MsgDataFileLoadErrorNoEchoInformation.ToString(), "Invalid File"), new string[] { VAR.VarThresholdInfo.ToString() });
        } 
        #endregion Operations
    }
}
