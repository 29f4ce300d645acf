/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the button, label, radio
 * button and panel bound to a variable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericInterface;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Container;

namespace SELBERO.BaseUI.GenericControl
{
    /// <summary>
    /// A button whose click, after the Click handlers, writes 1 to its variable (the data item's
    /// action). It shows the variable's label (LabelUsage Label), hides with the variable and is
    /// disabled while the variable is disabled or read-only.
    /// </summary>
    public class BaseButton : Button, IBaseVariableManager
    {
        private UIDataItem m_Item;

        [DefaultValue("")]
        public string VariableName { get; set; } = "";

        /// <summary>
        /// The help page that a help button opens (see ctrlBaseDisplayControl.btHelp_Click).
        /// </summary>
        [DefaultValue(null)]
        public string HelpContextId { get; set; }

        public enumLabelUsage LabelUsage { get; set; }

        public Color ReadOnlyColor { get; set; }

        public Color ValueColor { get; set; }

        public bool UseHandling { get; set; }

        void IBaseVariableManager.InitializeControl(FDTBaseContainerControl container)
        {
            m_Item = container.DisplayManager.Bind(VariableName, enumDataset.Mem, item =>
            {
                Visible = item.IsVisible;
                Enabled = item.IsEnabled && !item.IsReadOnly;
                if (LabelUsage == enumLabelUsage.Label)
                {
                    Text = item.Label;
                }
            });
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_Item != null && m_Item.HasValue)
            {
                m_Item.Write(this, 1);
            }
        }
    }

    /// <summary>
    /// A label that shows its variable's label and hides with it.
    /// </summary>
    public class BaseLabel : Label, IBaseVariableManager
    {
        [DefaultValue("")]
        public string VariableName { get; set; } = "";

        public enumWriteValueMode WriteValueMode { get; set; }

        void IBaseVariableManager.InitializeControl(FDTBaseContainerControl container)
        {
            container.DisplayManager.Bind(VariableName, enumDataset.Mem, item =>
            {
                Visible = item.IsVisible;
                Text = item.Label;
            });
        }
    }

    /// <summary>
    /// A radio button for one value (CheckValue) of its variable: it shows that value's enum item
    /// text, is checked while the variable holds the value and writes it when clicked.
    /// </summary>
    public class BaseRadioButton : RadioButton, IBaseVariableManager
    {
        private UIDataItem m_Item;

        [DefaultValue("")]
        public string VariableName { get; set; } = "";

        [DefaultValue(0)]
        public int CheckValue { get; set; }

        public EnumBaseLabelType LabelType { get; set; }

        public bool ShowToBeWrittenState { get; set; }

        public enumWriteValueMode WriteValueMode { get; set; }

        void IBaseVariableManager.InitializeControl(FDTBaseContainerControl container)
        {
            m_Item = container.DisplayManager.Bind(VariableName, enumDataset.Mem, item =>
            {
                string text = null;
                if (item.EnumTexts != null)
                {
                    item.EnumTexts.TryGetValue(CheckValue, out text);
                }
                Visible = item.IsVisible;
                Enabled = item.IsEnabled && !item.IsReadOnly;
                Text = text ?? CheckValue.ToString();
                Checked = ToolFunctions.ToInt(item.Value) == CheckValue;
            });
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_Item != null && m_Item.HasValue)
            {
                m_Item.Write(this, CheckValue);
            }
        }
    }

    /// <summary>
    /// A panel that hides with its variable; its child controls are bound as well.
    /// </summary>
    public class BasePanel : Panel, IBaseVariableManager
    {
        [DefaultValue("")]
        public string VariableName { get; set; } = "";

        public bool UseValidity { get; set; }

        void IBaseVariableManager.InitializeControl(FDTBaseContainerControl container)
        {
            container.DisplayManager.Bind(VariableName, enumDataset.Mem, item => Visible = item.IsVisible);
            FDTBaseContainerControl.ForEach<IBaseVariableManager>(this, control => control.InitializeControl(container));
        }
    }
}
