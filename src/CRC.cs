using System;

namespace DPIConfigurator
{
    /// <summary>
    /// Check sums of the device protocols. CountCRC16 is CRC-16/MODBUS (polynomial 0x8005
    /// reflected as 0xA001, initial value 0xFFFF), used by the HDLC frames, the IP datagrams and
    /// the bootloader frames. DwaCalculateCRC is the one-byte XOR of a DWA line command.
    /// </summary>
    public static class CRC
    {
        public static UInt16 CountCRC16(byte[] pData, UInt32 pLength)
        {
            UInt16 lCrc = 0xFFFF;
            for (UInt32 i = 0; i < pLength; i++)
            {
                lCrc ^= pData[i];
                for (int lBit = 0; lBit < 8; lBit++)
                {
                    lCrc = (lCrc & 1) != 0 ? (UInt16)((lCrc >> 1) ^ 0xA001) : (UInt16)(lCrc >> 1);
                }
            }
            return lCrc;
        }

        public static byte DwaCalculateCRC(byte[] pCommand)
        {
            byte lCrc = 0;
            foreach (byte lByte in pCommand)
            {
                lCrc ^= lByte;
            }
            return lCrc;
        }
    }
}
