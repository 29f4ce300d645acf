#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayOnlineView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ctrlVarDistanceText = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.SuspendLayout();
            // 
            // ctrlVarDistanceText
            // 
            this.ctrlVarDistanceText.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDistanceText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDistanceText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDistanceText.LabelWidth = 120;
            this.ctrlVarDistanceText.Location = new System.Drawing.Point(0, 2);
            this.ctrlVarDistanceText.Name = "ctrlVarDistanceText";
            this.ctrlVarDistanceText.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarDistanceText.ShowToBeWrittenState = false;
            this.ctrlVarDistanceText.Size = new System.Drawing.Size(300, 26);
            this.ctrlVarDistanceText.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarDistanceText.TabIndex = 0;
            this.ctrlVarDistanceText.Text = "#Distance#";
            this.ctrlVarDistanceText.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Comparison_EnumVar;
            this.ctrlVarDistanceText.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlDisplayOnlineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlVarDistanceText);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayOnlineView";
            this.Size = new System.Drawing.Size(310, 30);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDistanceText;
    }
}
