/*
 * Stand-in for the SELBERO.DTM framework library: device commands.
 */
using System;
using System.Collections.Generic;

using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;

namespace SELBERO.DTM.Cmds
{
    /// <summary>
    /// A command reads or writes one device object and converts between its bytes and the data
    /// items in VarList.
    /// </summary>
    public abstract class BaseCmd
    {
        protected BaseCmd(BaseBo bo, params int[] variables)
        {
            Bo = bo;
            VarList = new List<int>(variables);
            Dataset = DATASET.DATASET_COMPONENT;
        }

        public BaseBo Bo { get; private set; }

        public Tracer Tracer
        {
            get { return Bo.Tracer; }
        }

        /// <summary>
        /// Ids of the data items the command fills and writes.
        /// </summary>
        public List<int> VarList { get; private set; }

        /// <summary>
        /// Dataset the answer being processed goes to.
        /// </summary>
        public DATASET Dataset { get; set; }

        #region Registration (set by BaseBo.AddCmd)

        public bool IsCompareOnConnect { get; internal set; }

        public bool IsDownload { get; internal set; }

        public bool IsUpload { get; internal set; }

        /// <summary>
        /// Commands of one group are written together, in their list order.
        /// </summary>
        public string GroupName { get; internal set; }

        #endregion

        public DataItem<T> GetDataItem<T>(int id)
        {
            return Bo.GetDataItem(id) as DataItem<T>;
        }

        public DataItem<T> GetDataItem<T>(Enum variable)
        {
            return GetDataItem<T>(Convert.ToInt32(variable));
        }

        /// <summary>
        /// The value of the item VarList[index] in the current dataset; null when it is missing.
        /// </summary>
        public CWGenericDataType GetObject(int index)
        {
            DataItem item = index < VarList.Count ? Bo.GetDataItem(VarList[index]) : null;
            return item != null ? new CWGenericDataType(item, Dataset) : null;
        }

        /// <summary>
        /// False when the current values must not be written to the device.
        /// </summary>
        public virtual bool IsValidForDeviceWrite
        {
            get { return true; }
        }

        /// <summary>
        /// Converts a DTM value to the device's value.
        /// </summary>
        public virtual object GetDeviceValue(object devicevalue)
        {
            return devicevalue;
        }

        /// <summary>
        /// Converts a device value to the DTM's value.
        /// </summary>
        public virtual object GetDtmValue(object dtmvalue)
        {
            return dtmvalue;
        }

        public abstract BaseTransactionInfo GetReadTransaction(string communicationreference);

        public abstract BaseTransactionInfo GetWriteTransaction(string communicationreference);

        /// <summary>
        /// Write of the command for one of its items.
        /// </summary>
        public virtual BaseTransactionInfo GetWriteTransaction(string communicationreference, int variableid)
        {
            return GetWriteTransaction(communicationreference);
        }

        /// <summary>
        /// Bytes to write, from the offline values.
        /// </summary>
        protected virtual byte[] GetCmdData()
        {
            return new byte[0];
        }

        /// <summary>
        /// Takes the device's answer into the items; false when the answer is not usable.
        /// </summary>
        protected abstract bool SetCmdData(byte[] response);

        internal byte[] GetWriteData()
        {
            return GetCmdData();
        }

        internal bool SetResponse(byte[] response, DATASET dataset)
        {
            Dataset = dataset;
            return SetCmdData(response);
        }
    }
}
