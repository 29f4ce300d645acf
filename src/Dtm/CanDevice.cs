using System.Runtime.InteropServices;

namespace SELBERO.PF.UCL2M.Dtm
{
    /// <summary>
    /// Subindices of the sensor's CANopen objects. The CANopen standard fixes those of 0x1018,
    /// 0x1400 and 0x1800; the manufacturer objects are numbered in the order the DTM lists them.
    /// </summary>
    [ComVisible(false)]
    public static class CanDevice
    {
        /// <summary>
        /// Identity object 0x1018
        /// </summary>
        public enum CANopenIndex
        {
            VENDOR_ID = 1,
            PRODUCT_CODE = 2,
            REVISION_NUMBER = 3,
            SERIAL_NUMBER = 4
        }

        /// <summary>
        /// Receive PDO communication parameter 0x1400
        /// </summary>
        public enum CANopenRxPDOIndex
        {
            COB_ID = 1
        }

        /// <summary>
        /// Transmit PDO communication parameter 0x1800
        /// </summary>
        public enum CANopenTxPDOIndex
        {
            COB_ID = 1,
            TRANSMISSION_TYPE = 2
        }

        /// <summary>
        /// Device description strings 0x2010
        /// </summary>
        public enum DeviceDescriptionIndex
        {
            DEVICE_MANUFACTURER = 1,
            DEVICE_PART_NUMBER,
            DEVICE_FAMILY,
            DEVICE_SERIAL,
            APPLICATION_TAG,
            FUNCTION_TAG,
            LOCATION_TAG
        }

        /// <summary>
        /// Configuration 0x2020
        /// </summary>
        public enum ConfigurationIndex
        {
            SYNC_SELECTED_SYNC_ROLE = 1,
            SYNC_GROUP,
            SENSOR_CYCLE_TIME
        }

        /// <summary>
        /// Frontend configuration 0x4000
        /// </summary>
        public enum FrontendConfigurationIndex
        {
            BEAM_WIDTH = 1,
            SMALL_BEAM_WIDTH,
            MEDIUM_BEAM_WIDTH,
            WIDE_BEAM_WIDTH,
            PULSE_LENGTH,
            FOREGROUND_SUPPRESION,
            BACKROUND_SUPPRESION
        }

        /// <summary>
        /// Echo suppression 0x4001: the switch, then start point, amplitude and length of ten areas
        /// </summary>
        public enum EchoSuppressionIndex
        {
            ECHO_SUPPRESSION = 1,
            SUPPRESSION_1_STARTPOINT,
            SUPPRESSION_1_AMPLITUDE,
            SUPPRESSION_1_LENGTH,
            SUPPRESSION_2_STARTPOINT,
            SUPPRESSION_2_AMPLITUDE,
            SUPPRESSION_2_LENGTH,
            SUPPRESSION_3_STARTPOINT,
            SUPPRESSION_3_AMPLITUDE,
            SUPPRESSION_3_LENGTH,
            SUPPRESSION_4_STARTPOINT,
            SUPPRESSION_4_AMPLITUDE,
            SUPPRESSION_4_LENGTH,
            SUPPRESSION_5_STARTPOINT,
            SUPPRESSION_5_AMPLITUDE,
            SUPPRESSION_5_LENGTH,
            SUPPRESSION_6_STARTPOINT,
            SUPPRESSION_6_AMPLITUDE,
            SUPPRESSION_6_LENGTH,
            SUPPRESSION_7_STARTPOINT,
            SUPPRESSION_7_AMPLITUDE,
            SUPPRESSION_7_LENGTH,
            SUPPRESSION_8_STARTPOINT,
            SUPPRESSION_8_AMPLITUDE,
            SUPPRESSION_8_LENGTH,
            SUPPRESSION_9_STARTPOINT,
            SUPPRESSION_9_AMPLITUDE,
            SUPPRESSION_9_LENGTH,
            SUPPRESSION_10_STARTPOINT,
            SUPPRESSION_10_AMPLITUDE,
            SUPPRESSION_10_LENGTH
        }

        /// <summary>
        /// Configuration 0x4002
        /// </summary>
        public enum Configuration2Index
        {
            ECHO_EVALUATION = 1,
            NO_ECHO,
            EVAL_METHOD,
            AVERAGE_SKIP_COUNT,
            WEIGHTING,
            ALLOWED_DEVIATION,
            SKIP_TIME
        }

        /// <summary>
        /// Temperature compensation 0x4003
        /// </summary>
        public enum TemperatureCompensationIndex
        {
            TEMPERATURE_COMPENSATION = 1,
            OPERATING_TEMPERATURE
        }
    }
}
