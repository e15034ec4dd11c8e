using System;

namespace DPIConfigurator
{
    /// <summary>
    /// Process-wide state shared by every form and configurator; there is only one copy of each
    /// value.
    /// </summary>
    public static class Configuration
    {
        //---- Global variables ----
        public static Structures.Config mConfig;
        public static Structures.DateTime mDateTime;
        public static Structures.DisplayBuffer mDisplayBuffer;
        public static Structures.Ping mPing;

        public static Structures.BasicConfig mBasicConfig = new Structures.BasicConfig(0);
        public static Structures.AdvancedConfig mAdvancedConfig = new Structures.AdvancedConfig(0);
        public static Structures.DPITextsFrame mDPITextsFrame = new Structures.DPITextsFrame(0);
        public static Structures.CommunicationFrame mCommFrame;
        public static Structures.BasicConfigFrame mBasicConfigFrame;
        public static Structures.DateTimeFrame mDateTimeFrame;
        public static Structures.ServiceModeFrame mServiceModeFrame;

        /// <summary>
        /// Default text kept until a version is assigned; it is not a version number.
        /// </summary>
        public static string mFirmwareVer = "niedostępne";
        public static string mHardwareVer = "niedostępne";
        //----

        public enum TEXT_TYPE : int { ALARM = 0, INFO = 1 }

        /// <summary>
        /// Commands queued to Configurator (and IPConfigurator); each becomes one request.
        /// </summary>
        public enum CMD : byte
        {
            PING, GET_BASIC_CONF, SET_BASIC_CONFIG, GET_DATETIME, SET_DATETIME, SET_IN_SERVICE_MODE,
            EXIT_FROM_SERVICE_MODE, RESET_CMD, ERASE_TEXTS, SET_TEXT_MSG, READ_TEXTS, WRITE_DISPLAY_BUFFER
        }

        /// <summary>
        /// Message codes sent to the device and answered by it; an answer has the request's code
        /// with bit 7 set.
        /// </summary>
        public enum MSG : byte
        {
            PING = 0x01, GET_BASIC_CONF = 0x02, SET_BASIC_CONFIG = 0x03, GET_DATETIME = 0x04,
            SET_DATETIME = 0x05, SET_IN_SERVICE_MODE = 0x06, EXIT_FROM_SERVICE_MODE = 0x07,
            RESET_CMD = 0x08, ERASE_TEXTS = 0x09, SET_TEXT_MSG = 0x0A, READ_TEXTS = 0x0B,
            WRITE_DISPLAY_BUFFER = 0x0C,

            PONG = 0x81, GET_BASIC_CONF_ANS = 0x82, SET_BASIC_CONF_ANS = 0x83, GET_DATETIME_ANS = 0x84,
            SET_DATETIME_ANS = 0x85, SERVICE_MODE_ANS = 0x86, RESET_ANS = 0x88, ERASE_TEXTS_ACK = 0x89,
            SET_TEXT_ANS = 0x8A, READ_TEXTS_ACK = 0x8B,
            // The time was not set because the device synchronises it by GPS.
            SET_DATETIME_ANS_SYNC = 0x95
        }

        // Indexes of MonthListBox.
        public enum SelectedMonth : int
        {
            JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER
        }

        public enum ScrollSpeed : int { SCROLL_SPEED_10s = 51 }
    }
}
