#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplaySensorService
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorService));
            this.btRestoreFactorySettings = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // btRestoreFactorySettings
            // 
            this.btRestoreFactorySettings.BackColor = System.Drawing.Color.White;
            this.btRestoreFactorySettings.Location = new System.Drawing.Point(0, 4);
            this.btRestoreFactorySettings.Name = "btRestoreFactorySettings";
            this.btRestoreFactorySettings.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btRestoreFactorySettings.Size = new System.Drawing.Size(260, 40);
            this.btRestoreFactorySettings.TabIndex = 0;
            this.btRestoreFactorySettings.TabStop = false;
            this.btRestoreFactorySettings.Text = "#RestoreFactorySettings#";
            this.btRestoreFactorySettings.UseVisualStyleBackColor = false;
            this.btRestoreFactorySettings.ValueColor = System.Drawing.Color.Empty;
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
            // ctrlDisplaySensorService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btRestoreFactorySettings);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplaySensorService";
            this.Size = new System.Drawing.Size(524, 48);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.BaseUI.GenericControl.BaseButton btRestoreFactorySettings;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
