/*
 * Stand-in for the SELBERO.DTM framework library: the business object that holds a DTM's
 * dataset, functions, commands and print tree, and runs upload, download and the online state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.Communication;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.Functions;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;
using SELBERO.DTM.Validation;

namespace SELBERO.DTM.BusinessObject
{
    public abstract class BaseBo : ITransactionCallback
    {
        [ThreadStatic]
        private static int s_ResponseDepth;

        private readonly List<DataItem> m_Items = new List<DataItem>();
        private readonly Dictionary<int, DataItem> m_ItemsById = new Dictionary<int, DataItem>();
        private readonly Dictionary<string, DataItem> m_ItemsByName = new Dictionary<string, DataItem>();
        private readonly List<BaseFunction> m_Functions = new List<BaseFunction>();
        private readonly List<BaseCmd> m_Cmds = new List<BaseCmd>();
        private readonly List<CyclicCmdReader> m_CyclicReaders = new List<CyclicCmdReader>();
        private readonly List<PrintRootMenu> m_PrintMenus = new List<PrintRootMenu>();
        private readonly Dictionary<string, ValidationRule> m_ValidationRules = new Dictionary<string, ValidationRule>();
        private readonly bool m_ConnectDataValidation;
        private readonly bool m_CyclicReading;
        private List<BaseCmd> m_DownloadCmdList = new List<BaseCmd>();
        private DeviceDescriptorList m_DescriptorList;
        private int m_ValidateVariable;
        private int m_LastValidationFailVariable;

        /// <summary>
        /// Business object of the data in the data path. With connectdatavalidation the offline
        /// data is compared with the device on connect; with cyclicreading the cyclic readers
        /// run while online.
        /// </summary>
        protected BaseBo(string datapath, bool connectdatavalidation, bool cyclicreading)
        {
            DataPath = datapath;
            m_ConnectDataValidation = connectdatavalidation;
            m_CyclicReading = cyclicreading;
            Tracer = new Tracer(GetType().Name);
        }

        #region Properties

        public string DataPath { get; private set; }

        public CWBaseDTM DTMModule { get; internal set; }

        public CWBaseComm CommModule
        {
            get { return DTMModule.CommModule; }
        }

        public Tracer Tracer { get; private set; }

        public DeviceDescriptor DeviceDescriptor { get; private set; }

        public bool IsOnline { get; private set; }

        /// <summary>
        /// Raised when the DTM went online (true) or offline (false).
        /// </summary>
        public event Action<bool> OnlineStateChanged;

        /// <summary>
        /// True while a device answer is taken into the dataset on this thread.
        /// </summary>
        public bool IsProcessingResponse
        {
            get { return s_ResponseDepth > 0; }
        }

        public IList<DataItem> DataItems
        {
            get { return m_Items; }
        }

        public IList<BaseFunction> Functions
        {
            get { return m_Functions; }
        }

        public IList<BaseCmd> CmdList
        {
            get { return m_Cmds; }
        }

        public IList<PrintRootMenu> PrintMenus
        {
            get { return m_PrintMenus; }
        }

        /// <summary>
        /// Commands of the last PrepareDownload, in the order they are written.
        /// </summary>
        public IList<BaseCmd> DownloadCmdList
        {
            get { return m_DownloadCmdList; }
        }

        #endregion

        #region What the DTM implements

        protected abstract string DtmDescription { get; }

        protected abstract string DtmName { get; }

        protected abstract string DtmVendorName { get; }

        protected abstract string DtmMainVersion { get; }

        protected abstract string DtmVersion { get; }

        protected abstract DateTime DtmVersionDate { get; }

        protected abstract IList<DeviceBusCategory> DtmBusCategoryList { get; }

        protected abstract DeviceDescriptorList GetDeviceDescriptorList();

        protected abstract void OnInitializeDataset(DeviceDescriptor devdesc);

        /// <summary>
        /// The rule of a validation element of the device description; null for element types
        /// the framework does not know.
        /// </summary>
        public virtual ValidationRule GetValidationRule(string name, XmlElement element)
        {
            return null;
        }

        #endregion

        #region Building the dataset

        protected void AddFunction(BaseFunction function)
        {
            m_Functions.Add(function);
        }

        protected void AddDataItem(DataItem item)
        {
            item.Bo = this;
            m_Items.Add(item);
            m_ItemsById[item.Id] = item;
            m_ItemsByName[item.Name] = item;
        }

        /// <summary>
        /// Registers a command: compared on connect, written by download, read by upload, read
        /// cyclically; commands of one group are written together.
        /// </summary>
        protected void AddCmd(BaseCmd cmd, bool compareonconnect, bool download, bool upload, bool cyclic, string groupname)
        {
            cmd.IsCompareOnConnect = compareonconnect;
            cmd.IsDownload = download;
            cmd.IsUpload = upload;
            cmd.GroupName = groupname;
            m_Cmds.Add(cmd);
        }

        protected void AddCyclicDataReader(CyclicCmdReader reader)
        {
            m_CyclicReaders.Add(reader);
        }

        protected void AddPrintMenu(PrintRootMenu menu)
        {
            m_PrintMenus.Add(menu);
        }

        /// <summary>
        /// Names the item that takes "VALIDATE:variable=value" requests and the item that gets
        /// the name of the last variable whose value was refused.
        /// </summary>
        protected void SetValidationVariables(int validatevariable, int lastvalidationfailvariable)
        {
            m_ValidateVariable = validatevariable;
            m_LastValidationFailVariable = lastvalidationfailvariable;
        }

        /// <summary>
        /// Builds the dataset of the descriptor with the id (the first one for an unknown id) and
        /// runs every item's rules once.
        /// </summary>
        internal void InitializeDataset(string descriptorid)
        {
            foreach (CyclicCmdReader reader in m_CyclicReaders)
            {
                reader.Shutdown();
            }
            m_Items.Clear();
            m_ItemsById.Clear();
            m_ItemsByName.Clear();
            m_Functions.Clear();
            m_Cmds.Clear();
            m_CyclicReaders.Clear();
            m_PrintMenus.Clear();
            m_ValidationRules.Clear();
            if (m_DescriptorList == null)
            {
                m_DescriptorList = GetDeviceDescriptorList();
            }
            DeviceDescriptor = m_DescriptorList.GetDescriptor(descriptorid);
            OnInitializeDataset(DeviceDescriptor);
            foreach (XmlElement element in DeviceDescriptor.ValidationElements)
            {
                string name = element.GetAttribute("Variable");
                ValidationRule rule = GetValidationRule(name, element);
                if (rule != null)
                {
                    m_ValidationRules[name] = rule;
                }
            }
            RunItemRules(m_Items);
        }

        private static void RunItemRules(IEnumerable<DataItem> items)
        {
            foreach (DataItem item in new List<DataItem>(items))
            {
                item.OnItemChanged(true);
            }
        }

        #endregion

        #region Access

        public DataItem GetDataItem(Enum variable)
        {
            return GetDataItem(Convert.ToInt32(variable));
        }

        public DataItem GetDataItem(int id)
        {
            DataItem item;
            return m_ItemsById.TryGetValue(id, out item) ? item : null;
        }

        public DataItem GetDataItem(string name)
        {
            DataItem item;
            return m_ItemsByName.TryGetValue(name, out item) ? item : null;
        }

        public DataItem<T> GetDataItem<T>(Enum variable)
        {
            return GetDataItem(variable) as DataItem<T>;
        }

        public DataItem<T> GetDataItem<T>(string name)
        {
            return GetDataItem(name) as DataItem<T>;
        }

        /// <summary>
        /// First command that reads or writes the item.
        /// </summary>
        public BaseCmd GetCmd(int id)
        {
            return m_Cmds.Find(c => c.VarList.Contains(id));
        }

        public CWGenericDataType GetObject(DATASET dataset, int id)
        {
            DataItem item = GetDataItem(id);
            return item != null ? new CWGenericDataType(item, dataset) : null;
        }

        public BaseFunction GetFunction(int functionid)
        {
            return m_Functions.Find(f => f.FunctionId == functionid);
        }

        /// <summary>
        /// Label text of a variable.
        /// </summary>
        public string GetLangString(string name, string defaulttext)
        {
            string text = DTMModule != null && DTMModule.Resource != null ? DTMModule.Resource.GetText(DtmResource.CGLOBALSCOPE, name) : null;
            return text ?? defaulttext;
        }

        /// <summary>
        /// Message text with the text put in at its %s (or appended when it has none).
        /// </summary>
        public string GetLangStringMsg(string name, string text)
        {
            string msg = GetLangString(name, name);
            if (msg.Contains("%s"))
            {
                return msg.Replace("%s", text);
            }
            return string.IsNullOrEmpty(text) ? msg : msg + " " + text;
        }

        #endregion

        #region GUI

        /// <summary>
        /// A value written from the GUI: checked by the item's validation rule, taken, written to
        /// the device when asked and online, and the item's GUI rule run (a write to a button is
        /// its click). False when the rule refused the value.
        /// </summary>
        public bool WriteFromUI(DataItem item, object value, bool writetodevice)
        {
            object newvalue = value;
            ValidationRule rule;
            if (m_ValidationRules.TryGetValue(item.Name, out rule) && !rule.Validate(ref newvalue, new Hashtable()))
            {
                SetLastValidationFail(item.Name);
                return false;
            }
            item.ValueObject = newvalue;
            if (writetodevice && IsOnline)
            {
                WriteItemToDevice(item);
            }
            item.OnUIItemChanged();
            if (item.Id == m_ValidateVariable && m_ValidateVariable != 0)
            {
                Validate(Convert.ToString(item.ValueObject, CultureInfo.InvariantCulture));
            }
            return true;
        }

        /// <summary>
        /// Answers "VALIDATE:variable=value": the variable's rule checks the value; the value
        /// taken (the new one, or the rule's fallback) is answered as "UPDATE:variable=value", and
        /// a refused variable is named in the last-fail item.
        /// </summary>
        private void Validate(string request)
        {
            string rest = request;
            if (ToolFunctions.NextString(ref rest, ":") != "VALIDATE")
            {
                return;
            }
            string name = ToolFunctions.NextString(ref rest, "=");
            DataItem item = GetDataItem(name);
            if (item == null)
            {
                return;
            }
            object newvalue = rest;
            ValidationRule rule;
            bool valid = true;
            if (m_ValidationRules.TryGetValue(name, out rule))
            {
                valid = rule.Validate(ref newvalue, new Hashtable());
            }
            item.ValueObject = newvalue;
            if (!valid)
            {
                SetLastValidationFail(name);
            }
            GetDataItem(m_ValidateVariable).ValueObject = "UPDATE:" + name + "=" + DataItem.ToInvariantString(item.ValueObject);
        }

        private void SetLastValidationFail(string name)
        {
            DataItem failitem = GetDataItem(m_LastValidationFailVariable);
            if (failitem != null)
            {
                failitem.ValueObject = name;
            }
        }

        /// <summary>
        /// Puts a value (when given) into the dataset and, when asked and online, writes the
        /// item to the device.
        /// </summary>
        public void TriggerGUIWrite(DataItem item, bool writetodevice, DATASET syncDataSet, object writeObject)
        {
            if (writeObject != null)
            {
                new CWGenericDataType(item, syncDataSet).Value = writeObject;
            }
            if (writetodevice && IsOnline)
            {
                WriteItemToDevice(item);
            }
        }

        /// <summary>
        /// Opens a user interface function modally through the frame.
        /// </summary>
        public void OpenModalDialog(int functionid)
        {
            if (DTMModule.Container != null)
            {
                DTMModule.Container.OpenDialogUserInterface(DTMModule.SystemTag, functionid);
            }
        }

        public void ErrorMessage(string msg)
        {
            DTMModule.Dialog.FdtMessageBox(msg, MSGBOXTYPE.fdtMsgBoxIconError, MSGBOXBTNGROUP.fdtMsgBoxOK, MSGBOXBTN.fdtMsgBoxBtnOK);
        }

        /// <summary>
        /// After Yes to the question, sets every item's offline value back to its default.
        /// </summary>
        public void ResetAllValuesToDefault(string messagename)
        {
            if (DTMModule.Dialog.FdtMessageBox(GetLangStringMsg(messagename, ""), MSGBOXTYPE.fdtMsgBoxIconQuestion, MSGBOXBTNGROUP.fdtMsgBoxYesNo, MSGBOXBTN.fdtMsgBoxBtnNo) == MSGBOXBTN.fdtMsgBoxBtnYes)
            {
                foreach (DataItem item in m_Items)
                {
                    item.ValueObject = item.DefaultValueObject;
                }
            }
        }

        #endregion

        #region Device

        /// <summary>
        /// The frame connected the DTM: the device's values are read into the online dataset
        /// (items that are no device parameters, such as the identity, take them offline too),
        /// the cyclic readers start, and the framework asks through the connect data validation
        /// function when the offline data differs from the device.
        /// </summary>
        internal void GoOnline()
        {
            IsOnline = true;
            foreach (BaseCmd cmd in m_Cmds)
            {
                if ((cmd.IsCompareOnConnect || cmd.IsUpload) && ReadCmd(cmd, DATASET.Online).Succeeded)
                {
                    foreach (int id in cmd.VarList)
                    {
                        DataItem item = GetDataItem(id);
                        if (item != null && !item.IsDeviceVariable)
                        {
                            item.ValueObject = item.ValueOnlineObject;
                        }
                    }
                }
            }
            foreach (DataItem item in m_Items)
            {
                item.RaiseOnlineStateChanged();
            }
            OnlineStateChanged?.Invoke(true);
            if (m_CyclicReading)
            {
                foreach (CyclicCmdReader reader in m_CyclicReaders)
                {
                    reader.Start();
                }
            }
            if (m_ConnectDataValidation && OfflineDataDiffers())
            {
                BaseFunction validation = m_Functions.Find(f => f.FunctionType == enumFunctionType.ConDataValidation);
                if (validation != null)
                {
                    OpenModalDialog(validation.FunctionId);
                }
            }
        }

        internal void GoOffline()
        {
            foreach (CyclicCmdReader reader in m_CyclicReaders)
            {
                reader.Shutdown();
            }
            IsOnline = false;
            foreach (DataItem item in m_Items)
            {
                if (item.ResetOnlineValueOnDisconnect)
                {
                    item.ResetOnlineToDefault();
                }
                if (item.ResetOfflineValueOnDisconnect)
                {
                    item.ValueObject = item.DefaultValueObject;
                }
                item.RaiseOnlineStateChanged();
            }
            OnlineStateChanged?.Invoke(false);
        }

        /// <summary>
        /// True when a device variable compared on connect holds another value offline.
        /// </summary>
        private bool OfflineDataDiffers()
        {
            foreach (BaseCmd cmd in m_Cmds)
            {
                if (cmd.IsCompareOnConnect)
                {
                    foreach (int id in cmd.VarList)
                    {
                        DataItem item = GetDataItem(id);
                        if (item != null && item.IsDeviceVariable && !Equals(item.ValueObject, item.ValueOnlineObject))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads every upload command into the DTM's dataset (and the online dataset).
        /// </summary>
        public bool Upload()
        {
            List<string> errors = new List<string>();
            if (IsOnline)
            {
                foreach (BaseCmd cmd in m_Cmds)
                {
                    if (cmd.IsUpload)
                    {
                        BaseTransactionInfo ti = ReadCmd(cmd, DATASET.DATASET_COMPONENT);
                        if (!ti.Succeeded)
                        {
                            errors.Add(ti.ErrorInfo);
                        }
                    }
                }
            }
            return ReportErrors(errors);
        }

        /// <summary>
        /// Builds the list of download commands in their registration order.
        /// </summary>
        public void PrepareDownload()
        {
            m_DownloadCmdList = m_Cmds.FindAll(c => c.IsDownload);
        }

        /// <summary>
        /// Writes every download command the values allow, in list order.
        /// </summary>
        public bool Download()
        {
            List<string> errors = new List<string>();
            if (IsOnline)
            {
                PrepareDownload();
                foreach (BaseCmd cmd in m_DownloadCmdList)
                {
                    WriteCmd(cmd, errors);
                }
            }
            return ReportErrors(errors);
        }

        private bool ReportErrors(List<string> errors)
        {
            if (errors.Count > 0)
            {
                ErrorMessage(string.Join("\n", errors.ToArray()));
            }
            return IsOnline && errors.Count == 0;
        }

        /// <summary>
        /// Writes the commands of an item; a command of a group writes its whole group.
        /// </summary>
        private void WriteItemToDevice(DataItem item)
        {
            List<string> errors = new List<string>();
            List<string> groupsdone = new List<string>();
            foreach (BaseCmd cmd in new List<BaseCmd>(m_Cmds))
            {
                if (!cmd.IsDownload || !cmd.VarList.Contains(item.Id))
                {
                    continue;
                }
                if (cmd.GroupName == null)
                {
                    WriteCmd(cmd, errors);
                }
                else if (!groupsdone.Contains(cmd.GroupName))
                {
                    groupsdone.Add(cmd.GroupName);
                    foreach (BaseCmd groupcmd in m_Cmds.FindAll(c => c.IsDownload && c.GroupName == cmd.GroupName))
                    {
                        WriteCmd(groupcmd, errors);
                    }
                }
            }
            ReportErrors(errors);
        }

        private void WriteCmd(BaseCmd cmd, List<string> errors)
        {
            if (!cmd.IsValidForDeviceWrite)
            {
                return;
            }
            BaseTransactionInfo ti = cmd.GetWriteTransaction(CommModule.CommunicationReference);
            CommModule.TransactionRequest(ti, this);
            if (ti.Succeeded)
            {
                foreach (int id in cmd.VarList)
                {
                    DataItem item = GetDataItem(id);
                    if (item != null)
                    {
                        item.ValueOnlineObject = item.ValueObject;
                    }
                }
            }
            else
            {
                errors.Add(ti.ErrorInfo);
            }
        }

        private BaseTransactionInfo ReadCmd(BaseCmd cmd, DATASET dataset)
        {
            BaseTransactionInfo ti = cmd.GetReadTransaction(CommModule.CommunicationReference);
            ti.Dataset = dataset;
            CommModule.TransactionRequest(ti, this);
            return ti;
        }

        /// <summary>
        /// Takes a read's answer into the command's items; an answer read into the DTM's dataset
        /// is the device's value as well.
        /// </summary>
        internal bool ProcessResponse(BaseTransactionInfo ti)
        {
            bool ok;
            s_ResponseDepth++;
            try
            {
                ok = ti.Cmd.SetResponse(ti.DataResponse, ti.Dataset);
                if (ok && ti.Dataset != DATASET.Online)
                {
                    foreach (int id in ti.Cmd.VarList)
                    {
                        DataItem item = GetDataItem(id);
                        if (item != null)
                        {
                            item.ValueOnlineObject = item.ValueObject;
                        }
                    }
                }
            }
            finally
            {
                s_ResponseDepth--;
            }
            return ok;
        }

        public virtual void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
        }

        public virtual void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            if (!TInfo.Succeeded)
            {
                System.Diagnostics.Trace.WriteLine("Transaction failed: " + TInfo.ErrorInfo);
            }
        }

        #endregion

        #region Persistent data

        /// <summary>
        /// The persistent items' offline values as the frame stores them in its project.
        /// </summary>
        public string SavePersistentData()
        {
            return SavePersistentData(false);
        }

        /// <summary>
        /// The persistent items' values of the DTM's (or the device's) dataset.
        /// </summary>
        public string SavePersistentData(bool onlinedata)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DtmData");
            root.SetAttribute("Device", DeviceDescriptor.Id);
            doc.AppendChild(root);
            foreach (DataItem item in m_Items)
            {
                if (item.IsPersistent)
                {
                    XmlElement element = doc.CreateElement("Item");
                    element.SetAttribute("name", item.Name);
                    element.InnerText = DataItem.ToInvariantString(onlinedata ? item.ValueOnlineObject : item.ValueObject);
                    root.AppendChild(element);
                }
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// Builds the dataset of the stored device and takes the stored values.
        /// </summary>
        public void LoadPersistentData(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            InitializeDataset(doc.DocumentElement.GetAttribute("Device"));
            ApplyPersistentData(doc.DocumentElement);
        }

        /// <summary>
        /// Takes stored values into the persistent items; items the data lacks keep their
        /// values. The items' rules then run as for a change.
        /// </summary>
        public void ApplyPersistentData(XmlElement root)
        {
            List<DataItem> loaded = new List<DataItem>();
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                DataItem item = element != null ? GetDataItem(element.GetAttribute("name")) : null;
                if (item != null && item.IsPersistent)
                {
                    item.SetValueSilently(element.InnerText);
                    loaded.Add(item);
                }
            }
            RunItemRules(loaded);
        }

        #endregion
    }
}
