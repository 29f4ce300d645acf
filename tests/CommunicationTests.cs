/*
 * Tests that drive the DTM against the simulated CAN sensor: connect, upload, download, restore
 * factory settings, export of download commands and interpretation of distance readings. Each test
 * builds a TestFrame, sets items through the frame or the sensor through CanBus, runs a DTM call
 * and then checks items, dialog messages or the bus trace. The trace is global to CanBus, so tests
 * clear it before the step whose writes they count. Registry settings and extra bus nodes are
 * removed in finally blocks so that later tests do not see them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CWBaseDefinitions;
using CWGenericBase;
using FSCanCommunication;
using Microsoft.Win32;
using SELBERO.PF.UCL2M.Dtm;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// Connect, upload, download, restore and export against the simulated sensor.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// Lists each SDO write to one index in trace order as "subindex=value". Four-byte data is
        /// shown as the hex of its UInt32; any other length shows only its first byte in decimal.
        /// For example, sub 1 with bytes 90 01 00 80 gives "1=80000190".
        /// </summary>
        private static List<string> Writes(ushort index)
        {
            return CanBus.Trace.Where(t => t.IsWrite && t.Index == index)
                .Select(t => t.SubIndex + "=" + (t.Data.Length == 4 ? BitConverter.ToUInt32(t.Data, 0).ToString("X") : t.Data[0].ToString()))
                .ToList();
        }

        /// <summary>
        /// The heartbeat is written to node 16 over the bus before Connect, so a 500 after Upload
        /// can only have come from the device. After Disconnect the online values fall back to
        /// "-/-".
        /// </summary>
        [Fact]
        public void ConnectAndUploadFillItemsFromTheDevice()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Sensor.OperatingHours = 4711;
                CanBus.SdoDownload(16, 0x1017, 0, BitConverter.GetBytes((ushort)500));
                Assert.True(frame.Dtm.Connect());
                Assert.True(frame.Dtm.Upload());
                Assert.Equal(500, frame.Value("VarHeartbeatTime"));
                Assert.Equal("Dordevel+Quadalio", frame.OnlineValue("VarDeviceManufacturer"));
                Assert.Equal("1.00", frame.OnlineValue("VarFirmwareRevision"));
                Assert.Equal("173", frame.OnlineValue("VarCANOpenVendorId"));
                Assert.Equal("00000B16", frame.OnlineValue("VarCANOpenProductCodeHex"));
                Assert.Equal("4711", frame.OnlineValue("VarOperationHours"));
                Assert.Equal("40000123", frame.Value("VarDeviceSerial"));
                Assert.NotEqual("", frame.Value("VarThresholdInfo"));
                frame.Dtm.Disconnect();
                Assert.Equal("-/-", frame.OnlineValue("VarCANOpenVendorId"));
            }
        }

        /// <summary>
        /// Connect must fail when the frame is built with sensornode 17. The message is compared
        /// only up to its first '%', because the text after that point is filled in at runtime. No
        /// function may be opened after the failed connect.
        /// </summary>
        [Fact]
        public void NodeWithoutDeviceGivesDeviceNotFoundAndStaysOffline()
        {
            using (TestFrame frame = new TestFrame(sensornode: 17))
            {
                Assert.False(frame.Dtm.Connect());
                Assert.False(frame.Dtm.IsOnline);
                Assert.StartsWith(frame.Bo.GetLangString("MsgCommunicatonDeviceNotFound", "?").Split('%')[0], FdtDialog.Messages.Last());
                Assert.Empty(frame.OpenedFunctions);
            }
        }

        /// <summary>
        /// Items are set offline and written by a single Download. The trace is cleared after
        /// Connect so that only download writes are counted.
        /// </summary>
        [Fact]
        public void DownloadWritesEveryCommandWithItsGroupsInOrder()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarHeartbeatTime", 700);
                frame.Write("VarSuppressionStartPoint2", 450);
                frame.Write("VarSyncMasterNodeId", 5);
                frame.Write("VarPDOMappingCount", 4);
                frame.Write("VarPDOMapping1", 6);
                frame.Write("VarPDOMapping2", 2);
                Assert.True(frame.Dtm.Connect());
                Assert.Contains(500, frame.OpenedFunctions);
                CanBus.ClearTrace();
                Assert.True(frame.Dtm.Download());
                Assert.Equal(BitConverter.GetBytes((ushort)700), frame.Sensor.Read(0x1017, 0));
                Assert.Equal(BitConverter.GetBytes((ushort)450), frame.Sensor.Read(0x4001, (byte)CanDevice.EchoSuppressionIndex.SUPPRESSION_2_STARTPOINT));
                // Other subindices of 0x1800 are written as well, so only sub 1 is checked. Bit 31
                // is set in the first write and clear in the second. 0x190 is 0x180 plus the
                // sensor node 16.
                Assert.Equal(new[] { "1=80000190", "1=190" }, Writes(0x1800).Where(w => w.StartsWith("1=")));
                // The mapping count goes to 0 first, then the two entries are written, then the
                // count is set to 2.
                Assert.Equal(new[] { "0=0", "1=20010020", "2=20000208", "0=2" }, Writes(0x1A00));
                // The value ends in the sync master node id 5 that was written above.
                Assert.Equal(new[] { "1=80000285", "1=285", "1=285" }, Writes(0x1400));
                List<CanBusTraceEntry> writes = CanBus.Trace.Where(t => t.IsWrite).ToList();
                // The PDO is disabled before any mapping write and written again after the last
                // one. Swapping the order would change the mapping while the PDO is active.
                Assert.True(writes.FindIndex(t => t.Index == 0x1800 && t.SubIndex == 1) < writes.FindIndex(t => t.Index == 0x1A00));
                Assert.True(writes.FindLastIndex(t => t.Index == 0x1800) > writes.FindLastIndex(t => t.Index == 0x1A00));
            }
        }

        /// <summary>
        /// Offline, a Yes only resets the item to 1000. Online, the device heartbeat is first set
        /// to 700 over the bus, so that 1000 afterwards proves the device was reset.
        /// </summary>
        [Fact]
        public void RestoreFactorySettingsAsksAndReportsTheDevicesAnswer()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarHeartbeatTime", 700);
                frame.Answer(MSGBOXBTN.fdtMsgBoxBtnYes);
                frame.Write("ButtonRestoreFactorySettings", 1);
                Assert.Equal(1000, frame.Value("VarHeartbeatTime"));

                Assert.True(frame.Dtm.Connect());
                CanBus.SdoDownload(16, 0x1017, 0, BitConverter.GetBytes((ushort)700));
                CanBus.ClearTrace();
                frame.Answer(MSGBOXBTN.fdtMsgBoxBtnNo);
                frame.Write("ButtonRestoreFactorySettings", 1);
                // Answering No must not put anything on 0x1011.
                Assert.Empty(Writes(0x1011));
                frame.Answer(MSGBOXBTN.fdtMsgBoxBtnYes);
                frame.Write("ButtonRestoreFactorySettings", 1);
                // One write of the fixed signature to 0x1011 sub 1.
                Assert.Equal(new[] { "1=64616F6C" }, Writes(0x1011));
                Assert.Equal(BitConverter.GetBytes((ushort)1000), frame.Sensor.Read(0x1017, 0));
                Assert.Equal(frame.Bo.GetLangStringMsg("MsgRestoreFactorySettingsSucceeded", ""), FdtDialog.Messages.Last());

                // RefuseRestore makes the simulated device reject the command. The failure message
                // then carries "ErrorInfo:" after the text of MsgRestoreFactorySettingsFail.
                frame.Sensor.RefuseRestore = true;
                frame.Answer(MSGBOXBTN.fdtMsgBoxBtnYes);
                frame.Write("ButtonRestoreFactorySettings", 1);
                Assert.Contains("ErrorInfo:", FdtDialog.Messages.Last());
                Assert.StartsWith(frame.Bo.GetLangString("MsgRestoreFactorySettingsFail", "?").Split('%')[0], FdtDialog.Messages.Last());
            }
        }

        /// <summary>
        /// Function 600 only works when ExportDownloadCmdsFunction is "YES" under this HKCU key.
        /// The value is deleted in finally even if an assertion fails, and the old file is deleted
        /// first so that a stale file cannot pass.
        /// </summary>
        [Fact]
        public void ExportDownloadCommandsWritesOneLinePerSdoDownload()
        {
            const string CREGKEY = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\PFUCL2MDtm";
            string file = Path.Combine(Path.GetTempPath(), "export_cmds.txt");
            File.Delete(file);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CREGKEY))
            {
                key.SetValue("ExportDownloadCmdsFunction", "YES");
            }
            try
            {
                using (TestFrame frame = new TestFrame())
                {
                    frame.AnswerFileDialog(file);
                    Assert.True(frame.Dtm.InvokeFunction(600));
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal("#DEVICE#;UC*-L2M-B16", lines[0]);
                    Assert.StartsWith("#TIME#;", lines[1]);
                    // PrepareDownload fills DownloadCmdList. After the two header lines there is
                    // one line per command. The default heartbeat 1000 (0x03E8) appears as the
                    // little-endian bytes E8 03.
                    frame.Bo.PrepareDownload();
                    Assert.Equal(frame.Bo.DownloadCmdList.Count, lines.Length - 2);
                    Assert.Contains("#CMD#;1017;00;E8 03", lines);
                    Assert.Contains("#CMD#;1A00;00;00", lines);
                }
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CREGKEY))
                {
                    key.DeleteValue("ExportDownloadCmdsFunction", false);
                }
            }
        }

        [Fact]
        public void DistanceTextFollowsTheDevicesErrorCodesAndNoEchoMode()
        {
            using (TestFrame frame = new TestFrame())
            {
                Assert.True(frame.Dtm.Connect());
                // The distance command's read transaction is run directly through CommModule, so
                // each call of read gives exactly one reading with the error code just set. A null
                // code means a plain distance.
                var reader = frame.Bo.CmdList.First(c => c is SELBERO.PF.UCL2M.DTM.Cmds.CanCmdDistance);
                Func<int?, string> read = code =>
                {
                    frame.Sensor.ErrorCode = code;
                    frame.Bo.CommModule.TransactionRequest(reader.GetReadTransaction(frame.Bo.CommModule.CommunicationReference));
                    return (string)frame.OnlineValue("VarDistanceText");
                };
                frame.Sensor.TargetDistance = 1234;
                Assert.Equal("1234 mm", read(null));
                // Code 32764 gives the plain no-echo label while VarNoEchoMode is 0, and the error
                // label once it is 1.
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceNoEcho", "?"), read(32764));
                frame.Write("VarNoEchoMode", 1);
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceErrorNoEcho", "?"), read(32764));
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceErrorUV", "?"), read(32762));
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceErrorOT", "?"), read(32763));
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceErrorSE", "?"), read(32765));
                Assert.Equal(frame.Bo.GetLangString("LabelDistanceErrorHW", "?"), read(32766));
                // After the error readings, the last trend point is 0.
                Assert.EndsWith("|0", (string)frame.OnlineValue("VarTrendData"));
                frame.Sensor.TargetDistance = 0;
                frame.Sensor.ErrorCode = null;
            }
        }

        /// <summary>
        /// ShortNode sits at node 16 and shows the right identity, so Connect succeeds. Every other
        /// read returns a single byte, so Upload fails and the items keep "-/-" and "". The node is
        /// detached in finally so that it does not answer in later tests.
        /// </summary>
        [Fact]
        public void ShortAnswersAreRefusedAndLeaveTheItems()
        {
            using (TestFrame frame = new TestFrame(sensornode: 20))
            {
                ShortNode node = new ShortNode();
                CanBus.Attach(node);
                try
                {
                    Assert.True(frame.Dtm.Connect());
                    Assert.False(frame.Dtm.Upload());
                    Assert.Equal("-/-", frame.Value("VarOperationHours"));
                    Assert.Equal("", frame.Value("VarThresholdInfo"));
                }
                finally
                {
                    CanBus.Detach(node);
                }
            }
        }

        /// <summary>
        /// A node at 16 that shows the sensor's identity and answers every other read with one byte.
        /// </summary>
        private class ShortNode : ICanNode
        {
            public byte NodeId
            {
                get { return 16; }
            }

            /// <summary>
            /// Subindices 1 to 3 of 0x1018 return vendor id, product code and revision in that
            /// order, taken from identity[subindex - 1]. Any other read returns the single byte 1
            /// with abort code 0.
            /// </summary>
            public uint SdoUpload(ushort index, byte subindex, out byte[] data)
            {
                uint[] identity = { SimulatedSensor.SimulatedSensor.DefaultVendorId, SimulatedSensor.SimulatedSensor.DefaultProductCode, SimulatedSensor.SimulatedSensor.DefaultRevisionNumber };
                data = index == 0x1018 && subindex >= 1 && subindex <= 3 ? BitConverter.GetBytes(identity[subindex - 1]) : new byte[] { 1 };
                return 0;
            }

            /// <summary>
            /// Accepts every write with 0 and stores nothing.
            /// </summary>
            public uint SdoDownload(ushort index, byte subindex, byte[] data)
            {
                return 0;
            }
        }
    }
}
