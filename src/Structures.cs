using System;
using System.Runtime.InteropServices;

namespace DPIConfigurator
{
    /// <summary>
    /// Byte layouts shared with the device, the .dpi files and the IP datagrams. Every struct is
    /// sequential with Pack=1, so GetBytes gives exactly the bytes that go on the wire.
    /// </summary>
    public static class Structures
    {
        /// <summary>
        /// These sizes fix every layout below and the size of a .dpi file. Changing one shifts
        /// every later field on the wire and in saved files.
        /// </summary>
        private const int VERSION_LENGTH = 16;
        private const int TEXT_LENGTH = 32;
        private const int TEXTS_COUNT = 10;
        private const int SCREEN_BUFFER_LENGTH = 128;

        public enum CMD_TYPE : byte { REQUEST = 0, REPLY = 1 }

        /// <summary>
        /// Every ByValArray field must hold an array of exactly its SizeConst length, or
        /// marshalling throws. The (int) constructors allocate the arrays that way.
        /// </summary>
        public static byte[] GetBytes(object pObject)
        {
            int lSize = Marshal.SizeOf(pObject);
            byte[] lBytes = new byte[lSize];
            IntPtr lPtr = Marshal.AllocHGlobal(lSize);
            try
            {
                // false: the block is freshly allocated and holds no earlier structure to release.
                Marshal.StructureToPtr(pObject, lPtr, false);
                Marshal.Copy(lPtr, lBytes, 0, lSize);
            }
            finally
            {
                // Freed in finally, so a failed marshal does not leak the block.
                Marshal.FreeHGlobal(lPtr);
            }
            return lBytes;
        }

        /// <summary>
        /// Maps a buffer onto T. A buffer shorter than T is read as if zero-filled to T's size.
        /// </summary>
        public static T GetStruct<T>(byte[] pBytes)
        {
            int lSize = Marshal.SizeOf(typeof(T));
            byte[] lBytes = new byte[lSize];
            // Bytes beyond T's size are ignored, and a null buffer throws here. Copying into a
            // T-sized array first keeps the unmanaged block from being filled past the end of
            // pBytes.
            Buffer.BlockCopy(pBytes, 0, lBytes, 0, Math.Min(lSize, pBytes.Length));
            IntPtr lPtr = Marshal.AllocHGlobal(lSize);
            try
            {
                Marshal.Copy(lBytes, 0, lPtr, lSize);
                return (T)Marshal.PtrToStructure(lPtr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(lPtr);
            }
        }

        /// <summary>
        /// 8 bytes: mYear takes two bytes in host byte order, and the rest take one each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DateTime
        {
            public UInt16 mYear;
            public byte mMonth;
            public byte mMonthDay;
            public byte mWeekDay;
            public byte mHour;
            public byte mMin;
            public byte mSec;
        }

        /// <summary>
        /// 6 bytes per month. BrightnessSettings is 12 × 6 = 72 bytes in calendar order, so the
        /// field order is the wire order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MonthlyBrightness
        {
            public byte mDayTimeStartH;
            public byte mDayTimeStartM;
            public byte mDayTimeIntensity;
            public byte mNightTimeStartH;
            public byte mNightTimeStartM;
            public byte mNightTimeIntensity;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BrightnessSettings
        {
            public MonthlyBrightness mJanuary;
            public MonthlyBrightness mFebruary;
            public MonthlyBrightness mMarch;
            public MonthlyBrightness mApril;
            public MonthlyBrightness mMay;
            public MonthlyBrightness mJune;
            public MonthlyBrightness mJuly;
            public MonthlyBrightness mAugust;
            public MonthlyBrightness mSeptember;
            public MonthlyBrightness mOctober;
            public MonthlyBrightness mNovember;
            public MonthlyBrightness mDecember;
        }

        /// <summary>
        /// 125 bytes: 13 single bytes, 72 of brightness, 12 for address, gateway and mask, 2 for
        /// the port, 20 for the five listen addresses and 6 for the MAC.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BasicConfig
        {
            private const byte FLAG_WORK_WITH_PHOTO = 0x01;
            private const byte FLAG_GPS = 0x02;
            private const byte FLAG_IP_ENABLED = 0x04;
            private const byte FLAG_RECEIVE_FROM_ANY_ADDRESS = 0x08;

            public byte mDeviceAddr;
            public byte mBlinkTime;
            public byte mNumberOfBlinks;
            public byte mTimeScreenDuration;
            public byte mDateScreenDuration;
            public byte mErrorScreenDuration;
            public byte mTemperatureDuration;
            public byte mAlarmFontID;
            public byte mInfoFontID;
            public byte mBuzzerSoundType;
            // Bit flags of the Set/Get pairs below.
            private byte mFlags;
            // Index in the time zone list: 0 is UTC -12.
            private byte mTimeZone;
            private byte mWorkOnBatteryDisplayMode;
            public BrightnessSettings mBrightnessSettings;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mMyIpAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mGatewayIP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mSubnetMask;
            public UInt16 mListenPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mFirstListenAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mSecondListenAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mThirdListenAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mFourthListenAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] mFifthListenAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] mMACAddress;

            /// <summary>
            /// Only this constructor gives the arrays their declared sizes; default(BasicConfig)
            /// leaves them null.
            /// </summary>
            public BasicConfig(int pUnused) : this()
            {
                mMyIpAddress = new byte[4];
                mGatewayIP = new byte[4];
                mSubnetMask = new byte[4];
                mFirstListenAddress = new byte[4];
                mSecondListenAddress = new byte[4];
                mThirdListenAddress = new byte[4];
                mFourthListenAddress = new byte[4];
                mFifthListenAddress = new byte[4];
                mMACAddress = new byte[6];
            }

            private void SetFlag(byte pFlag, bool pValue)
            {
                // Touches one bit and keeps the rest. 0x05 with SetGps(true) gives 0x07, and then
                // SetWorkWithPhoto(false) gives 0x06. Bits 0x10 to 0x80 pass through unchanged.
                mFlags = (byte)(pValue ? (mFlags | pFlag) : (mFlags & ~pFlag));
            }

            public void SetWorkWithPhoto(bool pValue) { SetFlag(FLAG_WORK_WITH_PHOTO, pValue); }
            public bool GetWorkWithPhoto() { return (mFlags & FLAG_WORK_WITH_PHOTO) != 0; }
            public void SetGps(bool pValue) { SetFlag(FLAG_GPS, pValue); }
            public bool GetGps() { return (mFlags & FLAG_GPS) != 0; }
            public void SetIpEnabled(bool pValue) { SetFlag(FLAG_IP_ENABLED, pValue); }
            public bool GetIpEnabled() { return (mFlags & FLAG_IP_ENABLED) != 0; }
            public void SetReceiveFromAnyAddress(bool pValue) { SetFlag(FLAG_RECEIVE_FROM_ANY_ADDRESS, pValue); }
            public bool GetReceiveFromAnyAddress() { return (mFlags & FLAG_RECEIVE_FROM_ANY_ADDRESS) != 0; }
            public void SetTimeZone(byte pValue) { mTimeZone = pValue; }
            public byte GetTimeZone() { return mTimeZone; }
            public void SetWorkOnBatteryDisplayMode(byte pValue) { mWorkOnBatteryDisplayMode = pValue; }
            public byte GetWorkOnBatteryDisplayMode() { return mWorkOnBatteryDisplayMode; }
        }

        /// <summary>
        /// Text numbers are 0-4 for info texts and 11-15 for alarm texts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Text
        {
            /// <summary>
            /// 37 bytes: five single bytes and a 32-byte text. A longer text cannot be stored.
            /// </summary>
            public byte mTextNumber;
            public byte mTextType;
            public byte mBrightness;
            public byte mScrollMode;
            public byte mScrollSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXT_LENGTH)]
            public byte[] mText;

            public Text(int pUnused) : this()
            {
                mText = new byte[TEXT_LENGTH];
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AdvancedConfig
        {
            /// <summary>
            /// 10 × 37 = 370 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXTS_COUNT)]
            public Text[] mDisplayTexts;

            public AdvancedConfig(int pUnused)
            {
                mDisplayTexts = NewTexts();
            }
        }

        /// <summary>
        /// Each element is built through Text(int) so that every mText has 32 bytes. The array's
        /// default elements would carry a null mText.
        /// </summary>
        private static Text[] NewTexts()
        {
            Text[] lTexts = new Text[TEXTS_COUNT];
            for (int i = 0; i < lTexts.Length; i++)
            {
                lTexts[i] = new Text(0);
            }
            return lTexts;
        }

        /// <summary>
        /// The contents of a .dpi file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Config
        {
            /// <summary>
            /// 125 + 8 + 370 = 503 bytes. A shorter file read through GetStruct comes back with its
            /// tail zeroed.
            /// </summary>
            public BasicConfig mBasicConfig;
            public DateTime mDateTimeConfig;
            public AdvancedConfig mAdvancedConfig;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DisplayBuffer
        {
            /// <summary>
            /// 131 bytes: 128 of screen, then brightness, display time and reply request.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SCREEN_BUFFER_LENGTH)]
            public byte[] mScreenBuffer;
            public byte mBrightness;
            // Seconds the picture stays on the display.
            private byte mDisplayTime;
            private byte mReplyRequest;

            public DisplayBuffer(int pUnused) : this()
            {
                mScreenBuffer = new byte[SCREEN_BUFFER_LENGTH];
            }

            public void SetDisplayTime(byte pSeconds) { mDisplayTime = pSeconds; }
            /// <summary>
            /// Stored as 0 or 1. GetReplyRequest treats any non-zero byte as true.
            /// </summary>
            public void SetReplyRequest(bool pValue) { mReplyRequest = (byte)(pValue ? 1 : 0); }
            public bool GetReplyRequest() { return mReplyRequest != 0; }
        }

        //---- Serial frames: the message code comes first, as the answers are mapped whole ----

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Ping
        {
            /// <summary>
            /// 33 bytes. An answer shorter than that maps with zeros at the end of the versions.
            /// </summary>
            public byte mCmd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_LENGTH)]
            public byte[] mFirmwareVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_LENGTH)]
            public byte[] mHardwareVersion;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CommunicationFrame
        {
            public byte mCmd;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BasicConfigFrame
        {
            public byte mCmd;
            public BasicConfig mBasicConfig;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DateTimeFrame
        {
            public byte mCmd;
            public DateTime mDateTime;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ServiceModeFrame
        {
            public byte mCmd;
            public byte mServiceModeState;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TextFrame
        {
            public byte mCmd;
            public Text mText;

            public TextFrame(int pUnused) : this()
            {
                mText = new Text(0);
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DisplayBufferFrame
        {
            public byte mCmd;
            public DisplayBuffer mDisplayBuffer;

            public DisplayBufferFrame(int pUnused) : this()
            {
                mDisplayBuffer = new DisplayBuffer(0);
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DPITextsFrame
        {
            /// <summary>
            /// 1 + 370 = 371 bytes.
            /// </summary>
            public byte mCmd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXTS_COUNT)]
            public Text[] mTexts;

            public DPITextsFrame(int pUnused) : this()
            {
                mTexts = NewTexts();
            }
        }

        //---- IP datagrams: header, then the payload without the message code ----

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IPFrame
        {
            /// <summary>
            /// 9 bytes with Pack=1. Natural alignment would move mFrameID to offset 4 and make the
            /// header 12 bytes.
            /// </summary>
            public byte mStartIdentifier;
            public UInt32 mFrameID;
            public byte mCmd;
            public byte mSubCmd;
            /// <summary>
            /// Holds at most 65535.
            /// </summary>
            public UInt16 mFrameSize;

            public IPFrame(int pUnused) : this()
            {
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PingStruct
        {
            /// <summary>
            /// 32 bytes: the Ping layout without its leading mCmd.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_LENGTH)]
            public byte[] mFirmwareVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_LENGTH)]
            public byte[] mHardwareVersion;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ServiceModeStruct
        {
            public byte mServiceModeState;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DPITextsStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TEXTS_COUNT)]
            public Text[] mTexts;
        }
    }
}
