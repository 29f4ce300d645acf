using System;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.PF.UCL2M.Dtm;

namespace SELBERO.PF.UCL2M.UI.Display
{
    /// <summary>
    /// Connect data validation (function 500): the offline data differs from the device; the user
    /// takes the device's data (upload) or writes the DTM's data (download).
    /// </summary>
    [ComVisible(false)]
    public partial class ctrlDisplayUpDownload : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor
        /// <summary>
        /// ButtonConnectUpload and ButtonConnectDownload have no data items: the two buttons show
        /// their texts, and their clicks write VarConnectUpdownload.
        /// </summary>
        public ctrlDisplayUpDownload()
            : base(VAR.DisplayConnectUpDownload.ToString())
        {
            InitializeComponent();

            base.HelpContextId = @"html\UpDownload.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            btHelp.Click += new EventHandler(base.btHelp_Click);

            lblConnectUpDownload.VariableName = VAR.LabelConnectUpDownload.ToString();
            btUpload.VariableName = VAR.ButtonConnectUpload.ToString();
            btDownload.VariableName = VAR.ButtonConnectDownload.ToString();
        }
        #endregion

        #region Event handling
        private void btUpload_Click(object sender, EventArgs e)
        {
            WriteAndClose(1);
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            WriteAndClose(2);
        }

        /// <summary>
        /// Writes the choice (1 = upload, 2 = download) to VarConnectUpdownload, whose data item
        /// runs it, and closes the dialog.
        /// </summary>
        private void WriteAndClose(int choice)
        {
            WriteVariable(enumDataset.DttParameterSet, DisplayManager.WriteMenuName, VAR.VarConnectUpdownload.ToString(), choice);
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }
        #endregion
    }
}
