/*
 * Central constants for the DTM: COM class ID and ProgID, numeric function IDs, each paired with
 * the ProgID and class ID of the GUI control that serves it where one exists, a registry base
 * path, version and vendor strings for display, and two GUI colours. The header comment marks the
 * function IDs as fixed; DtmMain uses the class ID and ProgID for its COM identity, so those
 * values can only change together with its registration.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using System.Drawing;

namespace SELBERO.PF.UCL2M.Dtm
{
    // IMPORTANT!!! ComVisible(false) Verhindert das die Schnittstelle mit spaeteren _ versehen wird

    [ComVisible(false)]
    class DtmConsts
    {
        /// <summary>
        /// Used both as the COM Guid of DtmMain and in its register and unregister calls, so
        /// changing it changes the COM identity of the component.
        /// </summary>
        public const String CCLASSID = "2A4E7CD1-6354-429E-8185-3EFEDBD75056";
        /// <summary>
        /// DtmMain appends ".DtmMain" to this for its own ProgId, and the GUI ProgIDs below start
        /// with the same prefix.
        /// </summary>
        public const String CPROGID = "PFUCL2MDtm";

        ///////////////// fixed IDs for available functions and GUIs -> never change //////////////
        public const int CFUNCID_CONFIGURATION = 100;
        public const String CGUI_PROGID_CONFIGURATION = "PFUCL2MDtm.ConfigurationControl";
        public const String CGUI_CLASSID_CONFIGURATION = "0F8E2749-EE22-43A5-9034-FA882A667399";

        /// <summary>
        /// The help and export function IDs have no GUI ProgID or class ID here.
        /// </summary>
        public const int CFUNCID_HELP = 190;

        public const int CFUNCID_ABOUT = 300;
        public const String CGUI_PROGID_ABOUT = "PFUCL2MDtm.AboutControl";
        public const String CGUI_CLASSID_ABOUT = "BBA54FE8-A5F1-4085-A85E-1465F6975840";

        public const int CFUNCID_LOGSETTINGS = 400;
        public const String CGUI_PROGID_LOGSETTINGS = "PFUCL2MDtm.LogSettingsControl";
        public const String CGUI_CLASSID_LOGSETTINGS = "42C2DCEA-6A55-4086-BFE4-9353663F747E";

        public const int CFUNCID_CONNECTDATAVALIDATION = 500;
        public const String CGUI_PROGID_CONNECTDATAVALIDATION = "PFUCL2MDtm.ConnectDataValidation";
        public const String CGUI_CLASSID_CONNECTDATAVALIDATION = "3DFDFCD2-667B-446A-AA17-DE24E67EFAE6";

        public const int CFUNCID_EXPORTDOWNLOADCMDS = 600;
        /////////////////////////////////
        public const String CDEV_MODULE = "UC*-L2M-B16";
        /// <summary>
        /// Registry base path; the doubled backslashes are C# escapes for single ones.
        /// </summary>
        public const String CREGBASE = "SOFTWARE\\DORDEVEL+QUADALIO\\DTMS\\PFUCL2MDtm";

        /// <summary>
        /// CDEV_DTMVERSION and CDEV_VERSION are independent strings; neither is derived from the
        /// other.
        /// </summary>
        public const String CDEV_DTMVERSION = "1.0.0";
        public const String CDEV_VERSION = "1.0.0.8";
        public const String CDEV_COMPANY = "Dordevel+Quadalio";
        public const String CDEV_COPYRIGHT = "© 2024 Dordevel+Quadalio";
        /// <summary>
        /// static readonly rather than const, so the value is read at run time and not copied into
        /// other assemblies when they compile.
        /// </summary>
        public static readonly String CDEV_ICON = "PF.ICO";
        public static readonly DateTime CDEV_DATE = new DateTime(2024, 8, 27);

        //DefaultBackColor of all GUI pages
        public static readonly Color CCOLOR_DEFBACKCOLOR = Color.FromArgb(255, 255, 255);

        //Hauptfarbe
        public static readonly Color CCOLOR_PFCOLOR = Color.FromArgb(70, 167, 150);
    }
}
