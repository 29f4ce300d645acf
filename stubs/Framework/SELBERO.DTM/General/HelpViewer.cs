/*
 * Stand-in for the host's help viewer: help files are HTML pages opened in the desktop's browser.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace SELBERO.DTM.General
{
    public static class HelpViewer
    {
        /// <summary>
        /// Opens a file; replaced by the frame or a test to see what is opened.
        /// </summary>
        public static Action<string> Opener = path => Process.Start("xdg-open", "\"" + path + "\"");

        /// <summary>
        /// Opens the page (a path relative to the help file's folder) of the help file; without a
        /// page, or when the page is missing, the help file itself.
        /// </summary>
        public static void Show(string helpfile, string page)
        {
            string path = helpfile;
            if (!string.IsNullOrEmpty(page))
            {
                string pagepath = Path.Combine(Path.GetDirectoryName(helpfile), page.Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(pagepath))
                {
                    path = pagepath;
                }
            }
            Opener(path);
        }
    }
}
