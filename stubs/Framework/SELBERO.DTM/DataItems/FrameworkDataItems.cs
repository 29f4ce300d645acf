/*
 * Stand-in for the SELBERO.DTM framework library: the data items the framework offers every DTM
 * (help, data save and load, print, upload, download, connect data validation).
 */
using System;
using System.IO;
using System.Xml;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Functions;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;

namespace SELBERO.DTM.DataItems
{
    /// <summary>
    /// Path of the DTM's help file: Help/Help.html in the data path.
    /// </summary>
    public class DataItemHelpFileName : DataItem<string>
    {
        public DataItemHelpFileName(Enum variable, BaseBo bo)
            : base(variable, Path.Combine(Path.Combine(bo.DataPath, "Help"), "Help.html"), false)
        {
        }
    }

    /// <summary>
    /// Button that opens the help file.
    /// </summary>
    public class DataItemHelp : DataItem<int>
    {
        private readonly BaseBo m_Bo;
        private readonly Enum m_HelpFileVariable;

        public DataItemHelp(Enum variable, BaseBo bo, Enum helpfilevariable)
            : base(variable, 0, false)
        {
            m_Bo = bo;
            m_HelpFileVariable = helpfilevariable;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            HelpViewer.Show(m_Bo.GetDataItem<string>(m_HelpFileVariable).Value, null);
        }
    }

    /// <summary>
    /// Button that saves the DTM's persistent data (or the device's, with exportonlinedata) to a
    /// file the user picks.
    /// </summary>
    public class DataItemExportData : DataItem<int>
    {
        public const string CFILTER = "DTM data (*.xml)|*.xml";

        private readonly BaseBo m_Bo;
        private readonly bool m_ExportOnlineData;

        public DataItemExportData(Enum variable, BaseBo bo, bool exportonlinedata)
            : base(variable, 0, false)
        {
            m_Bo = bo;
            m_ExportOnlineData = exportonlinedata;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            string filename = FileDialogs.AskSaveFileName(CFILTER);
            if (filename != null)
            {
                try
                {
                    File.WriteAllText(filename, m_Bo.SavePersistentData(m_ExportOnlineData));
                }
                catch (Exception ex)
                {
                    m_Bo.ErrorMessage(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Button that loads data saved by DataItemExportData into the DTM's dataset.
    /// </summary>
    public class DataItemImportData : DataItem<int>
    {
        private readonly BaseBo m_Bo;

        public DataItemImportData(Enum variable, BaseBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            string filename = FileDialogs.AskOpenFileName(DataItemExportData.CFILTER);
            if (filename != null)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(filename);
                    m_Bo.ApplyPersistentData(doc.DocumentElement);
                }
                catch (Exception ex)
                {
                    m_Bo.ErrorMessage(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Button that prints the documentation of the function's print tree into a text file the
    /// user picks.
    /// </summary>
    public class DataItemPrint : DataItem<int>
    {
        private readonly BaseBo m_Bo;
        private readonly int m_FunctionId;

        public DataItemPrint(Enum variable, BaseBo bo, int functionid)
            : base(variable, 0, false)
        {
            m_Bo = bo;
            m_FunctionId = functionid;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            UIStandardFunction function = m_Bo.GetFunction(m_FunctionId) as UIStandardFunction;
            PrintRootMenu root = function != null ? PrintDocumentation.FindRoot(m_Bo, function.PrintVariable.ToString()) : null;
            string filename = root != null ? FileDialogs.AskSaveFileName("Text (*.txt)|*.txt") : null;
            if (filename != null)
            {
                File.WriteAllText(filename, PrintDocumentation.Build(m_Bo, root));
            }
        }
    }

    /// <summary>
    /// Button that uploads the device's data.
    /// </summary>
    public class DataItemUpload : DataItem<int>
    {
        private readonly BaseBo m_Bo;

        public DataItemUpload(Enum variable, BaseBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;
            ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            m_Bo.Upload();
        }
    }

    /// <summary>
    /// Button that downloads the DTM's data to the device.
    /// </summary>
    public class DataItemDownload : DataItem<int>
    {
        private readonly BaseBo m_Bo;

        public DataItemDownload(Enum variable, BaseBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;
            ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            m_Bo.Download();
        }
    }

    /// <summary>
    /// The choice of the connect data validation: 1 takes the device's data (upload), 2
    /// writes the DTM's data to the device (download).
    /// </summary>
    public class DataItemOnlineValidation : DataItem<int>
    {
        public const int CUPLOAD = 1;
        public const int CDOWNLOAD = 2;

        private readonly BaseBo m_Bo;

        public DataItemOnlineValidation(Enum variable, BaseBo bo)
            : base(variable, 0, false)
        {
            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();
            if (Value == CUPLOAD)
            {
                m_Bo.Upload();
            }
            else if (Value == CDOWNLOAD)
            {
                m_Bo.Download();
            }
        }
    }
}
