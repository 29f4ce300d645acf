/*
 * Stand-in for the device: a simulated UC*-L2M-B16 ultrasonic distance sensor with a CANopen
 * interface. It is a node on the simulated CAN bus (FSCanCommunication.CanBus) and answers SDO
 * upload/download from an object dictionary that holds the objects the DTM's commands touch.
 * The distance (0x2000), the echo array (0x4100) and the threshold info (0x4101) are computed
 * from a simulated target, the stored suppression areas and the beam width settings.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FSCanCommunication;
using SELBERO.PF.UCL2M.Dtm;

namespace SimulatedSensor
{
    /// <summary>
    /// Simulated sensor on the simulated CAN bus.
    /// </summary>
    public class SimulatedSensor : ICanNode
    {
        #region Constants

        /// <summary>
        /// Vendor id (0x1018/1), the device description's ManufacturerId.
        /// </summary>
        public const uint DefaultVendorId = 0x000000AD;

        /// <summary>
        /// Product code (0x1018/2), the device description's DeviceTypeId.
        /// </summary>
        public const uint DefaultProductCode = 0x00000B16;

        /// <summary>
        /// Revision number (0x1018/3), the device description's SubDeviceTypeId.
        /// </summary>
        public const uint DefaultRevisionNumber = 0x00000001;

        /// <summary>
        /// Device name (0x1008).
        /// </summary>
        public const string DefaultDeviceName = "UC*-L2M-B16";

        // SDO abort codes
        private const uint ABORT_WRITE_ONLY = 0x06010001;
        private const uint ABORT_READ_ONLY = 0x06010002;
        private const uint ABORT_NO_OBJECT = 0x06020000;
        private const uint ABORT_LENGTH = 0x06070010;
        private const uint ABORT_NO_SUBINDEX = 0x06090011;
        private const uint ABORT_CANNOT_STORE = 0x08000020;
        private const uint ABORT_LOCAL_CONTROL = 0x08000021;

        // distance codes of 0x2000
        private const int DISTANCE_NO_ECHO = 32764;

        // "load", the signature of 0x1011/1
        private static readonly byte[] RestoreSignature = { 0x6C, 0x6F, 0x61, 0x64 };

        // threshold curve of 0x4101 (amplitudes in %, distances in mm, slopes in % per 1000 mm)
        private const byte THRESHOLD_SLOPE_NEAR = 40;
        private const ushort THRESHOLD_DISTANCE_NEAR = 200;
        private const byte THRESHOLD_SLOPE_FAR = 10;
        private const ushort THRESHOLD_DISTANCE_FAR = 1000;
        private const byte THRESHOLD_SENSITIVITY = 10;

        #endregion

        #region Object dictionary entries

        private enum enumKind
        {
            U8,
            U16,
            U32,
            Text
        }

        private class Entry
        {
            public enumKind Kind;
            public bool Writable;
            public byte[] Default;
            public byte[] Value;
            // computed objects (read only): the value is made on each read
            public Func<byte[]> Compute;
        }

        #endregion

        #region Fields

        private readonly object m_Lock = new object();
        private readonly SensorSettings m_Settings;
        private readonly Dictionary<uint, Entry> m_Objects = new Dictionary<uint, Entry>();
        private readonly HashSet<ushort> m_Indices = new HashSet<ushort>();

        private int? m_TargetDistance;
        private int? m_ErrorCode;
        private uint m_OperatingHours;
        private bool m_RefuseRestore;

        #endregion

        #region c'tor

        /// <summary>
        /// A sensor with the given settings (null: all defaults), not yet on the bus.
        /// </summary>
        public SimulatedSensor(SensorSettings settings = null)
        {
            m_Settings = settings ?? new SensorSettings();
            if (m_Settings.NodeId < 1 || m_Settings.NodeId > 127)
            {
                throw new ArgumentOutOfRangeException("settings", "Node id must be 1..127");
            }
            m_TargetDistance = m_Settings.TargetDistance;
            ErrorCode = m_Settings.ErrorCode;
            m_OperatingHours = m_Settings.OperatingHours;
            BuildObjects();
        }

        /// <summary>
        /// A sensor with the settings of a command line (see SensorSettings.FromCommandLine).
        /// </summary>
        public static SimulatedSensor FromCommandLine(string[] args)
        {
            return new SimulatedSensor(SensorSettings.FromCommandLine(args));
        }

        #endregion

        #region Public surface

        public byte NodeId
        {
            get { return m_Settings.NodeId; }
        }

        /// <summary>
        /// Simulated target distance in mm; null or negative = no target.
        /// </summary>
        public int? TargetDistance
        {
            get { lock (m_Lock) { return m_TargetDistance; } }
            set { lock (m_Lock) { m_TargetDistance = value; } }
        }

        /// <summary>
        /// Error code that 0x2000 reads instead of the distance (32762 UV, 32763 OT, 32764 no echo,
        /// 32765 SE, 32766 HW), or null for the measured distance.
        /// </summary>
        public int? ErrorCode
        {
            get { lock (m_Lock) { return m_ErrorCode; } }
            set
            {
                if (value.HasValue && (value.Value < 32762 || value.Value > 32766))
                {
                    throw new ArgumentOutOfRangeException("value", "Error code must be 32762..32766");
                }
                lock (m_Lock) { m_ErrorCode = value; }
            }
        }

        /// <summary>
        /// Operating hours (0x2001, read only on the bus).
        /// </summary>
        public uint OperatingHours
        {
            get { lock (m_Lock) { return m_OperatingHours; } }
            set { lock (m_Lock) { m_OperatingHours = value; } }
        }

        /// <summary>
        /// When true, every download to 0x1011 is refused with abort 0x08000021.
        /// </summary>
        public bool RefuseRestore
        {
            get { lock (m_Lock) { return m_RefuseRestore; } }
            set { lock (m_Lock) { m_RefuseRestore = value; } }
        }

        public void Attach()
        {
            CanBus.Attach(this);
        }

        public void Detach()
        {
            CanBus.Detach(this);
        }

        /// <summary>
        /// Current bytes of an object as an SDO upload gives them, or null when it cannot be read.
        /// </summary>
        public byte[] Read(ushort index, byte subindex)
        {
            byte[] data;
            return SdoUpload(index, subindex, out data) == 0 ? data : null;
        }

        #endregion

        #region ICanNode

        public uint SdoUpload(ushort index, byte subindex, out byte[] data)
        {
            data = null;
            lock (m_Lock)
            {
                Entry entry;
                uint abort = Find(index, subindex, out entry);
                if (abort != 0)
                {
                    return abort;
                }
                if (index == 0x1011)
                {
                    return ABORT_WRITE_ONLY;
                }
                byte[] value = entry.Compute != null ? entry.Compute() : entry.Value;
                data = (byte[])value.Clone();
                return 0;
            }
        }

        public uint SdoDownload(ushort index, byte subindex, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            lock (m_Lock)
            {
                Entry entry;
                uint abort = Find(index, subindex, out entry);
                if (abort != 0)
                {
                    return abort;
                }
                if (index == 0x1011)
                {
                    return Restore(data);
                }
                if (!entry.Writable)
                {
                    return ABORT_READ_ONLY;
                }
                if (entry.Kind != enumKind.Text && data.Length != entry.Value.Length)
                {
                    return ABORT_LENGTH;
                }
                entry.Value = (byte[])data.Clone();
                return 0;
            }
        }

        #endregion

        #region Object dictionary

        private static uint Key(ushort index, byte subindex)
        {
            return ((uint)index << 8) | subindex;
        }

        private uint Find(ushort index, byte subindex, out Entry entry)
        {
            if (!m_Indices.Contains(index))
            {
                entry = null;
                return ABORT_NO_OBJECT;
            }
            if (!m_Objects.TryGetValue(Key(index, subindex), out entry))
            {
                return ABORT_NO_SUBINDEX;
            }
            return 0;
        }

        private void Add(ushort index, int subindex, enumKind kind, bool writable, byte[] value)
        {
            m_Indices.Add(index);
            m_Objects[Key(index, (byte)subindex)] = new Entry { Kind = kind, Writable = writable, Default = value, Value = (byte[])value.Clone() };
        }

        private void AddU8(ushort index, int subindex, bool writable, int value)
        {
            Add(index, subindex, enumKind.U8, writable, new byte[] { (byte)value });
        }

        private void AddU16(ushort index, int subindex, bool writable, int value)
        {
            Add(index, subindex, enumKind.U16, writable, BitConverter.GetBytes((ushort)value));
        }

        private void AddU32(ushort index, int subindex, bool writable, uint value)
        {
            Add(index, subindex, enumKind.U32, writable, BitConverter.GetBytes(value));
        }

        private void AddText(ushort index, int subindex, bool writable, string value)
        {
            Add(index, subindex, enumKind.Text, writable, Encoding.ASCII.GetBytes(value ?? ""));
        }

        private void AddComputed(ushort index, int subindex, Func<byte[]> compute)
        {
            m_Indices.Add(index);
            m_Objects[Key(index, (byte)subindex)] = new Entry { Kind = enumKind.Text, Writable = false, Compute = compute };
        }

        private void BuildObjects()
        {
            SensorSettings s = m_Settings;

            AddText(0x1008, 0, false, s.DeviceName);
            AddText(0x1009, 0, false, s.HardwareRevision);
            AddText(0x100A, 0, false, s.FirmwareRevision);

            // restore default parameters: write only, handled by Restore
            AddU32(0x1011, 1, false, 0);

            AddU16(0x1017, 0, true, 1000);

            AddU32(0x1018, (int)CanDevice.CANopenIndex.VENDOR_ID, false, s.VendorId);
            AddU32(0x1018, (int)CanDevice.CANopenIndex.PRODUCT_CODE, false, s.ProductCode);
            AddU32(0x1018, (int)CanDevice.CANopenIndex.REVISION_NUMBER, false, s.RevisionNumber);
            AddU32(0x1018, (int)CanDevice.CANopenIndex.SERIAL_NUMBER, false, s.SerialNumber);

            // RxPDO of the sync master (node 16), TxPDO of this node
            AddU32(0x1400, (int)CanDevice.CANopenRxPDOIndex.COB_ID, true, 0x280u + 16u);
            AddU32(0x1800, (int)CanDevice.CANopenTxPDOIndex.COB_ID, true, 0x180u + s.NodeId);
            AddU8(0x1800, (int)CanDevice.CANopenTxPDOIndex.TRANSMISSION_TYPE, true, 0);

            // TxPDO mapping: distance (0x2000/1, 16 bit) and 0x2000/2 (8 bit)
            AddU8(0x1A00, 0, true, 2);
            AddU32(0x1A00, 1, true, 0x20000110);
            AddU32(0x1A00, 2, true, 0x20000208);
            AddU32(0x1A00, 3, true, 0);
            AddU32(0x1A00, 4, true, 0);

            AddComputed(0x2000, 1, () => BitConverter.GetBytes((ushort)GetDistance()));
            AddComputed(0x2001, 0, () => BitConverter.GetBytes(m_OperatingHours));

            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_MANUFACTURER, false, s.Manufacturer);
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_PART_NUMBER, false, s.PartNumber);
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_FAMILY, false, s.Family);
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.DEVICE_SERIAL, false, s.SerialNumber.ToString());
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.APPLICATION_TAG, true, "");
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.FUNCTION_TAG, true, "");
            AddText(0x2010, (int)CanDevice.DeviceDescriptionIndex.LOCATION_TAG, true, "");

            AddU8(0x2020, (int)CanDevice.ConfigurationIndex.SYNC_SELECTED_SYNC_ROLE, true, 0);
            AddU8(0x2020, (int)CanDevice.ConfigurationIndex.SYNC_GROUP, true, 1);
            AddU16(0x2020, (int)CanDevice.ConfigurationIndex.SENSOR_CYCLE_TIME, true, 0);
            for (int i = 1; i <= 127; i++)
            {
                AddU16(0x2021, i, true, 0);
            }

            AddU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.BEAM_WIDTH, true, 0);
            AddU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.SMALL_BEAM_WIDTH, true, 10);
            AddU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.MEDIUM_BEAM_WIDTH, true, 10);
            AddU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.WIDE_BEAM_WIDTH, true, 10);
            AddU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.PULSE_LENGTH, true, 0);
            AddU16(0x4000, (int)CanDevice.FrontendConfigurationIndex.FOREGROUND_SUPPRESION, true, 0);
            AddU16(0x4000, (int)CanDevice.FrontendConfigurationIndex.BACKROUND_SUPPRESION, true, 0);

            AddU8(0x4001, (int)CanDevice.EchoSuppressionIndex.ECHO_SUPPRESSION, true, 0);
            for (int area = 0; area < 10; area++)
            {
                int sub = (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_1_STARTPOINT + 3 * area;
                AddU16(0x4001, sub, true, 0);
                AddU8(0x4001, sub + 1, true, 0);
                AddU16(0x4001, sub + 2, true, 0);
            }

            AddU8(0x4002, (int)CanDevice.Configuration2Index.ECHO_EVALUATION, true, 0);
            AddU8(0x4002, (int)CanDevice.Configuration2Index.NO_ECHO, true, 0);
            AddU8(0x4002, (int)CanDevice.Configuration2Index.EVAL_METHOD, true, 0);
            AddU8(0x4002, (int)CanDevice.Configuration2Index.AVERAGE_SKIP_COUNT, true, 0);
            AddU8(0x4002, (int)CanDevice.Configuration2Index.WEIGHTING, true, 1);
            AddU8(0x4002, (int)CanDevice.Configuration2Index.ALLOWED_DEVIATION, true, 10);
            AddU16(0x4002, (int)CanDevice.Configuration2Index.SKIP_TIME, true, 0);

            AddU8(0x4003, (int)CanDevice.TemperatureCompensationIndex.TEMPERATURE_COMPENSATION, true, 0);
            AddU8(0x4003, (int)CanDevice.TemperatureCompensationIndex.OPERATING_TEMPERATURE, true, 0);

            AddComputed(0x4100, 0, MakeEchoArray);
            AddComputed(0x4101, 0, MakeThresholdInfo);
        }

        /// <summary>
        /// 0x1011/1: the "load" signature restores every writable object to its default.
        /// </summary>
        private uint Restore(byte[] data)
        {
            if (m_RefuseRestore)
            {
                return ABORT_LOCAL_CONTROL;
            }
            if (data.Length != RestoreSignature.Length)
            {
                return ABORT_LENGTH;
            }
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != RestoreSignature[i])
                {
                    return ABORT_CANNOT_STORE;
                }
            }
            foreach (Entry entry in m_Objects.Values)
            {
                if (entry.Writable)
                {
                    entry.Value = (byte[])entry.Default.Clone();
                }
            }
            return 0;
        }

        private int GetU8(ushort index, int subindex)
        {
            return m_Objects[Key(index, (byte)subindex)].Value[0];
        }

        private int GetU16(ushort index, int subindex)
        {
            return BitConverter.ToUInt16(m_Objects[Key(index, (byte)subindex)].Value, 0);
        }

        #endregion

        #region Measurement

        private class Echo
        {
            public int Distance;
            public int Amplitude;
            public int Quality;
            public bool Suppressed;
        }

        private bool HasTargetInRange()
        {
            return m_TargetDistance.HasValue
                && m_TargetDistance.Value >= m_Settings.RangeMin
                && m_TargetDistance.Value <= m_Settings.RangeMax;
        }

        /// <summary>
        /// 0x2000/1: the error code if one is set, the target distance within the range, else no echo.
        /// </summary>
        private int GetDistance()
        {
            if (m_ErrorCode.HasValue)
            {
                return m_ErrorCode.Value;
            }
            return HasTargetInRange() ? m_TargetDistance.Value : DISTANCE_NO_ECHO;
        }

        /// <summary>
        /// Amplitude in % of an echo at a distance: falls from 90 % near the sensor to 50 % at the
        /// end of the range.
        /// </summary>
        private int AmplitudeAt(int distance)
        {
            int range = Math.Max(1, m_Settings.RangeMax);
            int amplitude = 90 - (40 * distance) / range;
            return Math.Max(5, Math.Min(100, amplitude));
        }

        /// <summary>
        /// The echoes, nearest first: a weak fixed near echo, the target echo and its double
        /// reflection at twice the distance, each only within the range.
        /// </summary>
        private List<Echo> GetEchoes()
        {
            List<Echo> echoes = new List<Echo>();
            int near = m_Settings.RangeMin + 50;
            if (near <= m_Settings.RangeMax)
            {
                echoes.Add(new Echo { Distance = near, Amplitude = 20, Quality = 40 });
            }
            if (HasTargetInRange())
            {
                int d = m_TargetDistance.Value;
                echoes.Add(new Echo { Distance = d, Amplitude = AmplitudeAt(d), Quality = 100 });
                if (2 * d <= m_Settings.RangeMax)
                {
                    echoes.Add(new Echo { Distance = 2 * d, Amplitude = AmplitudeAt(2 * d) / 2, Quality = 60 });
                }
            }
            echoes.Sort((a, b) => a.Distance.CompareTo(b.Distance));

            // echo suppression: an echo inside a stored area, not above its amplitude
            if (GetU8(0x4001, (int)CanDevice.EchoSuppressionIndex.ECHO_SUPPRESSION) == 1)
            {
                for (int area = 0; area < 10; area++)
                {
                    int sub = (int)CanDevice.EchoSuppressionIndex.SUPPRESSION_1_STARTPOINT + 3 * area;
                    int start = GetU16(0x4001, sub);
                    int amplitude = GetU8(0x4001, sub + 1);
                    int length = GetU16(0x4001, sub + 2);
                    if (length == 0 || amplitude == 0)
                    {
                        continue;
                    }
                    foreach (Echo echo in echoes)
                    {
                        if (echo.Distance >= start && echo.Distance <= start + length && echo.Amplitude <= amplitude)
                        {
                            echo.Suppressed = true;
                        }
                    }
                }
            }
            return echoes;
        }

        /// <summary>
        /// 0x4100/0: count, selected index (0xFF: none), distance (u16 LE), amplitude, quality and
        /// error of the selected echo, then per echo distance (u16 LE), amplitude, quality,
        /// suppressed (0/1). The selected echo is the first unsuppressed one.
        /// </summary>
        private byte[] MakeEchoArray()
        {
            List<Echo> echoes = GetEchoes();
            int selected = echoes.FindIndex(e => !e.Suppressed);
            Echo sel = selected >= 0 ? echoes[selected] : null;
            int distance = GetDistance();

            List<byte> data = new List<byte>();
            data.Add((byte)echoes.Count);
            data.Add(selected >= 0 ? (byte)selected : (byte)0xFF);
            data.AddRange(BitConverter.GetBytes((ushort)(sel != null ? sel.Distance : 0)));
            data.Add((byte)(sel != null ? sel.Amplitude : 0));
            data.Add((byte)(sel != null ? sel.Quality : 0));
            // error: 1 while 0x2000 reads an error or no-echo code
            data.Add((byte)(distance >= 32762 && distance <= 32766 ? 1 : 0));
            foreach (Echo echo in echoes)
            {
                data.AddRange(BitConverter.GetBytes((ushort)echo.Distance));
                data.Add((byte)echo.Amplitude);
                data.Add((byte)echo.Quality);
                data.Add((byte)(echo.Suppressed ? 1 : 0));
            }
            return data.ToArray();
        }

        /// <summary>
        /// 0x4101/0: slope near, distance near (u16 LE), slope far, distance far (u16 LE), ten
        /// offsets, sensitivity. Offset n belongs to beam width value 10 * (n + 1): 20 % + 4 % per
        /// step, plus 8 % for the medium and 16 % for the wide beam selected in 0x4000/1.
        /// </summary>
        private byte[] MakeThresholdInfo()
        {
            int beam = GetU8(0x4000, (int)CanDevice.FrontendConfigurationIndex.BEAM_WIDTH);
            if (beam > 2)
            {
                beam = 0;
            }
            List<byte> data = new List<byte>();
            data.Add(THRESHOLD_SLOPE_NEAR);
            data.AddRange(BitConverter.GetBytes(THRESHOLD_DISTANCE_NEAR));
            data.Add(THRESHOLD_SLOPE_FAR);
            data.AddRange(BitConverter.GetBytes(THRESHOLD_DISTANCE_FAR));
            for (int n = 0; n < 10; n++)
            {
                data.Add((byte)Math.Min(100, 20 + 4 * n + 8 * beam));
            }
            data.Add(THRESHOLD_SENSITIVITY);
            return data.ToArray();
        }

        #endregion
    }
}
