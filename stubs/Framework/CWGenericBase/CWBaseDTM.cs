/*
 * Stand-in for the CWGenericBase library of the DTM framework: the DTM object the frame creates,
 * with the calls the frame makes on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using CWBaseDefinitions;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.Functions;

namespace CWGenericBase
{
    public abstract class CWBaseDTM
    {
        /// <summary>
        /// The language file in the data path.
        /// </summary>
        public const string CLANGUAGEFILE = "Language.txt";

        protected CWBaseDTM()
        {
            Tracer = new Tracer(GetType().Name);
            Components = new DtmComponents(this);
            Dialog = new FdtDialog();
        }

        #region Properties

        public Tracer Tracer { get; private set; }

        public DtmComponents Components { get; private set; }

        public FdtDialog Dialog { get; private set; }

        public DtmResource Resource { get; private set; }

        public BaseBo BOModule { get; private set; }

        public CWBaseComm CommModule { get; private set; }

        public string SystemTag { get; private set; }

        public IFdtContainer Container { get; private set; }

        public string SystemGuiLabel { get; private set; }

        /// <summary>
        /// The Data folder beside the DTM's assembly (where it was loaded from, also when the
        /// host runs a shadow copy).
        /// </summary>
        public string DtmDataPath
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "Data"); }
        }

        public string DtmDeviceName
        {
            get { return BOModule.DeviceDescriptor.DeviceName; }
        }

        public bool IsOnline
        {
            get { return BOModule.IsOnline; }
        }

        #endregion

        /// <summary>
        /// Joins communication and business object; false when the data path is missing.
        /// </summary>
        protected bool InitializeComponents(CWBaseComm comm, BaseBo bo)
        {
            CommModule = comm;
            BOModule = bo;
            comm.DTMModule = this;
            bo.DTMModule = this;
            Resource = new DtmResource(Path.Combine(bo.DataPath, CLANGUAGEFILE));
            return Directory.Exists(bo.DataPath);
        }

        #region Frame calls

        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            SystemTag = systemTag;
            Container = container;
            return true;
        }

        public bool SetSystemGuiLabel(string systemGuiLabel)
        {
            SystemGuiLabel = systemGuiLabel;
            return true;
        }

        /// <summary>
        /// New project: the dataset of the first device of the list with its defaults.
        /// </summary>
        public bool InitNew()
        {
            BOModule.InitializeDataset(null);
            return true;
        }

        /// <summary>
        /// Project data the frame stored with Save.
        /// </summary>
        public bool Load(string xml)
        {
            BOModule.LoadPersistentData(xml);
            return true;
        }

        public string Save()
        {
            return BOModule.SavePersistentData();
        }

        public IList<BaseFunction> GetFunctions()
        {
            return BOModule.Functions;
        }

        /// <summary>
        /// Runs an action function.
        /// </summary>
        public bool InvokeFunction(int functionid)
        {
            ActionFunction function = BOModule.GetFunction(functionid) as ActionFunction;
            if (function != null)
            {
                function.Invoke(Guid.NewGuid().ToString(), "");
            }
            return function != null;
        }

        /// <summary>
        /// Connects to the device and goes online; a device that does not answer or is not
        /// supported gives the device-not-found message and the DTM stays offline.
        /// </summary>
        public bool Connect()
        {
            string errorinfo;
            if (IsOnline)
            {
                return true;
            }
            if (!CommModule.Connect(out errorinfo))
            {
                Dialog.FdtMessageBox(BOModule.GetLangStringMsg("MsgCommunicatonDeviceNotFound", errorinfo), MSGBOXTYPE.fdtMsgBoxIconError, MSGBOXBTNGROUP.fdtMsgBoxOK, MSGBOXBTN.fdtMsgBoxBtnOK);
                return false;
            }
            BOModule.GoOnline();
            return true;
        }

        public void Disconnect()
        {
            if (IsOnline)
            {
                BOModule.GoOffline();
            }
            CommModule.Disconnect();
        }

        public bool Upload()
        {
            return BOModule.Upload();
        }

        public bool Download()
        {
            return BOModule.Download();
        }

        #endregion

        #region Registration

        /// <summary>
        /// Writes the DTM class's registration under the class key (a registry path starting with
        /// its root, HKEY_CLASSES_ROOT standing for the user's Software\Classes).
        /// </summary>
        public static void RegisterAll(string key, string classid)
        {
            using (RegistryKey classkey = CreateKey(key))
            {
                classkey.SetValue("", classid);
                classkey.CreateSubKey("Implemented Categories\\FDT DTM").Close();
            }
        }

        public static void UnregisterAll(string key, string classid)
        {
            string subpath;
            RegistryKey root = GetRoot(key, out subpath);
            root.DeleteSubKeyTree(subpath, false);
        }

        internal static RegistryKey CreateKey(string key)
        {
            string subpath;
            return GetRoot(key, out subpath).CreateSubKey(subpath);
        }

        internal static RegistryKey GetRoot(string key, out string subpath)
        {
            int pos = key.IndexOf('\\');
            string rootname = key.Substring(0, pos).ToUpperInvariant();
            subpath = key.Substring(pos + 1);
            switch (rootname)
            {
                case "HKEY_LOCAL_MACHINE":
                    return Registry.LocalMachine;
                case "HKEY_CLASSES_ROOT":
                    subpath = "Software\\Classes\\" + subpath;
                    return Registry.CurrentUser;
                default:
                    return Registry.CurrentUser;
            }
        }

        #endregion
    }
}
