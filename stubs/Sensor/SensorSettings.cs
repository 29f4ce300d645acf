/*
 * Stand-in for the device: the settings of the simulated UC*-L2M-B16 sensor (node id, identity,
 * measuring range and the simulated target), with a parser for the frame's command line.
 */
using System;
using System.Globalization;

namespace SimulatedSensor
{
    /// <summary>
    /// Node id, identity and simulation start values of a simulated sensor.
    /// </summary>
    public class SensorSettings
    {
        #region Fields

        public byte NodeId = 16;
        public uint VendorId = SimulatedSensor.DefaultVendorId;
        public uint ProductCode = SimulatedSensor.DefaultProductCode;
        public uint RevisionNumber = SimulatedSensor.DefaultRevisionNumber;
        public uint SerialNumber = 40000123;

        public string DeviceName = SimulatedSensor.DefaultDeviceName;
        public string HardwareRevision = "1.00";
        public string FirmwareRevision = "1.00";
        public string Manufacturer = "Dordevel+Quadalio";
        public string PartNumber = "100016";
        public string Family = "UC*-L2M";

        /// <summary>
        /// Measuring range in mm: a target outside it gives no echo.
        /// </summary>
        public int RangeMin = 100;
        public int RangeMax = 2000;

        /// <summary>
        /// Simulated target in mm; null or negative = no target.
        /// </summary>
        public int? TargetDistance = 1000;

        /// <summary>
        /// Error code that 0x2000 reports instead of the distance (32762..32766), or null.
        /// </summary>
        public int? ErrorCode;

        public uint OperatingHours;

        #endregion

        #region Command line

        /// <summary>
        /// Reads the sensor's options from a command line and leaves all other arguments alone:
        /// --node N, --vendor N, --product N, --revision N, --serial N, --name TEXT, --target N|none,
        /// --error N|none, --hours N. Numbers are decimal or 0x hex;
        /// "--option value" and "--option=value" both work.
        /// </summary>
        public static SensorSettings FromCommandLine(string[] args)
        {
            SensorSettings s = new SensorSettings();
            if (args == null)
            {
                return s;
            }
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg == null || !arg.StartsWith("--"))
                {
                    continue;
                }
                string name = arg;
                string value = null;
                int eq = arg.IndexOf('=');
                if (eq > 0)
                {
                    name = arg.Substring(0, eq);
                    value = arg.Substring(eq + 1);
                }
                switch (name.ToLowerInvariant())
                {
                    case "--node":
                    case "--vendor":
                    case "--product":
                    case "--revision":
                    case "--serial":
                    case "--name":
                    case "--target":
                    case "--error":
                    case "--hours":
                        break;
                    default:
                        // not a sensor option (the frame's own)
                        continue;
                }
                if (value == null)
                {
                    if (i + 1 >= args.Length)
                    {
                        throw new ArgumentException("Missing value for " + name);
                    }
                    value = args[++i];
                }
                switch (name.ToLowerInvariant())
                {
                    case "--node":
                        uint node = ParseNumber(name, value);
                        if (node < 1 || node > 127)
                        {
                            throw new ArgumentException("Node id must be 1..127: " + value);
                        }
                        s.NodeId = (byte)node;
                        break;
                    case "--vendor":
                        s.VendorId = ParseNumber(name, value);
                        break;
                    case "--product":
                        s.ProductCode = ParseNumber(name, value);
                        break;
                    case "--revision":
                        s.RevisionNumber = ParseNumber(name, value);
                        break;
                    case "--serial":
                        s.SerialNumber = ParseNumber(name, value);
                        break;
                    case "--name":
                        s.DeviceName = value;
                        break;
                    case "--target":
                        s.TargetDistance = IsNone(value) ? (int?)null : ParseInt(name, value);
                        break;
                    case "--error":
                        s.ErrorCode = IsNone(value) ? (int?)null : ParseInt(name, value);
                        break;
                    case "--hours":
                        s.OperatingHours = ParseNumber(name, value);
                        break;
                }
            }
            return s;
        }

        private static bool IsNone(string value)
        {
            return string.Equals(value, "none", StringComparison.OrdinalIgnoreCase);
        }

        private static uint ParseNumber(string name, string value)
        {
            uint result;
            bool ok;
            string v = value.Trim();
            if (v.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                ok = uint.TryParse(v.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result);
            }
            else
            {
                ok = uint.TryParse(v, NumberStyles.None, CultureInfo.InvariantCulture, out result);
            }
            if (!ok)
            {
                throw new ArgumentException("Not a number for " + name + ": " + value);
            }
            return result;
        }

        private static int ParseInt(string name, string value)
        {
            int result;
            string v = value.Trim();
            if (v.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return (int)ParseNumber(name, v);
            }
            if (!int.TryParse(v, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
            {
                throw new ArgumentException("Not a number for " + name + ": " + value);
            }
            return result;
        }

        #endregion
    }
}
