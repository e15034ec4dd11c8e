/*
 * Frames byte payloads for the serial link and reverses that framing. EncodeFrame prefixes a
 * 2-byte little-endian length and appends a CRC-16 of the length and payload. It then escapes any
 * 0x02, 0x03 or 0x7D byte as 0x7D followed by that byte XOR 0x20, and wraps the result in 0x02 …
 * 0x03. Receivers strip the wrapper with EmptyFrame and unescape with DecodeFrame; checking the
 * length and CRC is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace DPIConfigurator
{
    public static class HDLC
    {
        public const byte START_SEQ = 0x02;
        public const byte END_SEQ = 0x03;
        public const byte MASK_ESCAPE = 0x7D;
        public const byte MASK_CHAR = 0x20;

        /// <summary>
        /// Example: payload {0x02} gives length bytes 01 00, the payload and the CRC, with the 0x02
        /// sent as 0x7D 0x22; each escaped byte grows the frame by one. The first and last
        /// positions are overwritten with the start and end bytes after escaping.
        /// </summary>
        public static byte[] EncodeFrame(byte[] pMsg)
        {
            UInt16 size_index = 0x00;
            byte[] msg = new byte[pMsg.Length + 6];
            Buffer.BlockCopy(pMsg, 0, msg, 3, pMsg.Length);
            byte[] frame = new byte[msg.Length];
            byte[] data_arr;
            msg.CopyTo(frame, 0x00);
            frame[1] = (byte)(pMsg.Length);
            frame[2] = (byte)((pMsg.Length) >> 8);
            byte[] tmp_arr = new byte[frame.Length - 4];
            Buffer.BlockCopy(frame, 1, tmp_arr, 0, frame.Length - 4);
            UInt16 crc = CRC.CountCRC16(tmp_arr, (UInt32)tmp_arr.Length);
            frame[frame.Length - 3] = (byte)crc;
            frame[frame.Length - 2] = (byte)(crc >> 8);
            frame.CopyTo(msg, 0);
            for (int i = 0; i < msg.Length; i++)
            {
                if (msg[i] == START_SEQ || msg[i] == END_SEQ || msg[i] == MASK_ESCAPE)
                {
                    data_arr = new byte[frame.Length + 1];
                    frame.CopyTo(data_arr, 0);
                    data_arr[size_index++] = MASK_ESCAPE;
                    data_arr[size_index++] = (byte)(msg[i] ^ MASK_CHAR);
                    frame = data_arr;
                }
                else
                {
                    frame[size_index++] = msg[i];
                }
            }
            frame[0] = START_SEQ;
            frame[frame.Length - 1] = END_SEQ;
            return frame;
        }
        /// <summary>
        /// Returns the count of unescaped bytes; pDecodedMsg keeps the input length, so only its
        /// first index bytes are meaningful.
        /// </summary>
        public static UInt16 DecodeFrame(byte[] pMsg, out byte[] pDecodedMsg)
        {
            bool escapechar_flag = false;
            UInt16 index = 0x00;
            byte[] ret_arr = new byte[pMsg.Length];

            pMsg.CopyTo(ret_arr, 0x00);
            for (int i = 0; i < ret_arr.Length; i++)
            {
                if (escapechar_flag == false)
                {
                    if (ret_arr[i] == MASK_ESCAPE)
                    {
                        escapechar_flag = true;
                    }
                    else
                    {
                        ret_arr[index++] = ret_arr[i];
                    }
                }
                else //escapechar_flag == true
                {
                    ret_arr[index++] = (byte)(ret_arr[i] ^ MASK_CHAR);
                    escapechar_flag = false;
                }

            }
            pDecodedMsg = ret_arr;
            return index;
        }
        /// <summary>
        /// Drops the first and last byte; an input shorter than two bytes gives null.
        /// </summary>
        public static byte[] EmptyFrame(byte[] pFrame)
        {
            try
            {
                byte[] retframe = new byte[pFrame.Length - 2];
                Buffer.BlockCopy(pFrame, 1, retframe, 0, pFrame.Length - 2);
                return retframe;
            }
            catch
            {
                return null;
            }
        }
    }
}
