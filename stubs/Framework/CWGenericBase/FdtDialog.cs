/*
 * Stand-in for the CWGenericBase library of the DTM framework: the frame's message boxes,
 * shown as WinForms message boxes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CWBaseDefinitions;

namespace CWGenericBase
{
    public class FdtDialog
    {
        private static readonly object s_Lock = new object();

        /// <summary>
        /// Answers given in advance (by a test): each message box takes the first one instead of
        /// being shown.
        /// </summary>
        public static readonly Queue<MSGBOXBTN> PresetAnswers = new Queue<MSGBOXBTN>();

        /// <summary>
        /// When set (tests), message boxes without a preset answer are not shown and answer
        /// their default button.
        /// </summary>
        public static bool Silent;

        /// <summary>
        /// Every message asked or shown.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        public MSGBOXBTN FdtMessageBox(string message)
        {
            return FdtMessageBox(message, MSGBOXTYPE.fdtMsgBoxIconInformation, MSGBOXBTNGROUP.fdtMsgBoxOK, MSGBOXBTN.fdtMsgBoxBtnOK);
        }

        public MSGBOXBTN FdtMessageBox(string message, MSGBOXTYPE type, MSGBOXBTNGROUP buttons, MSGBOXBTN defaultbutton)
        {
            lock (s_Lock)
            {
                Messages.Add(message);
                if (PresetAnswers.Count > 0)
                {
                    return PresetAnswers.Dequeue();
                }
                if (Silent)
                {
                    return defaultbutton;
                }
            }
            MessageBoxIcon icon = MessageBoxIcon.Information;
            switch (type)
            {
                case MSGBOXTYPE.fdtMsgBoxIconQuestion:
                    icon = MessageBoxIcon.Question;
                    break;
                case MSGBOXTYPE.fdtMsgBoxIconWarning:
                    icon = MessageBoxIcon.Warning;
                    break;
                case MSGBOXTYPE.fdtMsgBoxIconError:
                    icon = MessageBoxIcon.Error;
                    break;
            }
            MessageBoxButtons mbb = MessageBoxButtons.OK;
            if (buttons == MSGBOXBTNGROUP.fdtMsgBoxYesNo)
            {
                mbb = MessageBoxButtons.YesNo;
            }
            else if (buttons == MSGBOXBTNGROUP.fdtMsgBoxYesNoCancel)
            {
                mbb = MessageBoxButtons.YesNoCancel;
            }
            // Yes (or OK), No and Cancel are the first, second and third button of their group.
            MessageBoxDefaultButton defaultbtn = defaultbutton == MSGBOXBTN.fdtMsgBoxBtnNo ? MessageBoxDefaultButton.Button2
                : defaultbutton == MSGBOXBTN.fdtMsgBoxBtnCancel ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button1;
            switch (MessageBox.Show(message, Application.ProductName, mbb, icon, defaultbtn))
            {
                case DialogResult.Yes:
                    return MSGBOXBTN.fdtMsgBoxBtnYes;
                case DialogResult.No:
                    return MSGBOXBTN.fdtMsgBoxBtnNo;
                case DialogResult.Cancel:
                    return MSGBOXBTN.fdtMsgBoxBtnCancel;
                default:
                    return MSGBOXBTN.fdtMsgBoxBtnOK;
            }
        }
    }
}
