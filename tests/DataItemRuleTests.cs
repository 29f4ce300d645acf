/*
 * Offline tests of the rules behind the data items. Each test writes items through TestFrame and
 * checks the visibility, enabled state or values that the rules derive from them. No connection is
 * made, so every effect comes from the item rules alone.
 */
using SELBERO.DTM.DataItems;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    /// <summary>
    /// The rules of src/Dtm/DataItems as GUI writes run them, offline.
    /// </summary>
    public class DataItemRuleTests
    {
        /// <summary>
        /// Method 1 shows only the skip count. Method 2 swaps it for weighting, skip time and
        /// allowed deviation. Method 0 hides both groups.
        /// </summary>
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

        /// <summary>
        /// View selection 1 shows the extended items. Operating temperature is hidden again once
        /// temperature compensation is switched on.
        /// </summary>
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

        /// <summary>
        /// Sync role 1 shows the cycle time and group. Role 2 keeps the group, drops the cycle time
        /// and adds the master node id. Role 0 hides the group.
        /// </summary>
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

        /// <summary>
        /// The count and the mappings adjust each other. Three nonzero mappings under a count of 4
        /// bring the count down to 3. A count of 1 zeros mappings 2 to 4 and leaves only the next
        /// slot, mapping 2, enabled. Zeroing mapping 1 sets the count to 0.
        /// </summary>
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

        /// <summary>
        /// Validation runs through VarValidateVariable. "VALIDATE:name=value" is answered with
        /// "UPDATE:name=value" when the value is accepted. When it is refused, the value is
        /// replaced by 0 and the item name goes into VarLastValidationFailVariable. After mappings
        /// 6, 1 and 3 are accepted, a 2 in slot 4 is refused, and a direct write of 6 there also
        /// fails and leaves the item at 0.
        /// </summary>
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

        /// <summary>
        /// Each log mode shows its own settings. Mode 4 also hides the time interval, and mode 0
        /// hides everything.
        /// </summary>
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

                // VarLogActive is set through ValueObject rather than Write. The start and stop
                // buttons still swap.
                frame.Item("VarLogActive").ValueObject = 1;
                Assert.False(frame.Visible("ButtonLogStart"));
                Assert.True(frame.Visible("ButtonLogStop"));
                frame.Item("VarLogActive").ValueObject = 0;
                Assert.True(frame.Visible("ButtonLogStart"));
            }
        }
    }
}
