/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the registration of a GUI
 * container class that the frame creates by its ProgId (no COM: this machine's registry).
 */
using System;
using System.Runtime.InteropServices;

using CWGenericBase;
using Microsoft.Win32;

namespace SELBERO.BaseUI.Container
{
    public static class FDTGuiContainerControl
    {
        /// <summary>
        /// Writes the class key of the GUI class: its name, its ProgId and the "Control" mark.
        /// </summary>
        public static void ComRegisterGui(Type t)
        {
            using (RegistryKey key = CWBaseDTM.CreateKey(GetClassKey(t)))
            {
                ProgIdAttribute progid = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
                key.SetValue("", t.FullName);
                using (RegistryKey progidkey = key.CreateSubKey("ProgId"))
                {
                    progidkey.SetValue("", progid != null ? progid.Value : t.FullName);
                }
                key.CreateSubKey("Control").Close();
            }
        }

        public static void ComUnregisterGui(Type t)
        {
            CWBaseDTM.UnregisterAll(GetClassKey(t), null);
        }

        private static string GetClassKey(Type t)
        {
            return "HKEY_CLASSES_ROOT\\CLSID\\{" + t.GUID.ToString().ToUpperInvariant() + "}";
        }
    }
}
