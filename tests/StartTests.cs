/*
 * Starts fresh DTM instances and checks what a new project holds: defaults taken from the device
 * description, the function list split into visible and hidden ids, the device identification
 * attributes, and an export function offered only when a current-user registry value enables it.
 * SetExportOption writes or removes that value, and each test sets it before creating the frame
 * that should see it.
 */
using System.Linq;
using System.Xml;

using Microsoft.Win32;
using SELBERO.DTM.Functions;
using Xunit;

namespace PFUCL2MDtm.Tests
{
    public class StartTests
    {
        private const string CREGKEY = @"SOFTWARE\DORDEVEL+QUADALIO\DTMS\PFUCL2MDtm";

        /// <summary>
        /// A null value deletes the registry value, with no error if it is absent; any other string
        /// is stored as given.
        /// </summary>
        private static void SetExportOption(string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CREGKEY))
            {
                if (value == null)
                {
                    key.DeleteValue("ExportDownloadCmdsFunction", false);
                }
                else
                {
                    key.SetValue("ExportDownloadCmdsFunction", value);
                }
            }
        }

        [Fact]
        public void NewProjectBuildsDatasetFromDescriptionAndListsFunctions()
        {
            // The export option is removed so that only the standard functions are listed.
            SetExportOption(null);
            using (TestFrame frame = new TestFrame())
            {
                Assert.Equal("16", frame.Value("VarNodeId"));
                Assert.Equal(1000, frame.Value("VarHeartbeatTime"));
                Assert.Equal(2000, frame.Value("VarRangeMax"));
                Assert.Equal("1.0.0.8", frame.Value("VarDtmVersion"));
                Assert.Equal("UC*-L2M-B16", frame.Value("VarDeviceGroup"));
                var functions = frame.Dtm.GetFunctions();
                // The ids are sorted, so the order in which GetFunctions returns them does not
                // matter.
                Assert.Equal(new[] { 100, 190, 300 }, functions.Where(f => f.IsVisible).Select(f => f.FunctionId).OrderBy(i => i));
                Assert.Equal(new[] { 400, 500 }, functions.Where(f => !f.IsVisible).Select(f => f.FunctionId).OrderBy(i => i));
                // LabelVariable names a text, which the language lookup must turn into
                // 'Configuration'.
                Assert.Equal("Configuration", frame.Bo.GetLangString(functions.First(f => f.FunctionId == 100).LabelVariable, ""));
            }
        }

        [Fact]
        public void DeviceIdentificationCarriesTheDescriptorsIds()
        {
            using (TestFrame frame = new TestFrame())
            {
                // Identify returns XML text; the ids are compared as eight-digit hex strings.
                XmlElement element = new XmlDocument { InnerXml = frame.Host.Identify() }.DocumentElement;
                Assert.Equal("0x000000AD", element.GetAttribute("manufacturerId"));
                Assert.Equal("0x00000B16", element.GetAttribute("deviceTypeId"));
                Assert.Equal("0x00000001", element.GetAttribute("subDeviceTypeId"));
            }
        }

        [Fact]
        public void ExportFunctionIsListedOnlyWithRegistryValueYes()
        {
            try
            {
                SetExportOption("no");
                using (TestFrame frame = new TestFrame())
                {
                    Assert.DoesNotContain(frame.Dtm.GetFunctions(), f => f.FunctionId == 600);
                }
                // The mixed-case 'yEs' must still enable the function, while 'no' must not.
                SetExportOption("yEs");
                using (TestFrame frame = new TestFrame())
                {
                    Assert.Contains(frame.Dtm.GetFunctions(), f => f.FunctionId == 600 && f.IsVisible && f is ActionFunction);
                }
            }
            finally
            {
                // Removing the value in finally gives the other tests the default function list.
                SetExportOption(null);
            }
        }
    }
}
