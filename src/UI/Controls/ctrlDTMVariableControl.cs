using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.UCL2M.UI.Controls
{
    /// <summary>
    /// The variable control of the DTM's display pages: the framework's variable control with the
    /// label styles the pages set, a help page for F1 and SetValue for values the page computes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlDTMVariableControl : ctrlVariableControl
    {
        #region Properties

        [DefaultValue(false)]
        public bool LabelBold
        {
            get { return LabelControl.Font.Bold; }
            set { SetLabelStyle(FontStyle.Bold, value); }
        }

        [DefaultValue(false)]
        public bool LabelUnderline
        {
            get { return LabelControl.Font.Underline; }
            set { SetLabelStyle(FontStyle.Underline, value); }
        }

        public Color LabelBackColor
        {
            get { return LabelControl.BackColor; }
            set { LabelControl.BackColor = value; }
        }

        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment LabelTextAlign
        {
            get { return LabelControl.TextAlign; }
            set { LabelControl.TextAlign = value; }
        }

        [DefaultValue(true)]
        public bool LabelVisible
        {
            get { return LabelControl.Visible; }
            set { LabelControl.Visible = value; }
        }

        /// <summary>
        /// X: label left of the value; Y: label above it.
        /// </summary>
        [DefaultValue(enumControlOrientation.X)]
        public enumControlOrientation ControlOrientation
        {
            get { return LabelControl.Dock == DockStyle.Top ? enumControlOrientation.Y : enumControlOrientation.X; }
            set { LabelControl.Dock = value == enumControlOrientation.Y ? DockStyle.Top : DockStyle.Left; }
        }

        /// <summary>
        /// The help page that F1 opens.
        /// </summary>
        [DefaultValue(null)]
        public string HelpContextId { get; set; }

        public EnumBaseLabelType LabelType { get; set; }

        public enumSDKShowEnumItems ShowEnumItems { get; set; }

        public string UnitsValue { get; set; }

        public bool UseValidity { get; set; }

        #endregion

        /// <summary>
        /// Writes a value that the page computed to the variable (the control shows it from there).
        /// </summary>
        public void SetValue(object value)
        {
            WriteVariable(Dataset, VariableName, value);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (!string.IsNullOrEmpty(HelpContextId) && DisplayManager != null)
            {
                DisplayManager.ShowHelp(HelpContextId);
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

        private void SetLabelStyle(FontStyle style, bool on)
        {
            LabelControl.Font = new Font(LabelControl.Font, on ? LabelControl.Font.Style | style : LabelControl.Font.Style & ~style);
        }
    }
}
