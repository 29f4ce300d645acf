/*
 * Implements the export function: when invoked, it asks the user for a target file and writes a
 * device-name line, a timestamp line and one line per download command whose write transaction is
 * an SDO download. Each command line holds the object index as four hex digits, the subindex as
 * two and the request bytes as text, separated by semicolons. PrepareDownload is called right
 * before the command list is read, and only after a file was chosen.
 */
using System;
using System.IO;

using SELBERO.DTM.Functions;
using SELBERO.DTM.General;

using SELBERO.PROTOCOL.CAN.Cmds;

using FSCanCommunication;
using System.Windows.Forms;

namespace SELBERO.PF.UCL2M.Dtm.Functions
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ActionFunctionExportDownloadCmds : ActionFunction
    {
        public DtmBo Bo { get; private set; }

        private const String CLNG_SCOPE = "frmExport";
        private const String CLNG_FILTERCSV = "FilterCsv";
        private const String CLNG_FILTERTXT = "FilterTxt";

        private const String CDEVICE = "#DEVICE#";
        private const String CTIME = "#TIME#";
        private const String CCMD = "#CMD#";


        internal ActionFunctionExportDownloadCmds(DtmBo bo, Int32 functionid, Enum variable)
            : base(functionid, variable, null)
        {
            this.Bo = bo;
            // The dialog and export run only from this callback, so nothing is written when the
            // object is constructed.
            this.Callback = FunctionCallback;
        }

        private void FunctionCallback(string invokeid, int functionid, string functioncall)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // Offers only *.txt files, with the label taken from the frmExport resource scope.
                dlg.Filter = ToolFunctions.GetLabel(Bo.DTMModule.Resource, CLNG_SCOPE, CLNG_FILTERTXT, "Text Files", "", false) + "(*.txt)|*.txt";
                dlg.FilterIndex = 1;
                dlg.DefaultExt = "csv";
                dlg.OverwritePrompt = true;
                dlg.ValidateNames = true;
                dlg.RestoreDirectory = true;

                // Owned by the current foreground window so the dialog is modal without a form of
                // this DTM as parent; cancelling writes nothing and skips PrepareDownload.
                if (dlg.ShowDialog(ParentWindow.ForegroundWindow()) == DialogResult.OK)
                {
                    using (Stream stream = dlg.OpenFile())
                    {
                        // If the stream cannot be written, the method ends silently without
                        // exporting.
                        if (stream.CanWrite)
                        {
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                writer.WriteLine(CDEVICE + ";" + this.Bo.DTMModule.DtmDeviceName);
                                // In a custom format the slashes are culture date separators, so
                                // the written date can differ between machines.
                                writer.WriteLine(CTIME + ";" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                                Bo.PrepareDownload();
                                for (int n = 0; n < Bo.DownloadCmdList.Count; n += 1)
                                {
                                    // Commands whose write transaction is not a
                                    // CanSDODownloadTransactionInfo produce no line, and the cast
                                    // throws if a list entry is not a CanBaseCmd. Example: index
                                    // 0x1A00 with subindex 1 is written as "1A00;01".
                                    CanSDODownloadTransactionInfo trinfo = ((CanBaseCmd)Bo.DownloadCmdList[n]).GetWriteTransaction("EXPORT") as CanSDODownloadTransactionInfo;
                                    if (trinfo != null)
                                    {
                                        String cmdstring = CCMD + ";" + trinfo.Index.ToString("X4") + ";" + trinfo.SubIndex.ToString("X2") + ";" +
                                            ToolFunctions.ConvertByteArrayToString(trinfo.DataRequest, 0, 0);
                                        writer.WriteLine(cmdstring);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
