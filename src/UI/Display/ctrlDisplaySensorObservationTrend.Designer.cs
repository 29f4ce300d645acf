#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplaySensorObservationTrend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorObservationTrend));
            this.ctrlVarDistanceText = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.btTrendOpen = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btTrendSave = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlVarTrendCycleTime = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlVarTrendFollowMode = new SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl();
            this.ctrlTrend = new TrendDiagram();
            this.btLogSettings = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btLogStart = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btLogStop = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.lblLoggingActive = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // ctrlVarDistanceText
            // 
            this.ctrlVarDistanceText.Dataset = SELBERO.BaseUI.enumDataset.DeviceWrite;
            this.ctrlVarDistanceText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarDistanceText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarDistanceText.LabelWidth = 120;
            this.ctrlVarDistanceText.Location = new System.Drawing.Point(0, 8);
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
            // btTrendOpen
            // 
            this.btTrendOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTrendOpen.BackColor = System.Drawing.Color.White;
            this.btTrendOpen.Location = new System.Drawing.Point(402, 2);
            this.btTrendOpen.Name = "btTrendOpen";
            this.btTrendOpen.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTrendOpen.Size = new System.Drawing.Size(96, 40);
            this.btTrendOpen.TabIndex = 1;
            this.btTrendOpen.TabStop = false;
            this.btTrendOpen.Text = "#TrendOpen#";
            this.btTrendOpen.UseVisualStyleBackColor = false;
            this.btTrendOpen.ValueColor = System.Drawing.Color.Empty;
            // 
            // btTrendSave
            // 
            this.btTrendSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTrendSave.BackColor = System.Drawing.Color.White;
            this.btTrendSave.Location = new System.Drawing.Point(502, 2);
            this.btTrendSave.Name = "btTrendSave";
            this.btTrendSave.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTrendSave.Size = new System.Drawing.Size(96, 40);
            this.btTrendSave.TabIndex = 2;
            this.btTrendSave.TabStop = false;
            this.btTrendSave.Text = "#TrendSave#";
            this.btTrendSave.UseVisualStyleBackColor = false;
            this.btTrendSave.ValueColor = System.Drawing.Color.Empty;
            this.btTrendSave.Click += new System.EventHandler(this.btTrendSave_Click);
            // 
            // ctrlVarTrendCycleTime
            // 
            this.ctrlVarTrendCycleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarTrendCycleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarTrendCycleTime.LabelWidth = 160;
            this.ctrlVarTrendCycleTime.Location = new System.Drawing.Point(0, 48);
            this.ctrlVarTrendCycleTime.MaxLength = 4;
            this.ctrlVarTrendCycleTime.Name = "ctrlVarTrendCycleTime";
            this.ctrlVarTrendCycleTime.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarTrendCycleTime.ShowToBeWrittenState = false;
            this.ctrlVarTrendCycleTime.Size = new System.Drawing.Size(300, 26);
            this.ctrlVarTrendCycleTime.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarTrendCycleTime.TabIndex = 3;
            this.ctrlVarTrendCycleTime.Text = "#TrendCycleTime#";
            this.ctrlVarTrendCycleTime.UnitsVisible = true;
            this.ctrlVarTrendCycleTime.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.NumBox;
            this.ctrlVarTrendCycleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlVarTrendFollowMode
            // 
            this.ctrlVarTrendFollowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarTrendFollowMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarTrendFollowMode.LabelWidth = 150;
            this.ctrlVarTrendFollowMode.Location = new System.Drawing.Point(320, 48);
            this.ctrlVarTrendFollowMode.Name = "ctrlVarTrendFollowMode";
            this.ctrlVarTrendFollowMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.None;
            this.ctrlVarTrendFollowMode.ShowToBeWrittenState = false;
            this.ctrlVarTrendFollowMode.Size = new System.Drawing.Size(280, 26);
            this.ctrlVarTrendFollowMode.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.None;
            this.ctrlVarTrendFollowMode.TabIndex = 4;
            this.ctrlVarTrendFollowMode.Text = "#TrendFollowMode#";
            this.ctrlVarTrendFollowMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
            this.ctrlVarTrendFollowMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // ctrlTrend
            // 
            this.ctrlTrend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlTrend.Location = new System.Drawing.Point(0, 80);
            this.ctrlTrend.Name = "ctrlTrend";
            this.ctrlTrend.Size = new System.Drawing.Size(638, 206);
            this.ctrlTrend.TabIndex = 5;
            // 
            // btLogSettings
            // 
            this.btLogSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLogSettings.BackColor = System.Drawing.Color.White;
            this.btLogSettings.Location = new System.Drawing.Point(0, 292);
            this.btLogSettings.Name = "btLogSettings";
            this.btLogSettings.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLogSettings.Size = new System.Drawing.Size(150, 36);
            this.btLogSettings.TabIndex = 6;
            this.btLogSettings.TabStop = false;
            this.btLogSettings.Text = "#LogSettings#";
            this.btLogSettings.UseVisualStyleBackColor = false;
            this.btLogSettings.ValueColor = System.Drawing.Color.Empty;
            // 
            // btLogStart
            // 
            this.btLogStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLogStart.BackColor = System.Drawing.Color.White;
            this.btLogStart.Location = new System.Drawing.Point(156, 292);
            this.btLogStart.Name = "btLogStart";
            this.btLogStart.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLogStart.Size = new System.Drawing.Size(110, 36);
            this.btLogStart.TabIndex = 7;
            this.btLogStart.TabStop = false;
            this.btLogStart.Text = "#LogStart#";
            this.btLogStart.UseVisualStyleBackColor = false;
            this.btLogStart.ValueColor = System.Drawing.Color.Empty;
            // 
            // btLogStop
            // 
            this.btLogStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btLogStop.BackColor = System.Drawing.Color.White;
            this.btLogStop.Location = new System.Drawing.Point(156, 292);
            this.btLogStop.Name = "btLogStop";
            this.btLogStop.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLogStop.Size = new System.Drawing.Size(110, 36);
            this.btLogStop.TabIndex = 8;
            this.btLogStop.TabStop = false;
            this.btLogStop.Text = "#LogStop#";
            this.btLogStop.UseVisualStyleBackColor = false;
            this.btLogStop.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblLoggingActive
            // 
            this.lblLoggingActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoggingActive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggingActive.Location = new System.Drawing.Point(276, 297);
            this.lblLoggingActive.Name = "lblLoggingActive";
            this.lblLoggingActive.Size = new System.Drawing.Size(300, 26);
            this.lblLoggingActive.TabIndex = 9;
            this.lblLoggingActive.Text = "#LoggingActive#";
            this.lblLoggingActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLoggingActive.UseMnemonic = false;
            this.lblLoggingActive.Visible = false;
            this.lblLoggingActive.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.Neither;
            this.btHelp.Location = new System.Drawing.Point(604, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 99;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplaySensorObservationTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.lblLoggingActive);
            this.Controls.Add(this.btLogStop);
            this.Controls.Add(this.btLogStart);
            this.Controls.Add(this.btLogSettings);
            this.Controls.Add(this.ctrlTrend);
            this.Controls.Add(this.ctrlVarTrendFollowMode);
            this.Controls.Add(this.ctrlVarTrendCycleTime);
            this.Controls.Add(this.btTrendSave);
            this.Controls.Add(this.btTrendOpen);
            this.Controls.Add(this.ctrlVarDistanceText);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorObservationTrend";
            this.Size = new System.Drawing.Size(640, 332);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarDistanceText;
        private SELBERO.BaseUI.GenericControl.BaseButton btTrendOpen;
        private SELBERO.BaseUI.GenericControl.BaseButton btTrendSave;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarTrendCycleTime;
        private SELBERO.PF.UCL2M.UI.Controls.ctrlDTMVariableControl ctrlVarTrendFollowMode;
        private TrendDiagram ctrlTrend;
        private SELBERO.BaseUI.GenericControl.BaseButton btLogSettings;
        private SELBERO.BaseUI.GenericControl.BaseButton btLogStart;
        private SELBERO.BaseUI.GenericControl.BaseButton btLogStop;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblLoggingActive;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
