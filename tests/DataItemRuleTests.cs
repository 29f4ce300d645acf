using System;

using SELBERO.DTM.DataItems;
using SELBERO.PF.UCL2M.Dtm;
using SELBERO.PF.UCL2M.DTM.Cmds;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// The rules of src/Dtm/DataItems as GUI writes run them, offline.
    /// </summary>
    public class DataItemRuleTests
    {
        [Fact]
        public void EvaluationMethodShowsItsParameters()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarEvaluationMethod", 1);
                Assert.True(frame.Visible("VarAverageSkipCount"));
                Assert.False(frame.Visible("VarWeighting"));
                frame.Write("VarEvaluationMethod", 2);
                Assert.False(frame.Visible("VarAverageSkipCount"));
                Assert.True(frame.Visible("VarWeighting") && frame.Visible("VarSkipTime") && frame.Visible("VarAllowedDeviation"));
                frame.Write("VarEvaluationMethod", 0);
                Assert.False(frame.Visible("VarWeighting") || frame.Visible("VarAverageSkipCount"));
            }
        }

        [Fact]
        public void ViewSelectionAndTemperatureCompensationShowExtendedItems()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarEvaluationViewSelection", 0);
                Assert.False(frame.Visible("VarSmallBeamWidth"));
                Assert.False(frame.Visible("VarOperatingTemperature"));
                frame.Write("VarEvaluationViewSelection", 1);
                Assert.True(frame.Visible("VarSmallBeamWidth") && frame.Visible("VarPulseLength"));
                Assert.True(frame.Visible("VarOperatingTemperature"));
                frame.Write("VarTemperatureCompensation", 1);
                Assert.False(frame.Visible("VarOperatingTemperature"));
            }
        }

        [Fact]
        public void EchoSuppressionShowsPanelAndSyncRoleShowsItsItems()
        {
            using (TestFrame frame = new TestFrame())
            {
                Assert.False(frame.Visible("PanelEchoSuppression"));
                frame.Write("VarEchoSuppression", 1);
                Assert.True(frame.Visible("PanelEchoSuppression"));

                frame.Write("VarSelectedSyncRole", 1);
                Assert.True(frame.Visible("LabelSyncCycleTime") && frame.Visible("VarSyncGroup"));
                Assert.False(frame.Visible("VarSyncMasterNodeId"));
                frame.Write("VarSelectedSyncRole", 2);
                Assert.False(frame.Visible("LabelSyncCycleTime"));
                Assert.True(frame.Visible("VarSyncGroup") && frame.Visible("VarSyncMasterNodeId"));
                frame.Write("VarSelectedSyncRole", 0);
                Assert.False(frame.Visible("VarSyncGroup"));
            }
        }

        [Fact]
        public void PdoMappingCountEnablesAndZerosMappingsAndMappingsSetTheCount()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarPDOMappingCount", 4);
                frame.Write("VarPDOMapping1", 1);
                frame.Write("VarPDOMapping2", 2);
                frame.Write("VarPDOMapping3", 3);
                Assert.Equal(3, frame.Value("VarPDOMappingCount"));
                frame.Write("VarPDOMappingCount", 1);
                Assert.Equal(new object[] { 1, 0, 0, 0 }, new[] { frame.Value("VarPDOMapping1"), frame.Value("VarPDOMapping2"), frame.Value("VarPDOMapping3"), frame.Value("VarPDOMapping4") });
                Assert.True(frame.Item("VarPDOMapping2").IsEnabledOffline);
                Assert.False(frame.Item("VarPDOMapping3").IsEnabledOffline);
                frame.Write("VarPDOMapping1", 0);
                Assert.Equal(0, frame.Value("VarPDOMappingCount"));
            }
        }

        [Fact]
        public void PdoMappingsPast64BitsAreRefused()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarPDOMappingCount", 4);
                frame.Write("VarPDOMapping1", 6);
                frame.Write("VarPDOMapping2", 1);
                frame.Write("VarValidateVariable", "VALIDATE:VarPDOMapping3=3");
                Assert.Equal("UPDATE:VarPDOMapping3=3", frame.Value("VarValidateVariable"));
                frame.Write("VarValidateVariable", "VALIDATE:VarPDOMapping4=2");
                Assert.Equal("UPDATE:VarPDOMapping4=0", frame.Value("VarValidateVariable"));
                Assert.Equal("VarPDOMapping4", frame.Value("VarLastValidationFailVariable"));
                Assert.False(frame.Write("VarPDOMapping4", 6));
                Assert.Equal(0, frame.Value("VarPDOMapping4"));
            }
        }

        [Fact]
        public void LogModeShowsItsSettingsAndLogActiveSwapsButtons()
        {
            using (TestFrame frame = new TestFrame())
            {
                frame.Write("VarLogMode", 1);
                Assert.True(frame.Visible("VarLogTimeInterval") && frame.Visible("VarLogBefore"));
                Assert.False(frame.Visible("VarLogToleranceValue"));
                frame.Write("VarLogMode", 3);
                Assert.True(frame.Visible("VarLogToleranceValue") && frame.Visible("VarLogToleranceUnit"));
                frame.Write("VarLogMode", 4);
                Assert.True(frame.Visible("VarLogLimitValue") && frame.Visible("VarLogLimitTrigger"));
                Assert.False(frame.Visible("VarLogTimeInterval"));
                frame.Write("VarLogMode", 0);
                Assert.False(frame.Visible("VarLogBefore") || frame.Visible("VarLogLimitValue"));

                frame.Item("VarLogActive").ValueObject = 1;
                Assert.False(frame.Visible("ButtonLogStart"));
                Assert.True(frame.Visible("ButtonLogStop"));
                Assert.Equal(enumReadOnlyHandling.ReadWrite, frame.Item("ButtonLogSettings").ReadOnlyOffline);
                frame.Item("VarLogActive").ValueObject = 0;
                Assert.True(frame.Visible("ButtonLogStart"));
            }
        }

        [Fact]
        public void EchoArrayThresholdAndAreaTextsParse()
        {
            EchoArray echoes = new EchoArray("3|1|700|80|90|0|300|20|40|0|700|80|90|1");
            Assert.Equal(2, echoes.EchoList.Count);
            Assert.Equal(700, echoes.EchoList[1].Distance);
            Assert.Equal(1, echoes.EchoList[1].IsSuppressed);
            Assert.Equal("2|1|700|80|90|0|300|20|40|0|700|80|90|1|", echoes.ToString());
            Assert.Empty(new EchoArray("1|2").EchoList);

            byte[] data = { 40, 0xC8, 0x00, 10, 0xE8, 0x03, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            ThresholdInfo threshold = new ThresholdInfo(data);
            Assert.Equal("40|200|10|1000|1|2|3|4|5|6|7|8|9|10|11", threshold.Hashkey);
            ThresholdInfo parsed = new ThresholdInfo(threshold.Hashkey);
            Assert.Equal(1000, parsed.DistanceFar);
            Assert.Equal(3, parsed.GetThreshold(30));
            Assert.Equal(0, parsed.GetThreshold(110));
            Assert.Equal("", new ThresholdInfo(new byte[16]).Hashkey);

            SuppressionArea area = new SuppressionArea(2, "150|40|300");
            Assert.Equal(300, area.Length);
            Assert.Equal("150|40|300", area.ToString());
        }

        [Fact]
        public void PdoMappingCommandConvertsBetweenSelectionAndMapping()
        {
            using (TestFrame frame = new TestFrame())
            {
                CanCmdPDOMapping cmd = (CanCmdPDOMapping)System.Linq.Enumerable.First(frame.Bo.CmdList, c => c is CanCmdPDOMapping);
                Assert.Equal(0x20000110u, cmd.GetDeviceValue(1));
                Assert.Equal(0u, cmd.GetDeviceValue(9));
                Assert.Equal(2, cmd.GetDtmValue(0x20000208u));
                Assert.Equal(0, cmd.GetDtmValue(0x12345678u));
                Assert.Equal(32, CanCmdPDOMapping.GetBitCount(6));
                Assert.Equal(0, CanCmdPDOMapping.GetBitCount(7));
                frame.Item("VarPDOMapping1").ValueObject = 0;
                Assert.False(cmd.IsValidForDeviceWrite);
            }
        }
    }
}
