#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplaySensorOutputConfigurationCanOpen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorOutputConfigurationCanOpen));
            this.ctrlVarHeartbeatTime = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarTransmissionType = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarPDOMappingCount = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarPDOMapping1 = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarPDOMapping2 = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarPDOMapping3 = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarPDOMapping4 = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.panelProcessData = new System.Windows.Forms.Panel();
            this.ctrlProcessData = new SELBERO.PF.UCL2M.UI.Controls.ctrlProcessData();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panelProcessData.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlVarHeartbeatTime
            // 
            this.ctrlVarHeartbeatTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarHeartbeatTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarHeartbeatTime.LabelWidth = 220;
            this.ctrlVarHeartbeatTime.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarHeartbeatTime.MaxLength = 5;
            this.ctrlVarHeartbeatTime.Name = "ctrlVarHeartbeatTime";
            this.ctrlVarHeartbeatTime.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarHeartbeatTime.ShowToBeWrittenState = false;
            this.ctrlVarHeartbeatTime.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarHeartbeatTime.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarHeartbeatTime.TabIndex = 0;
            this.ctrlVarHeartbeatTime.Text = "#HeartbeatTime#";
            this.ctrlVarHeartbeatTime.UnitsVisible = true;
            this.ctrlVarHeartbeatTime.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarHeartbeatTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarTransmissionType
            // 
            this.ctrlVarTransmissionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarTransmissionType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarTransmissionType.LabelWidth = 220;
            this.ctrlVarTransmissionType.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarTransmissionType.MaxLength = 3;
            this.ctrlVarTransmissionType.Name = "ctrlVarTransmissionType";
            this.ctrlVarTransmissionType.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarTransmissionType.ShowToBeWrittenState = false;
            this.ctrlVarTransmissionType.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarTransmissionType.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarTransmissionType.TabIndex = 1;
            this.ctrlVarTransmissionType.Text = "#TransmissionType#";
            this.ctrlVarTransmissionType.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarTransmissionType.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarPDOMappingCount
            // 
            this.ctrlVarPDOMappingCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPDOMappingCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPDOMappingCount.LabelWidth = 220;
            this.ctrlVarPDOMappingCount.Location = new System.Drawing.Point(0, 68);
            this.ctrlVarPDOMappingCount.Name = "ctrlVarPDOMappingCount";
            this.ctrlVarPDOMappingCount.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarPDOMappingCount.ShowToBeWrittenState = false;
            this.ctrlVarPDOMappingCount.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarPDOMappingCount.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarPDOMappingCount.TabIndex = 2;
            this.ctrlVarPDOMappingCount.Text = "#PDOMappingCount#";
            this.ctrlVarPDOMappingCount.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarPDOMappingCount.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarPDOMapping1
            // 
            this.ctrlVarPDOMapping1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPDOMapping1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPDOMapping1.LabelWidth = 220;
            this.ctrlVarPDOMapping1.Location = new System.Drawing.Point(0, 96);
            this.ctrlVarPDOMapping1.Name = "ctrlVarPDOMapping1";
            this.ctrlVarPDOMapping1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarPDOMapping1.ShowToBeWrittenState = false;
            this.ctrlVarPDOMapping1.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarPDOMapping1.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarPDOMapping1.TabIndex = 3;
            this.ctrlVarPDOMapping1.Text = "#PDOMapping1#";
            this.ctrlVarPDOMapping1.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarPDOMapping1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarPDOMapping2
            // 
            this.ctrlVarPDOMapping2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPDOMapping2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPDOMapping2.LabelWidth = 220;
            this.ctrlVarPDOMapping2.Location = new System.Drawing.Point(0, 124);
            this.ctrlVarPDOMapping2.Name = "ctrlVarPDOMapping2";
            this.ctrlVarPDOMapping2.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarPDOMapping2.ShowToBeWrittenState = false;
            this.ctrlVarPDOMapping2.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarPDOMapping2.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarPDOMapping2.TabIndex = 4;
            this.ctrlVarPDOMapping2.Text = "#PDOMapping2#";
            this.ctrlVarPDOMapping2.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarPDOMapping2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarPDOMapping3
            // 
            this.ctrlVarPDOMapping3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPDOMapping3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPDOMapping3.LabelWidth = 220;
            this.ctrlVarPDOMapping3.Location = new System.Drawing.Point(0, 152);
            this.ctrlVarPDOMapping3.Name = "ctrlVarPDOMapping3";
            this.ctrlVarPDOMapping3.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarPDOMapping3.ShowToBeWrittenState = false;
            this.ctrlVarPDOMapping3.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarPDOMapping3.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarPDOMapping3.TabIndex = 5;
            this.ctrlVarPDOMapping3.Text = "#PDOMapping3#";
            this.ctrlVarPDOMapping3.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarPDOMapping3.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarPDOMapping4
            // 
            this.ctrlVarPDOMapping4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPDOMapping4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPDOMapping4.LabelWidth = 220;
            this.ctrlVarPDOMapping4.Location = new System.Drawing.Point(0, 180);
            this.ctrlVarPDOMapping4.Name = "ctrlVarPDOMapping4";
            this.ctrlVarPDOMapping4.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarPDOMapping4.ShowToBeWrittenState = false;
            this.ctrlVarPDOMapping4.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarPDOMapping4.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarPDOMapping4.TabIndex = 6;
            this.ctrlVarPDOMapping4.Text = "#PDOMapping4#";
            this.ctrlVarPDOMapping4.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarPDOMapping4.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // panelProcessData
            // 
            this.panelProcessData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProcessData.AutoScroll = true;
            this.panelProcessData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProcessData.Controls.Add(this.ctrlProcessData);
            this.panelProcessData.Location = new System.Drawing.Point(0, 216);
            this.panelProcessData.Name = "panelProcessData";
            this.panelProcessData.Size = new System.Drawing.Size(520, 130);
            this.panelProcessData.TabIndex = 7;
            // 
            // ctrlProcessData
            // 
            this.ctrlProcessData.Location = new System.Drawing.Point(0, 0);
            this.ctrlProcessData.Name = "ctrlProcessData";
            this.ctrlProcessData.Size = new System.Drawing.Size(1700, 110);
            this.ctrlProcessData.TabIndex = 0;
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.Neither;
            this.btHelp.Location = new System.Drawing.Point(488, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 99;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplaySensorOutputConfigurationCanOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.panelProcessData);
            this.Controls.Add(this.ctrlVarPDOMapping4);
            this.Controls.Add(this.ctrlVarPDOMapping3);
            this.Controls.Add(this.ctrlVarPDOMapping2);
            this.Controls.Add(this.ctrlVarPDOMapping1);
            this.Controls.Add(this.ctrlVarPDOMappingCount);
            this.Controls.Add(this.ctrlVarTransmissionType);
            this.Controls.Add(this.ctrlVarHeartbeatTime);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorOutputConfigurationCanOpen";
            this.Size = new System.Drawing.Size(524, 350);
            this.panelProcessData.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarHeartbeatTime;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarTransmissionType;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarPDOMappingCount;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarPDOMapping1;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarPDOMapping2;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarPDOMapping3;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarPDOMapping4;
        private System.Windows.Forms.Panel panelProcessData;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlProcessData ctrlProcessData;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
