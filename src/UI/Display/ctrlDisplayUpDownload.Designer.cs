#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayUpDownload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayUpDownload));
            this.lblConnectUpDownload = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btUpload = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btDownload = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // lblConnectUpDownload
            // 
            this.lblConnectUpDownload.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectUpDownload.Location = new System.Drawing.Point(4, 4);
            this.lblConnectUpDownload.Name = "lblConnectUpDownload";
            this.lblConnectUpDownload.Size = new System.Drawing.Size(520, 36);
            this.lblConnectUpDownload.TabIndex = 0;
            this.lblConnectUpDownload.Text = "#ConnectUpDownload#";
            this.lblConnectUpDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectUpDownload.UseMnemonic = false;
            this.lblConnectUpDownload.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.None;
            // 
            // btUpload
            // 
            this.btUpload.BackColor = System.Drawing.Color.White;
            this.btUpload.Location = new System.Drawing.Point(4, 44);
            this.btUpload.Name = "btUpload";
            this.btUpload.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btUpload.Size = new System.Drawing.Size(180, 36);
            this.btUpload.TabIndex = 1;
            this.btUpload.TabStop = false;
            this.btUpload.Text = "#ConnectUpload#";
            this.btUpload.UseVisualStyleBackColor = false;
            this.btUpload.ValueColor = System.Drawing.Color.Empty;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // btDownload
            // 
            this.btDownload.BackColor = System.Drawing.Color.White;
            this.btDownload.Location = new System.Drawing.Point(190, 44);
            this.btDownload.Name = "btDownload";
            this.btDownload.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btDownload.Size = new System.Drawing.Size(180, 36);
            this.btDownload.TabIndex = 2;
            this.btDownload.TabStop = false;
            this.btDownload.Text = "#ConnectDownload#";
            this.btDownload.UseVisualStyleBackColor = false;
            this.btDownload.ValueColor = System.Drawing.Color.Empty;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumLabelUsage.Neither;
            this.btHelp.Location = new System.Drawing.Point(572, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 99;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplayUpDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btDownload);
            this.Controls.Add(this.btUpload);
            this.Controls.Add(this.lblConnectUpDownload);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayUpDownload";
            this.Size = new System.Drawing.Size(608, 84);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.BaseUI.GenericControl.BaseLabel lblConnectUpDownload;
        private SELBERO.BaseUI.GenericControl.BaseButton btUpload;
        private SELBERO.BaseUI.GenericControl.BaseButton btDownload;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    }
}
