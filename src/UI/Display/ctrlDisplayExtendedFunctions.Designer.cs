#region Using directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SELBERO.PF.UCL2M.UI.Display
{
    partial class ctrlDisplayExtendedFunctions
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
            this.btSaveData = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btLoadData = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btPrint = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btHelpFile = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.SuspendLayout();
            // 
            // btSaveData
            // 
            this.btSaveData.BackColor = System.Drawing.Color.White;
            this.btSaveData.Location = new System.Drawing.Point(2, 2);
            this.btSaveData.Name = "btSaveData";
            this.btSaveData.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSaveData.Size = new System.Drawing.Size(104, 30);
            this.btSaveData.TabIndex = 0;
            this.btSaveData.TabStop = false;
            this.btSaveData.Text = "#SaveData#";
            this.btSaveData.UseVisualStyleBackColor = false;
            this.btSaveData.ValueColor = System.Drawing.Color.Empty;
            // 
            // btLoadData
            // 
            this.btLoadData.BackColor = System.Drawing.Color.White;
            this.btLoadData.Location = new System.Drawing.Point(110, 2);
            this.btLoadData.Name = "btLoadData";
            this.btLoadData.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btLoadData.Size = new System.Drawing.Size(104, 30);
            this.btLoadData.TabIndex = 1;
            this.btLoadData.TabStop = false;
            this.btLoadData.Text = "#LoadData#";
            this.btLoadData.UseVisualStyleBackColor = false;
            this.btLoadData.ValueColor = System.Drawing.Color.Empty;
            // 
            // btPrint
            // 
            this.btPrint.BackColor = System.Drawing.Color.White;
            this.btPrint.Location = new System.Drawing.Point(2, 36);
            this.btPrint.Name = "btPrint";
            this.btPrint.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btPrint.Size = new System.Drawing.Size(104, 30);
            this.btPrint.TabIndex = 2;
            this.btPrint.TabStop = false;
            this.btPrint.Text = "#Print#";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.ValueColor = System.Drawing.Color.Empty;
            // 
            // btHelpFile
            // 
            this.btHelpFile.BackColor = System.Drawing.Color.White;
            this.btHelpFile.Location = new System.Drawing.Point(110, 36);
            this.btHelpFile.Name = "btHelpFile";
            this.btHelpFile.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelpFile.Size = new System.Drawing.Size(104, 30);
            this.btHelpFile.TabIndex = 3;
            this.btHelpFile.TabStop = false;
            this.btHelpFile.Text = "#Help#";
            this.btHelpFile.UseVisualStyleBackColor = false;
            this.btHelpFile.ValueColor = System.Drawing.Color.Empty;
            // 
            // ctrlDisplayExtendedFunctions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelpFile);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btLoadData);
            this.Controls.Add(this.btSaveData);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayExtendedFunctions";
            this.Size = new System.Drawing.Size(216, 68);
            this.ResumeLayout(false);

        }
        #endregion

        private SELBERO.BaseUI.GenericControl.BaseButton btSaveData;
        private SELBERO.BaseUI.GenericControl.BaseButton btLoadData;
        private SELBERO.BaseUI.GenericControl.BaseButton btPrint;
        private SELBERO.BaseUI.GenericControl.BaseButton btHelpFile;
    }
}
