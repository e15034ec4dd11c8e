/*
 * Tests the framing and CRC helpers without a device or window. Receive mirrors the receiving
 * side: it passes a frame from 0x02 to 0x03 through HDLC.EmptyFrame and DecodeFrame. It then
 * checks a leading two-byte length and a trailing CRC-16, both low byte first, before returning
 * the payload. Frames come from HDLC.EncodeFrame, so encoding and decoding are tested together.
 */
using System;
using System.Text;
using Xunit;

namespace DPIConfigurator.Tests
{
    public class FrameTests
    {
        /// <summary>
        /// What Configurator.GetMessage does with a frame Serial has cut from 0x02 to 0x03.
        /// </summary>
        private static byte[] Receive(byte[] pFrame)
        {
            byte[] lDecoded;
            UInt16 lLength = HDLC.DecodeFrame(HDLC.EmptyFrame(pFrame), out lDecoded);
            int lPayloadLength = lDecoded[0] | lDecoded[1] << 8;
            // The decoded frame is length (2), payload, CRC (2). A 6-byte payload decodes to 10
            // bytes, and 10 - 4 = 6.
            Assert.Equal(lLength - 4, lPayloadLength);
            Assert.Equal(CRC.CountCRC16(lDecoded, (UInt32)(lLength - 2)), (UInt16)(lDecoded[lLength - 2] | lDecoded[lLength - 1] << 8));
            byte[] lPayload = new byte[lPayloadLength];
            Buffer.BlockCopy(lDecoded, 2, lPayload, 0, lPayloadLength);
            return lPayload;
        }

        [Fact]
        public void ReservedBytesAreEscapedAndComeBackWithLengthAndCrc()
        {
            // The payload holds both delimiters and 0x7D, so escaping has to hide them inside the
            // frame.
            byte[] lPayload = { (byte)Configuration.MSG.SERVICE_MODE_ANS, 0x02, 0x03, 0x7D, 0x20, 0x00 };
            byte[] lFrame = HDLC.EncodeFrame(lPayload);

            Assert.Equal(0x02, lFrame[0]);
            Assert.Equal(0x03, lFrame[lFrame.Length - 1]);
            // No 0x02 or 0x03 may appear between the opening and closing bytes.
            Assert.Equal(-1, Array.FindIndex(lFrame, 1, lFrame.Length - 2, b => b == 0x02 || b == 0x03));
            Assert.Equal(lPayload, Receive(lFrame));
        }

        [Fact]
        public void CrcIsCrc16Modbus()
        {
            // The check value of CRC-16/MODBUS, which the device and its bootloader compute too.
            Assert.Equal(0x4B37, CRC.CountCRC16(Encoding.ASCII.GetBytes("123456789xx"), 9));
        }

        [Fact]
        public void ShortAnswerMapsOntoItsStructZeroFilled()
        {
            byte[] lPong = new byte[] { (byte)Configuration.MSG.PONG, (byte)'F', (byte)'W' };
            // Three bytes fill mCmd and the start of mFirmwareVersion; everything after them must
            // read as zeros.
            Structures.Ping lPing = Structures.GetStruct<Structures.Ping>(Receive(HDLC.EncodeFrame(lPong)));

            Assert.Equal((byte)Configuration.MSG.PONG, lPing.mCmd);
            Assert.Equal("FW", Encoding.ASCII.GetString(lPing.mFirmwareVersion).TrimEnd('\0'));
            Assert.Equal(new byte[16], lPing.mHardwareVersion);
        }
    }
}
