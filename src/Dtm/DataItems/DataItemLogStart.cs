/*
 * Starts file logging when triggered from the UI while logging is off. It checks for a file name,
 * asks before overwriting an existing file, exports the trend data variable to the file as CSV,
 * and only on success sets the log-active flag that CanCmdDistance reads. Any failure is shown as
 * a log start error.
 */
using System;
using SELBERO.DTM.DataItems;
using System.IO;
using System.Security;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PF.UCL2M.Dtm.DataItems
{
    class DataItemLogStart : DataItem<int>
    {

        private DtmBo m_Bo;


        public DataItemLogStart(Enum variable, DtmBo bo)
            : base(variable, 0, false)
        {
            this.ReadOnlyOffline = enumReadOnlyHandling.ReadOnly;
            m_Bo = bo;
        }

        public override void OnUIItemChanged()
        {
            base.OnUIItemChanged();

            DataItem<int> activeItem = m_Bo.GetDataItem<int>(VAR.VarLogActive);
            // Does nothing while logging is already active.
            if (activeItem.Value == 0)
            {
                string errorMsg = "";
                string filename = m_Bo.GetDataItem<string>(VAR.VarLogFilename).Value;
                if (filename == "")
                {
                    errorMsg = "No log file specified";
                }
                else
                {

                    if (File.Exists(filename))
                    {
                        // Replaces XML special characters such as < and & in the message text
                        // before it is shown.
                        string msg = SecurityElement.Escape(m_Bo.GetLangStringMsg(VAR.MsgLogFileExists.ToString(), filename));
                        if (m_Bo.DTMModule.Dialog.FdtMessageBox(msg,
                            CWBaseDefinitions.MSGBOXTYPE.QUESTION,
                            CWBaseDefinitions.MSGBOXBTNGROUP.YESNO,
                            CWBaseDefinitions.MSGBOXBTN.NO) == CWBaseDefinitions.MSGBOXBTN.NO)
                        {
                            // Answering No clears the file name, so nothing is written and no
                            // error is shown.
                            filename = "";
                        }
                    }

                    if (filename != "")
                    {
                        // start logging to file
                        ExportImportDeviceData data = new ExportImportDeviceData(m_Bo);
                        data.CSVSeparator = ";";
                        // clear value data
                        m_Bo.GetDataItem<string>(VAR.VarTrendData).Value = "";
                        if (!data.ExportToFile(filename, enumExportType.CSV, VAR.VarTrendData.ToString()))
                        {
                            if (data.LastWriteException != null)
                            {
                                errorMsg = data.LastWriteException.Message;
                            }
                            else
                            {
                                // A single space keeps errorMsg non-empty, so the error dialog
                                // still appears when the export failed without an exception.
                                errorMsg = " ";
                            }
                        }
                        else
                        {
                            // enable log active
                            activeItem.Value = 1;
                        }
                    }
                }
                if (errorMsg != "")
                {
                    ToolFunctions.ShowErrorMessage(m_Bo.DTMModule, VAR.MsgLogStartError.ToString(), errorMsg);
                }
            }
        }

    }
}
