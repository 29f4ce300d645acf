/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the display manager through
 * which the controls of a GUI container reach the DTM's data items by variable name, the items it
 * hands out, and the label texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using CWGenericBase;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.Display;
using SELBERO.BaseUI.Helpers;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.PF.BaseUi.UI.Display;
using XPComponent.CustomSDK1Manager;

namespace SELBERO.BaseUI.Display
{
    /// <summary>
    /// The link of one GUI container to the DTM's business object (reached through the DTM's
    /// "SDKManager" component). Callbacks of the items it hands out run on the container's thread.
    /// </summary>
    public class DisplayManager
    {
        private readonly FDTBaseContainerControl m_Container;
        private readonly List<UIDataItem> m_Items = new List<UIDataItem>();

        public DisplayManager(FDTBaseContainerControl container, CWBaseDTM dtm)
        {
            m_Container = container;
            Bo = ((XPCustomManager)dtm.Components.GetComponent("SDKManager")).Bo;
            Resource = dtm.Resource;
            DianavLoc = new DianavLoc(Resource);
        }

        internal BaseBo Bo { get; private set; }

        internal DtmResource Resource { get; private set; }

        public DianavLoc DianavLoc { get; private set; }

        public string LanguageId
        {
            get { return Resource.LanguageId; }
        }

        /// <summary>
        /// The menu the container writes its values in (its SetWriteMenu).
        /// </summary>
        public string WriteMenuName { get; internal set; }

        /// <summary>
        /// Registers a callback for the attributes of a variable in a dataset: it is called at once
        /// for each attribute and again whenever one of them changes.
        /// </summary>
        public UIDataItem AddUIDataItem(enumDataset dataset, string variablename, General.Action<UIDataItem, enumVarAttribute> callback, params enumVarAttribute[] attributes)
        {
            UIDataItem item = new UIDataItem(this, dataset, variablename, callback, attributes);
            m_Items.Add(item);
            foreach (enumVarAttribute attribute in attributes)
            {
                callback(item, attribute);
            }
            return item;
        }

        public void RemoveUIDataItem(UIDataItem item)
        {
            item.Detach();
            m_Items.Remove(item);
        }

        /// <summary>
        /// Binds a control to its variable (none without a name): show runs at once and on every
        /// change of the value, visibility, enabled or read-only state.
        /// </summary>
        internal UIDataItem Bind(string variablename, enumDataset dataset, Action<UIDataItem> show)
        {
            return string.IsNullOrEmpty(variablename) ? null : AddUIDataItem(dataset, variablename, (item, attribute) => show(item), enumVarAttribute.Value, enumVarAttribute.Visible, enumVarAttribute.Enabled, enumVarAttribute.ReadOnly);
        }

        /// <summary>
        /// A value written from the GUI: converted to the item's type and written by the business
        /// object (checked, stored, written to the device when online). A value that does not
        /// convert is refused. A change of stored data is reported by the source's display.
        /// </summary>
        public void WriteVariable(Control source, string variablename, object value)
        {
            DataItem item = Bo.GetDataItem(variablename);
            object newvalue;
            if (item == null)
            {
                return;
            }
            try
            {
                newvalue = Convert.ChangeType(value, item.ValueType, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return;
            }
            if (Bo.WriteFromUI(item, newvalue, true) && item.IsPersistent)
            {
                for (Control control = source; control != null; control = control.Parent)
                {
                    ctrlBaseDisplayControl display = control as ctrlBaseDisplayControl;
                    if (display != null)
                    {
                        display.RaiseChanged();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the page of the help file that the container's help file variable holds.
        /// </summary>
        public void ShowHelp(string contextid)
        {
            DataItem item = Bo.GetDataItem(m_Container.VariableHelpfile);
            if (item != null)
            {
                HelpViewer.Show(Convert.ToString(item.ValueObject), contextid);
            }
        }

        internal void Notify(General.Action<UIDataItem, enumVarAttribute> callback, UIDataItem item, enumVarAttribute attribute)
        {
            if (!m_Container.InvokeRequired)
            {
                callback(item, attribute);
            }
            else if (!m_Container.IsDisposed)
            {
                m_Container.BeginInvoke(callback, item, attribute);
            }
        }

        /// <summary>
        /// The container closes: no more callbacks.
        /// </summary>
        internal void Close()
        {
            foreach (UIDataItem item in m_Items)
            {
                item.Detach();
            }
            m_Items.Clear();
        }
    }
}

namespace SELBERO.BaseUI.Classes
{
    /// <summary>
    /// Attributes of a variable that a callback can follow; Value is the default.
    /// </summary>
    public enum enumVarAttribute
    {
        Value,
        Label,
        Description,
        Visible,
        Enabled,
        ReadOnly
    }

    /// <summary>
    /// A variable as one GUI callback sees it in one dataset. A name with no data item (a label)
    /// has a label only.
    /// </summary>
    public class UIDataItem
    {
        private readonly DisplayManager m_Manager;
        private readonly DataItem m_Item;
        private readonly General.Action<UIDataItem, enumVarAttribute> m_Callback;
        private readonly enumVarAttribute[] m_Attributes;

        internal UIDataItem(DisplayManager manager, enumDataset dataset, string variablename, General.Action<UIDataItem, enumVarAttribute> callback, enumVarAttribute[] attributes)
        {
            m_Manager = manager;
            Dataset = dataset;
            VariableName = variablename;
            m_Callback = callback;
            m_Attributes = attributes;
            m_Item = manager.Bo.GetDataItem(variablename);
            if (m_Item != null)
            {
                m_Item.AttributeChanged += Item_AttributeChanged;
            }
        }

        public string VariableName { get; private set; }

        public enumDataset Dataset { get; private set; }

        /// <summary>
        /// The value in the item's dataset; null for a label.
        /// </summary>
        public object Value
        {
            get { return m_Item == null ? null : IsOnlineDataset ? m_Item.ValueOnlineObject : m_Item.ValueObject; }
        }

        /// <summary>
        /// The language text of the variable name (the name when there is none).
        /// </summary>
        public string Label
        {
            get { return m_Manager.DianavLoc.GetLabel(VariableName, m_Manager.LanguageId, VariableName, DtmResource.CGLOBALSCOPE); }
        }

        public bool IsVisible
        {
            get { return m_Item == null || m_Item.IsVisible; }
        }

        internal bool HasValue
        {
            get { return m_Item != null; }
        }

        internal bool IsEnabled
        {
            get { return m_Item == null || m_Item.Bo.IsOnline || m_Item.IsEnabledOffline; }
        }

        internal bool IsReadOnly
        {
            get { return m_Item != null && m_Item.IsReadOnly; }
        }

        internal string Unit
        {
            get { return m_Item == null ? "" : m_Item.Unit; }
        }

        /// <summary>
        /// The enum item texts by value (only the valid ones when the item limits them); null when
        /// the variable is no enum.
        /// </summary>
        internal IDictionary<int, string> EnumTexts
        {
            get
            {
                IDictionary<int, string> texts = m_Manager.Resource.GetEnumTexts(VariableName);
                if (texts == null || m_Item == null || m_Item.ValidEnums == null)
                {
                    return texts;
                }
                SortedDictionary<int, string> valid = new SortedDictionary<int, string>();
                foreach (KeyValuePair<int, string> text in texts)
                {
                    if (m_Item.ValidEnums.Contains(text.Key))
                    {
                        valid.Add(text.Key, text.Value);
                    }
                }
                return valid;
            }
        }

        private bool IsOnlineDataset
        {
            get { return Dataset == enumDataset.Dev || Dataset == enumDataset.DeviceWrite || Dataset == enumDataset.Process_data_in; }
        }

        internal void Write(Control source, object value)
        {
            m_Manager.WriteVariable(source, VariableName, value);
        }

        internal void Detach()
        {
            if (m_Item != null)
            {
                m_Item.AttributeChanged -= Item_AttributeChanged;
            }
        }

        private void Item_AttributeChanged(DataItem item, enumItemAttribute attribute)
        {
            enumVarAttribute changed;
            switch (attribute)
            {
                case enumItemAttribute.Value:
                case enumItemAttribute.ValueOnline:
                    if ((attribute == enumItemAttribute.ValueOnline) != IsOnlineDataset)
                    {
                        return;
                    }
                    changed = enumVarAttribute.Value;
                    break;
                case enumItemAttribute.Visible:
                    changed = enumVarAttribute.Visible;
                    break;
                case enumItemAttribute.Enabled:
                    changed = enumVarAttribute.Enabled;
                    break;
                default:
                    changed = enumVarAttribute.ReadOnly;
                    break;
            }
            if (Array.IndexOf(m_Attributes, changed) >= 0)
            {
                m_Manager.Notify(m_Callback, this, changed);
            }
        }
    }
}

namespace SELBERO.BaseUI.Helpers
{
    /// <summary>
    /// The label texts of the DTM's language file.
    /// </summary>
    public class DianavLoc
    {
        private readonly DtmResource m_Resource;

        internal DianavLoc(DtmResource resource)
        {
            m_Resource = resource;
        }

        /// <summary>
        /// The text of a name in a scope; the default when there is none.
        /// </summary>
        public string GetLabel(string name, string languageid, string defaulttext, string scope)
        {
            return ToolFunctions.GetLabel(m_Resource, scope, name, defaulttext, languageid, false);
        }
    }
}
