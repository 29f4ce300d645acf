/*
 * Stand-in for the SELBERO.DTM framework library: export of data items to a file and their
 * import. The file form follows its extension: .csv rows "name";"value"[;"extra"...], .xml
 * Item elements under a DtmData root (extras as attributes), otherwise lines name=value.
 * A value made of lines ("\n") is written as one row per line and read back the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;

namespace SELBERO.DTM.BusinessObject
{
    public enum enumExportType
    {
        CSV,
        XML,
        TEXT
    }

    public class ExportImportDeviceData
    {
        private const string CFILTER = "CSV (*.csv)|*.csv|XML (*.xml)|*.xml|Text (*.txt)|*.txt";

        private readonly BaseBo m_Bo;

        public ExportImportDeviceData(BaseBo bo)
        {
            m_Bo = bo;
            CSVSeparator = ";";
        }

        public string CSVSeparator { get; set; }

        /// <summary>
        /// Why the last export failed; null after a successful one.
        /// </summary>
        public Exception LastWriteException { get; private set; }

        #region Export

        /// <summary>
        /// Exports the variable to a file the user picks.
        /// </summary>
        public bool ExportToFile(string variable)
        {
            return ExportToFile(variable, new string[0]);
        }

        /// <summary>
        /// Exports the variable, with the extra variables as further columns, to a file the user
        /// picks.
        /// </summary>
        public bool ExportToFile(string variable, string[] extravariables)
        {
            string filename = FileDialogs.AskSaveFileName(CFILTER);
            return filename != null && WriteFile(filename, variable, extravariables);
        }

        /// <summary>
        /// Writes the variable to the file (created anew) in the form of its extension, as the
        /// import reads it.
        /// </summary>
        public bool ExportToFile(string filename, enumExportType type, string variable)
        {
            return WriteFile(filename, variable, new string[0]);
        }

        private bool WriteFile(string filename, string variable, string[] extravariables)
        {
            LastWriteException = null;
            try
            {
                List<string> extravalues = new List<string>();
                foreach (string extra in extravariables)
                {
                    extravalues.Add(GetValue(extra));
                }
                List<string> entries = new List<string>(GetValue(variable).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
                if (entries.Count == 0)
                {
                    entries.Add("");
                }
                switch (GetFileType(filename))
                {
                    case enumExportType.XML:
                        XmlDocument doc = new XmlDocument();
                        XmlElement root = doc.CreateElement("DtmData");
                        doc.AppendChild(root);
                        foreach (string entry in entries)
                        {
                            XmlElement element = doc.CreateElement("Item");
                            element.SetAttribute("name", variable);
                            for (int n = 0; n < extravariables.Length; n++)
                            {
                                element.SetAttribute(extravariables[n], extravalues[n]);
                            }
                            element.InnerText = entry;
                            root.AppendChild(element);
                        }
                        doc.Save(filename);
                        break;
                    case enumExportType.CSV:
                        using (StreamWriter writer = new StreamWriter(filename, false))
                        {
                            foreach (string entry in entries)
                            {
                                StringBuilder sb = new StringBuilder(Quote(variable) + CSVSeparator + Quote(entry));
                                foreach (string extra in extravalues)
                                {
                                    sb.Append(CSVSeparator + Quote(extra));
                                }
                                writer.WriteLine(sb.ToString());
                            }
                        }
                        break;
                    default:
                        using (StreamWriter writer = new StreamWriter(filename, false))
                        {
                            foreach (string entry in entries)
                            {
                                writer.WriteLine(variable + "=" + entry);
                            }
                            for (int n = 0; n < extravariables.Length; n++)
                            {
                                writer.WriteLine(extravariables[n] + "=" + extravalues[n]);
                            }
                        }
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                LastWriteException = ex;
                return false;
            }
        }

        private string GetValue(string variable)
        {
            return DataItem.ToInvariantString(m_Bo.GetDataItem(variable).ValueObject) ?? "";
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region Import

        /// <summary>
        /// Reads the source variable's rows of a file the user picks into the target variable;
        /// a file without them gives the message and loads nothing.
        /// </summary>
        public bool ImportFromFile(string targetvariable, string sourcevariable, string errormessage)
        {
            return ImportFromFile(targetvariable, sourcevariable, errormessage, new string[0]);
        }

        /// <summary>
        /// As ImportFromFile, and the extra variables take their columns.
        /// </summary>
        public bool ImportFromFile(string targetvariable, string sourcevariable, string errormessage, string[] extravariables)
        {
            string filename = FileDialogs.AskOpenFileName(CFILTER);
            if (filename == null)
            {
                return false;
            }
            Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();
            try
            {
                ReadFile(filename, sourcevariable, extravariables, values);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                values.Clear();
            }
            List<string> entries;
            if (!values.TryGetValue(sourcevariable, out entries) || entries.Count == 0)
            {
                m_Bo.DTMModule.Dialog.FdtMessageBox(errormessage, CWBaseDefinitions.MSGBOXTYPE.fdtMsgBoxIconError, CWBaseDefinitions.MSGBOXBTNGROUP.fdtMsgBoxOK, CWBaseDefinitions.MSGBOXBTN.fdtMsgBoxBtnOK);
                return false;
            }
            foreach (string extra in extravariables)
            {
                List<string> extravalues;
                if (values.TryGetValue(extra, out extravalues) && extravalues.Count > 0)
                {
                    m_Bo.GetDataItem(extra).ValueObject = extravalues[0];
                }
            }
            m_Bo.GetDataItem(targetvariable).ValueObject = string.Join("\n", entries.ToArray());
            return true;
        }

        private void ReadFile(string filename, string sourcevariable, string[] extravariables, Dictionary<string, List<string>> values)
        {
            switch (GetFileType(filename))
            {
                case enumExportType.XML:
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(filename);
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        XmlElement element = node as XmlElement;
                        if (element != null)
                        {
                            Add(values, element.GetAttribute("name"), element.InnerText);
                            foreach (string extra in extravariables)
                            {
                                if (element.HasAttribute(extra))
                                {
                                    Add(values, extra, element.GetAttribute(extra));
                                }
                            }
                        }
                    }
                    break;
                case enumExportType.CSV:
                    foreach (string line in File.ReadAllLines(filename))
                    {
                        List<string> columns = SplitCsv(line);
                        if (columns.Count >= 2)
                        {
                            Add(values, columns[0], columns[1]);
                            for (int n = 0; n < extravariables.Length && n + 2 < columns.Count; n++)
                            {
                                Add(values, extravariables[n], columns[n + 2]);
                            }
                        }
                    }
                    break;
                default:
                    foreach (string line in File.ReadAllLines(filename))
                    {
                        int pos = line.IndexOf('=');
                        if (pos > 0)
                        {
                            Add(values, line.Substring(0, pos), line.Substring(pos + 1));
                        }
                    }
                    break;
            }
        }

        private static void Add(Dictionary<string, List<string>> values, string name, string value)
        {
            if (value == "")
            {
                return;
            }
            if (!values.ContainsKey(name))
            {
                values[name] = new List<string>();
            }
            values[name].Add(value);
        }

        /// <summary>
        /// Columns of a CSV line; quoted columns may hold the separator and doubled quotes.
        /// </summary>
        private List<string> SplitCsv(string line)
        {
            List<string> columns = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            for (int n = 0; n < line.Length; n++)
            {
                char c = line[n];
                if (quoted)
                {
                    if (c == '"' && n + 1 < line.Length && line[n + 1] == '"')
                    {
                        current.Append('"');
                        n++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        current.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (string.CompareOrdinal(line, n, CSVSeparator, 0, CSVSeparator.Length) == 0)
                {
                    columns.Add(current.ToString());
                    current.Length = 0;
                    n += CSVSeparator.Length - 1;
                }
                else
                {
                    current.Append(c);
                }
            }
            columns.Add(current.ToString());
            return columns;
        }

        #endregion

        private static enumExportType GetFileType(string filename)
        {
            switch (Path.GetExtension(filename).ToLowerInvariant())
            {
                case ".xml":
                    return enumExportType.XML;
                case ".csv":
                    return enumExportType.CSV;
                default:
                    return enumExportType.TEXT;
            }
        }
    }
}
