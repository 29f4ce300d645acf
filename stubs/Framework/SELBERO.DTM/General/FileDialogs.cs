/*
 * Stand-in for the SELBERO.DTM framework library: the file dialogs through which the user picks
 * the files of exports, imports and logs.
 */
using System.Windows.Forms;

namespace SELBERO.DTM.General
{
    public static class FileDialogs
    {
        /// <summary>
        /// When set (the frame's --file option, a test), the dialogs are not shown and this file
        /// is taken.
        /// </summary>
        public static string PresetFileName;

        /// <summary>
        /// File to write, or null when the user cancels.
        /// </summary>
        public static string AskSaveFileName(string filter)
        {
            if (PresetFileName != null)
            {
                return PresetFileName;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filter;
                dlg.OverwritePrompt = true;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        /// <summary>
        /// File to read, or null when the user cancels.
        /// </summary>
        public static string AskOpenFileName(string filter)
        {
            if (PresetFileName != null)
            {
                return PresetFileName;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                dlg.CheckFileExists = true;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }
    }
}
