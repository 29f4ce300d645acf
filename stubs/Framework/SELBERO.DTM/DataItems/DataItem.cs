/*
 * Stand-in for the SELBERO.DTM framework library: data items, the variables of a DTM's dataset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using SELBERO.DTM.BusinessObject;

namespace SELBERO.DTM.DataItems
{
    /// <summary>
    /// How an item may be edited in one state (online or offline).
    /// </summary>
    public enum enumReadOnlyHandling
    {
        /// <summary>Follows the frame's read/write switch: editable.</summary>
        RWSwitch,
        ReadWrite,
        ReadOnly,
        /// <summary>Editable although the item is not written to the device.</summary>
        AllowEdit,
        ReadOnlyNoModify,
        /// <summary>Read-only only while the frame holds the data read-only (never here).</summary>
        PermanentReadOnly
    }

    /// <summary>
    /// Marks an item whose value the framework uses for its own work.
    /// </summary>
    public enum enumExtensionVariable
    {
        None,
        /// <summary>The CANopen node id the communication addresses.</summary>
        CanNodeId
    }

    /// <summary>
    /// Attributes of an item that can change and are reported to listeners.
    /// </summary>
    public enum enumItemAttribute
    {
        Value,
        ValueOnline,
        Visible,
        Enabled,
        ReadOnly
    }

    /// <summary>
    /// A variable of the dataset with an offline (DTM) and an online (device) value.
    /// </summary>
    public abstract class DataItem
    {
        private bool m_IsVisible = true;
        private bool m_IsEnabledOffline = true;
        private enumReadOnlyHandling m_ReadOnlyOnline = enumReadOnlyHandling.RWSwitch;
        private enumReadOnlyHandling m_ReadOnlyOffline = enumReadOnlyHandling.RWSwitch;
        private List<int> m_ValidEnums;

        protected DataItem(Enum variable, bool ispersistent)
        {
            Id = Convert.ToInt32(variable);
            Name = variable.ToString();
            IsPersistent = ispersistent;
            Unit = "";
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Business object the item belongs to; set when it is added.
        /// </summary>
        public BaseBo Bo { get; internal set; }

        public bool IsPersistent { get; set; }

        /// <summary>
        /// True for parameters that the device holds as well (compared on connect).
        /// </summary>
        public bool IsDeviceVariable { get; set; }

        public string Unit { get; set; }

        public bool ResetOnlineValueOnDisconnect { get; set; }

        public bool ResetOfflineValueOnDisconnect { get; set; }

        public enumExtensionVariable ExtensionVariable { get; set; }

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set { if (m_IsVisible != value) { m_IsVisible = value; RaiseAttributeChanged(enumItemAttribute.Visible); } }
        }

        public bool IsEnabledOffline
        {
            get { return m_IsEnabledOffline; }
            set { if (m_IsEnabledOffline != value) { m_IsEnabledOffline = value; RaiseAttributeChanged(enumItemAttribute.Enabled); } }
        }

        public enumReadOnlyHandling ReadOnlyOnline
        {
            get { return m_ReadOnlyOnline; }
            set { if (m_ReadOnlyOnline != value) { m_ReadOnlyOnline = value; RaiseAttributeChanged(enumItemAttribute.ReadOnly); } }
        }

        public enumReadOnlyHandling ReadOnlyOffline
        {
            get { return m_ReadOnlyOffline; }
            set { if (m_ReadOnlyOffline != value) { m_ReadOnlyOffline = value; RaiseAttributeChanged(enumItemAttribute.ReadOnly); } }
        }

        /// <summary>
        /// Whether the item can be edited in the current state.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                bool online = Bo != null && Bo.IsOnline;
                enumReadOnlyHandling handling = online ? m_ReadOnlyOnline : m_ReadOnlyOffline;
                return handling == enumReadOnlyHandling.ReadOnly
                    || handling == enumReadOnlyHandling.ReadOnlyNoModify;
            }
        }

        /// <summary>
        /// Enum values the item accepts; null when any value goes.
        /// </summary>
        public IList<int> ValidEnums
        {
            get { return m_ValidEnums; }
        }

        public void SetValidEnums(params int[] values)
        {
            m_ValidEnums = new List<int>(values);
        }

        public abstract object ValueObject { get; set; }

        public abstract object ValueOnlineObject { get; set; }

        public abstract object DefaultValueObject { get; }

        public abstract Type ValueType { get; }

        /// <summary>
        /// Raised when the offline value changes.
        /// </summary>
        public event Action<DataItem> OfflineItemChanged;

        /// <summary>
        /// Raised when a value or an attribute changes.
        /// </summary>
        public event Action<DataItem, enumItemAttribute> AttributeChanged;

        /// <summary>
        /// Runs after a value changed. True when the change came from the dataset (GUI, project
        /// load), false when it came from a device answer.
        /// </summary>
        public virtual void OnItemChanged(bool frompersistentdata)
        {
        }

        /// <summary>
        /// Runs after the GUI wrote the item (for buttons: after the click).
        /// </summary>
        public virtual void OnUIItemChanged()
        {
        }

        internal abstract void ResetOnlineToDefault();

        /// <summary>
        /// Takes a stored value without running the item's rules.
        /// </summary>
        internal abstract void SetValueSilently(object value);

        /// <summary>
        /// The online state changed: enabled and read-only may be others now.
        /// </summary>
        internal void RaiseOnlineStateChanged()
        {
            RaiseAttributeChanged(enumItemAttribute.Enabled);
            RaiseAttributeChanged(enumItemAttribute.ReadOnly);
        }

        protected void RaiseAttributeChanged(enumItemAttribute attribute)
        {
            Action<DataItem, enumItemAttribute> handler = AttributeChanged;
            if (handler != null)
            {
                handler(this, attribute);
            }
        }

        protected void RaiseOfflineItemChanged()
        {
            Action<DataItem> handler = OfflineItemChanged;
            if (handler != null)
            {
                handler(this);
            }
        }

        protected bool FromDevice
        {
            get { return Bo != null && Bo.IsProcessingResponse; }
        }

        /// <summary>
        /// Value in the invariant text form used by files and projects.
        /// </summary>
        public static string ToInvariantString(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A data item of type T.
    /// </summary>
    public class DataItem<T> : DataItem
    {
        private T m_Value;
        private T m_ValueOnline;

        public DataItem(Enum variable, T defaultvalue, bool IsPersistent)
            : this(variable, defaultvalue, IsPersistent, defaultvalue)
        {
        }

        public DataItem(Enum variable, T defaultvalue, bool IsPersistent, T defaultvalueonline)
            : base(variable, IsPersistent)
        {
            DefaultValue = defaultvalue;
            DefaultValueOnline = defaultvalueonline;
            m_Value = defaultvalue;
            m_ValueOnline = defaultvalueonline;
        }

        public T DefaultValue { get; private set; }

        public T DefaultValueOnline { get; private set; }

        /// <summary>
        /// Offline (DTM) value.
        /// </summary>
        public T Value
        {
            get { return m_Value; }
            set
            {
                if (!Equals(m_Value, value))
                {
                    m_Value = value;
                    RaiseAttributeChanged(enumItemAttribute.Value);
                    OnItemChanged(!FromDevice);
                    RaiseOfflineItemChanged();
                }
            }
        }

        /// <summary>
        /// Online (device) value.
        /// </summary>
        public T ValueOnline
        {
            get { return m_ValueOnline; }
            set
            {
                if (!Equals(m_ValueOnline, value))
                {
                    m_ValueOnline = value;
                    RaiseAttributeChanged(enumItemAttribute.ValueOnline);
                    OnItemChanged(false);
                }
            }
        }

        public override object ValueObject
        {
            get { return m_Value; }
            set { Value = ConvertValue(value); }
        }

        public override object ValueOnlineObject
        {
            get { return m_ValueOnline; }
            set { ValueOnline = ConvertValue(value); }
        }

        public override object DefaultValueObject
        {
            get { return DefaultValue; }
        }

        public override Type ValueType
        {
            get { return typeof(T); }
        }

        internal override void ResetOnlineToDefault()
        {
            ValueOnline = DefaultValueOnline;
        }

        internal override void SetValueSilently(object value)
        {
            m_Value = ConvertValue(value);
            RaiseAttributeChanged(enumItemAttribute.Value);
        }

        /// <summary>
        /// Converts a value of another type (a number typed as text, say) to T.
        /// </summary>
        public static T ConvertValue(object value)
        {
            if (value is T)
            {
                return (T)value;
            }
            if (value == null)
            {
                return default(T);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
