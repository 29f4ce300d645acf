/*
 * Stand-in for the SELBERO.DTM framework library: general helper functions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using CWBaseDefinitions;
using CWGenericBase;
using Microsoft.Win32;

namespace SELBERO.DTM.General
{
    public static class ToolFunctions
    {
        /// <summary>
        /// Decimal, or hexadecimal with a 0x prefix; text that is no number gives 0.
        /// </summary>
        public static int ToInt(object value)
        {
            return unchecked((int)ToLong(Convert.ToString(value, CultureInfo.InvariantCulture)));
        }

        public static uint ToUInt(string value)
        {
            return unchecked((uint)ToLong(value));
        }

        private static long ToLong(string value)
        {
            long result = 0;
            if (value != null)
            {
                value = value.Trim();
                if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    long.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result);
                }
                else if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                {
                    double d;
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        result = (long)d;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Word of a low and a high byte.
        /// </summary>
        public static int MakeWord(byte low, byte high)
        {
            return low | (high << 8);
        }

        public static int GetBit(byte value, byte bit)
        {
            return (value >> bit) & 1;
        }

        /// <summary>
        /// Bits from..to (inclusive) of the value, shifted down.
        /// </summary>
        public static int GetBitRange(byte value, int from, int to)
        {
            return (value >> from) & ((1 << (to - from + 1)) - 1);
        }

        /// <summary>
        /// Bytes as hexadecimal pairs separated by spaces, from start; count 0 takes the rest.
        /// </summary>
        public static string ConvertByteArrayToString(byte[] data, int start, int count)
        {
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                int end = count == 0 ? data.Length : Math.Min(data.Length, start + count);
                for (int n = start; n < end; n++)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(' ');
                    }
                    sb.Append(data[n].ToString("X2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inverse of ConvertByteArrayToString.
        /// </summary>
        public static byte[] ConvertStringToByteArray(string value)
        {
            List<byte> result = new List<byte>();
            foreach (string part in value.Split(new char[] { ' ', ';', '-' }, StringSplitOptions.RemoveEmptyEntries))
            {
                result.Add(byte.Parse(part, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the text before the separator and leaves the rest in value; without the
        /// separator the whole text is returned and value becomes empty.
        /// </summary>
        public static string NextString(ref string value, string separator)
        {
            string result;
            int pos = value.IndexOf(separator, StringComparison.Ordinal);
            if (pos < 0)
            {
                result = value;
                value = "";
            }
            else
            {
                result = value.Substring(0, pos);
                value = value.Substring(pos + separator.Length);
            }
            return result;
        }

        /// <summary>
        /// Text of a name in a scope of the language texts; the default when there is none.
        /// </summary>
        public static string GetLabel(DtmResource resource, string scope, string name, string defaulttext, string languageid, bool withunit)
        {
            string text = resource != null ? resource.GetText(scope, name) : null;
            return text ?? defaulttext;
        }

        /// <summary>
        /// Shows the language message with the text put in, as an error.
        /// </summary>
        public static void ShowErrorMessage(CWBaseDTM dtm, string messagename, string text)
        {
            dtm.Dialog.FdtMessageBox(dtm.BOModule.GetLangStringMsg(messagename, text), MSGBOXTYPE.fdtMsgBoxIconError, MSGBOXBTNGROUP.fdtMsgBoxOK, MSGBOXBTN.fdtMsgBoxBtnOK);
        }

        public static string GetRegValue(RegistryKey root, string key, string valuename, string defaultvalue)
        {
            return RegistryHelper.GetRegValue(root, key, "", valuename, defaultvalue).ToString();
        }
    }

    public static class RegistryHelper
    {
        /// <summary>
        /// Value of root\key\subkey; the default when the key or value is missing.
        /// </summary>
        public static object GetRegValue(RegistryKey root, string key, string subkey, string valuename, object defaultvalue)
        {
            string path = string.IsNullOrEmpty(subkey) ? key : key + "\\" + subkey;
            using (RegistryKey k = root.OpenSubKey(path))
            {
                return k != null ? k.GetValue(valuename, defaultvalue) : defaultvalue;
            }
        }
    }

    /// <summary>
    /// Measures elapsed time.
    /// </summary>
    public class PerformanceTime
    {
        private System.Diagnostics.Stopwatch m_Watch = new System.Diagnostics.Stopwatch();

        public void SetStart()
        {
            m_Watch.Restart();
        }

        public double TimeElapstMS
        {
            get { return m_Watch.Elapsed.TotalMilliseconds; }
        }
    }

    public class Tuple<T1, T2>
    {
        public Tuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; private set; }

        public T2 Item2 { get; private set; }
    }
}
