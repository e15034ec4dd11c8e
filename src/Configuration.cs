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
    }
}
