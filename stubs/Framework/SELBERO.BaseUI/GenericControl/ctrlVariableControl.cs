/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the variable control, a
 * label, the value (a combo box of the enum item texts or a text box) and the unit of a variable.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SELBERO.BaseUI.Classes;
using SELBERO.DTM.DataItems;
using SELBERO.DTM.General;

namespace SELBERO.BaseUI.GenericControl
{
    /// <summary>
    /// Shows a variable's label, value and unit and writes the user's edits (a text on Enter or
    /// when the box is left, an enum item when it is chosen). It follows the variable's
    /// visibility, enabled and read-only state; a refused value gives way to the stored one. A
    /// name with no data item shows its label only.
    /// </summary>
    public class ctrlVariableControl : BaseVariableControl
    {
        private readonly Label m_Label = new Label();
        private readonly TextBox m_TextBox = new TextBox();
        private readonly ComboBox m_ComboBox = new ComboBox();
        private readonly Label m_Units = new Label();
        private readonly List<int> m_EnumValues = new List<int>();
        private bool m_UnitsVisible;
        private UIDataItem m_Item;
        /// <summary>
        /// The text last shown from the value; a different text in the box is the user's edit.
        /// </summary>
        private string m_ShownText;

        public ctrlVariableControl()
        {
            m_Label.Dock = DockStyle.Left;
            m_Label.Width = 170;
            m_Label.TextAlign = ContentAlignment.MiddleLeft;
            m_Units.Dock = DockStyle.Right;
            m_Units.Width = 40;
            m_Units.TextAlign = ContentAlignment.MiddleLeft;
            m_Units.Visible = false;
            m_TextBox.Dock = DockStyle.Fill;
            m_TextBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) WriteText(); };
            m_TextBox.Leave += (s, e) => WriteText();
            m_ComboBox.Dock = DockStyle.Fill;
            m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBox.Visible = false;
            m_ComboBox.SelectionChangeCommitted += (s, e) => WriteValue(m_EnumValues[m_ComboBox.SelectedIndex]);
            Controls.AddRange(new Control[] { m_TextBox, m_ComboBox, m_Units, m_Label });
        }

        #region Properties

        /// <summary>
        /// The label part, for controls that style it.
        /// </summary>
        protected Label LabelControl
        {
            get { return m_Label; }
        }

        [DefaultValue(170)]
        public int LabelWidth
        {
            get { return m_Label.Width; }
            set { m_Label.Width = value; }
        }

        [DefaultValue(40)]
        public int UnitsWidth
        {
            get { return m_Units.Width; }
            set { m_Units.Width = value; }
        }

        /// <summary>
        /// Whether the variable's unit is shown right of the value.
        /// </summary>
        [DefaultValue(false)]
        public bool UnitsVisible
        {
            get { return m_UnitsVisible; }
            set
            {
                m_UnitsVisible = value;
                m_Units.Visible = value;
            }
        }

        [DefaultValue(32767)]
        public int MaxLength
        {
            get { return m_TextBox.MaxLength; }
            set { m_TextBox.MaxLength = value; }
        }

        [DefaultValue(ComboBoxStyle.DropDownList)]
        public ComboBoxStyle DropDownStyle
        {
            get { return m_ComboBox.DropDownStyle; }
            set { m_ComboBox.DropDownStyle = value; }
        }

        public bool ShowToBeWrittenState { get; set; }

        public enumStatusVisibilty StatusVisible { get; set; }

        public string ValidationVariableName { get; set; }

        public enumVariableControlType VariableControlType { get; set; }

        public enumWriteValueMode WriteValueMode { get; set; }

        #endregion

        /// <summary>
        /// Scales the label and unit widths with the control.
        /// </summary>
        public void SetScaleFacor(SizeF factor)
        {
            m_Label.Width = (int)(m_Label.Width * factor.Width);
            m_Units.Width = (int)(m_Units.Width * factor.Width);
        }

        protected override void OnInitialised()
        {
            base.OnInitialised();
            m_Item = DisplayManager.Bind(VariableName, Dataset, ShowItem);
        }

        private void ShowItem(UIDataItem item)
        {
            IDictionary<int, string> texts = item.EnumTexts;
            bool editable = item.IsEnabled && !item.IsReadOnly;
            Visible = item.IsVisible;
            m_Label.Text = item.Label;
            m_Units.Text = item.Unit;
            m_Units.Visible = m_UnitsVisible && item.HasValue;
            m_TextBox.Visible = item.HasValue && texts == null;
            m_TextBox.ReadOnly = !editable;
            m_ComboBox.Visible = item.HasValue && texts != null;
            m_ComboBox.Enabled = editable;
            if (texts != null)
            {
                if (m_EnumValues.Count != texts.Count)
                {
                    m_EnumValues.Clear();
                    m_ComboBox.Items.Clear();
                    foreach (KeyValuePair<int, string> text in texts)
                    {
                        m_EnumValues.Add(text.Key);
                        m_ComboBox.Items.Add(text.Value);
                    }
                }
                m_ComboBox.SelectedIndex = m_EnumValues.IndexOf(ToolFunctions.ToInt(item.Value));
            }
            else if (!m_TextBox.Focused || m_TextBox.Text == m_ShownText)
            {
                m_TextBox.Text = m_ShownText = DataItem.ToInvariantString(item.Value);
            }
        }

        private void WriteText()
        {
            if (m_Item != null && !m_TextBox.ReadOnly && m_TextBox.Text != m_ShownText)
            {
                WriteValue(m_TextBox.Text);
                m_TextBox.Text = m_ShownText = DataItem.ToInvariantString(m_Item.Value);
            }
        }

        private void WriteValue(object value)
        {
            m_Item.Write(this, value);
            ShowItem(m_Item);
        }
    }
}
