/*
 * Stand-in for the SELBERO.PF.BaseUi library (the maker's DTM GUI base): the header of a GUI
 * container with the device's name and description.
 */
using System.Drawing;
using System.Windows.Forms;

using SELBERO.BaseUI;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.BaseUi.UI.Controls
{
    /// <summary>
    /// Shows the value of the device name variable and the label of the device family
    /// (description) variable.
    /// </summary>
    public class ctrlHeaderControl : BaseVariableControl
    {
        private readonly Label m_Name = new Label();
        private readonly Label m_Family = new Label();

        public ctrlHeaderControl()
        {
            m_Name.Dock = DockStyle.Left;
            m_Name.AutoSize = true;
            m_Name.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            m_Name.TextAlign = ContentAlignment.MiddleLeft;
            m_Family.Dock = DockStyle.Fill;
            m_Family.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(m_Family);
            Controls.Add(m_Name);
        }

        public string VariableDeviceName { get; set; }

        public string VariableDeviceFamily { get; set; }

        protected override void OnInitialised()
        {
            base.OnInitialised();
            DisplayManager.AddUIDataItem(enumDataset.Mem, VariableDeviceName, (item, attribute) => m_Name.Text = item.Value + "  ", enumVarAttribute.Value);
            DisplayManager.AddUIDataItem(enumDataset.Mem, VariableDeviceFamily, (item, attribute) => m_Family.Text = item.Label, enumVarAttribute.Label);
        }
    }
}
