#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayLogSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayLogSettings));
            this.ctrlVarLogFilename = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogDateMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogTimeInterval = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogToleranceMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogToleranceValue = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogToleranceUnit = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogLimitMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogLimitValue = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogLimitTrigger = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogBefore = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarLogAfter = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btLogOK = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btLogCancel = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlVarLogFilename
            // 
            this.ctrlVarLogFilename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogFilename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogFilename.LabelWidth = 220;
            this.ctrlVarLogFilename.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarLogFilename.MaxLength = 260;
            this.ctrlVarLogFilename.Name = "ctrlVarLogFilename";
            this.ctrlVarLogFilename.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogFilename.ShowToBeWrittenState = false;
            this.ctrlVarLogFilename.Size = new System.Drawing.Size(520, 26);
            this.ctrlVarLogFilename.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogFilename.TabIndex = 0;
            this.ctrlVarLogFilename.Text = "#LogFilename#";
            this.ctrlVarLogFilename.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogFilename.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogMode
            // 
            this.ctrlVarLogMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogMode.LabelWidth = 220;
            this.ctrlVarLogMode.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarLogMode.Name = "ctrlVarLogMode";
            this.ctrlVarLogMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogMode.ShowToBeWrittenState = false;
            this.ctrlVarLogMode.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogMode.TabIndex = 1;
            this.ctrlVarLogMode.Text = "#LogMode#";
            this.ctrlVarLogMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogDateMode
            // 
            this.ctrlVarLogDateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogDateMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogDateMode.LabelWidth = 220;
            this.ctrlVarLogDateMode.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarLogDateMode.Name = "ctrlVarLogDateMode";
            this.ctrlVarLogDateMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogDateMode.ShowToBeWrittenState = false;
            this.ctrlVarLogDateMode.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogDateMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogDateMode.TabIndex = 2;
            this.ctrlVarLogDateMode.Text = "#LogDateMode#";
            this.ctrlVarLogDateMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogDateMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogTimeInterval
            // 
            this.ctrlVarLogTimeInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogTimeInterval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogTimeInterval.LabelWidth = 220;
            this.ctrlVarLogTimeInterval.Location = new System.Drawing.Point(0, 96);
            this.ctrlVarLogTimeInterval.MaxLength = 5;
            this.ctrlVarLogTimeInterval.Name = "ctrlVarLogTimeInterval";
            this.ctrlVarLogTimeInterval.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogTimeInterval.ShowToBeWrittenState = false;
            this.ctrlVarLogTimeInterval.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogTimeInterval.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogTimeInterval.TabIndex = 3;
            this.ctrlVarLogTimeInterval.Text = "#LogTimeInterval#";
            this.ctrlVarLogTimeInterval.UnitsVisible = true;
            this.ctrlVarLogTimeInterval.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogTimeInterval.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogToleranceMode
            // 
            this.ctrlVarLogToleranceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogToleranceMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogToleranceMode.LabelWidth = 220;
            this.ctrlVarLogToleranceMode.Location = new System.Drawing.Point(0, 96);
            this.ctrlVarLogToleranceMode.Name = "ctrlVarLogToleranceMode";
            this.ctrlVarLogToleranceMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogToleranceMode.ShowToBeWrittenState = false;
            this.ctrlVarLogToleranceMode.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogToleranceMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogToleranceMode.TabIndex = 4;
            this.ctrlVarLogToleranceMode.Text = "#LogToleranceMode#";
            this.ctrlVarLogToleranceMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogToleranceMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogToleranceValue
            // 
            this.ctrlVarLogToleranceValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogToleranceValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogToleranceValue.LabelWidth = 220;
            this.ctrlVarLogToleranceValue.Location = new System.Drawing.Point(0, 124);
            this.ctrlVarLogToleranceValue.MaxLength = 8;
            this.ctrlVarLogToleranceValue.Name = "ctrlVarLogToleranceValue";
            this.ctrlVarLogToleranceValue.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogToleranceValue.ShowToBeWrittenState = false;
            this.ctrlVarLogToleranceValue.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogToleranceValue.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogToleranceValue.TabIndex = 5;
            this.ctrlVarLogToleranceValue.Text = "#LogToleranceValue#";
            this.ctrlVarLogToleranceValue.UnitsVisible = true;
            this.ctrlVarLogToleranceValue.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogToleranceValue.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogToleranceUnit
            // 
            this.ctrlVarLogToleranceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogToleranceUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogToleranceUnit.LabelWidth = 220;
            this.ctrlVarLogToleranceUnit.Location = new System.Drawing.Point(0, 152);
            this.ctrlVarLogToleranceUnit.Name = "ctrlVarLogToleranceUnit";
            this.ctrlVarLogToleranceUnit.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogToleranceUnit.ShowToBeWrittenState = false;
            this.ctrlVarLogToleranceUnit.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogToleranceUnit.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogToleranceUnit.TabIndex = 6;
            this.ctrlVarLogToleranceUnit.Text = "#LogToleranceUnit#";
            this.ctrlVarLogToleranceUnit.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogToleranceUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogLimitMode
            // 
            this.ctrlVarLogLimitMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogLimitMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogLimitMode.LabelWidth = 220;
            this.ctrlVarLogLimitMode.Location = new System.Drawing.Point(0, 96);
            this.ctrlVarLogLimitMode.Name = "ctrlVarLogLimitMode";
            this.ctrlVarLogLimitMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogLimitMode.ShowToBeWrittenState = false;
            this.ctrlVarLogLimitMode.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogLimitMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogLimitMode.TabIndex = 7;
            this.ctrlVarLogLimitMode.Text = "#LogLimitMode#";
            this.ctrlVarLogLimitMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogLimitMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogLimitValue
            // 
            this.ctrlVarLogLimitValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogLimitValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogLimitValue.LabelWidth = 220;
            this.ctrlVarLogLimitValue.Location = new System.Drawing.Point(0, 124);
            this.ctrlVarLogLimitValue.MaxLength = 8;
            this.ctrlVarLogLimitValue.Name = "ctrlVarLogLimitValue";
            this.ctrlVarLogLimitValue.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogLimitValue.ShowToBeWrittenState = false;
            this.ctrlVarLogLimitValue.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogLimitValue.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogLimitValue.TabIndex = 8;
            this.ctrlVarLogLimitValue.Text = "#LogLimitValue#";
            this.ctrlVarLogLimitValue.UnitsVisible = true;
            this.ctrlVarLogLimitValue.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogLimitValue.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogLimitTrigger
            // 
            this.ctrlVarLogLimitTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogLimitTrigger.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogLimitTrigger.LabelWidth = 220;
            this.ctrlVarLogLimitTrigger.Location = new System.Drawing.Point(0, 152);
            this.ctrlVarLogLimitTrigger.Name = "ctrlVarLogLimitTrigger";
            this.ctrlVarLogLimitTrigger.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogLimitTrigger.ShowToBeWrittenState = false;
            this.ctrlVarLogLimitTrigger.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogLimitTrigger.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogLimitTrigger.TabIndex = 9;
            this.ctrlVarLogLimitTrigger.Text = "#LogLimitTrigger#";
            this.ctrlVarLogLimitTrigger.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarLogLimitTrigger.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogBefore
            // 
            this.ctrlVarLogBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogBefore.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogBefore.LabelWidth = 220;
            this.ctrlVarLogBefore.Location = new System.Drawing.Point(0, 188);
            this.ctrlVarLogBefore.MaxLength = 5;
            this.ctrlVarLogBefore.Name = "ctrlVarLogBefore";
            this.ctrlVarLogBefore.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogBefore.ShowToBeWrittenState = false;
            this.ctrlVarLogBefore.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogBefore.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogBefore.TabIndex = 10;
            this.ctrlVarLogBefore.Text = "#LogBefore#";
            this.ctrlVarLogBefore.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogBefore.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarLogAfter
            // 
            this.ctrlVarLogAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarLogAfter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLogAfter.LabelWidth = 220;
            this.ctrlVarLogAfter.Location = new System.Drawing.Point(0, 216);
            this.ctrlVarLogAfter.MaxLength = 5;
            this.ctrlVarLogAfter.Name = "ctrlVarLogAfter";
            this.ctrlVarLogAfter.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarLogAfter.ShowToBeWrittenState = false;
            this.ctrlVarLogAfter.Size = new System.Drawing.Size(480, 26);
            this.ctrlVarLogAfter.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarLogAfter.TabIndex = 11;
            this.ctrlVarLogAfter.Text = "#LogAfter#";
            this.ctrlVarLogAfter.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarLogAfter.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // btLogOK
            // 
            this.btLogOK.BackColor = System.Drawing.Color.White;
            this.btLogOK.Location = new System.Drawing.Point(330, 252);
            this.btLogOK.Name = "btLogOK";
            this.btLogOK.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLogOK.Size = new System.Drawing.Size(110, 32);
            this.btLogOK.TabIndex = 12;
            this.btLogOK.TabStop = false;
            this.btLogOK.Text = "#OK#";
            this.btLogOK.UseVisualStyleBackColor = false;
            this.btLogOK.ValueColor = System.Drawing.Color.Empty;
            this.btLogOK.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btLogCancel
            // 
            this.btLogCancel.BackColor = System.Drawing.Color.White;
            this.btLogCancel.Location = new System.Drawing.Point(446, 252);
            this.btLogCancel.Name = "btLogCancel";
            this.btLogCancel.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLogCancel.Size = new System.Drawing.Size(110, 32);
            this.btLogCancel.TabIndex = 13;
            this.btLogCancel.TabStop = false;
            this.btLogCancel.Text = "#Cancel#";
            this.btLogCancel.UseVisualStyleBackColor = false;
            this.btLogCancel.ValueColor = System.Drawing.Color.Empty;
            this.btLogCancel.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.Neither;
            this.btHelp.Location = new System.Drawing.Point(560, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 99;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplayLogSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btLogCancel);
            this.Controls.Add(this.btLogOK);
            this.Controls.Add(this.ctrlVarLogAfter);
            this.Controls.Add(this.ctrlVarLogBefore);
            this.Controls.Add(this.ctrlVarLogLimitTrigger);
            this.Controls.Add(this.ctrlVarLogLimitValue);
            this.Controls.Add(this.ctrlVarLogLimitMode);
            this.Controls.Add(this.ctrlVarLogToleranceUnit);
            this.Controls.Add(this.ctrlVarLogToleranceValue);
            this.Controls.Add(this.ctrlVarLogToleranceMode);
            this.Controls.Add(this.ctrlVarLogTimeInterval);
            this.Controls.Add(this.ctrlVarLogDateMode);
            this.Controls.Add(this.ctrlVarLogMode);
            this.Controls.Add(this.ctrlVarLogFilename);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayLogSettings";
            this.Size = new System.Drawing.Size(596, 288);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogFilename;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogMode;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogDateMode;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogTimeInterval;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogToleranceMode;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogToleranceValue;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogToleranceUnit;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogLimitMode;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogLimitValue;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogLimitTrigger;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogBefore;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarLogAfter;
        private SELBERO.BaseUI.GenericControl.BaseButton btLogOK;
        private SELBERO.BaseUI.GenericControl.BaseButton btLogCancel;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
