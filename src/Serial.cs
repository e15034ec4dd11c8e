/*
 * Wraps a SerialPort and delivers incoming data in one of three ways. The full constructor opens
 * the port and starts a receive thread. With one stop bit, DataReceive assembles frames delimited
 * by HDLC.START_SEQ and HDLC.END_SEQ and enqueues each as a byte array on the caller's queue. With
 * two stop bits, DataReceiveLine passes each byte as a character to the main form's
 * mLineConfigurator. The short constructor opens at 115200 baud and uses a DataReceived handler
 * instead. Stop clears DoReceiving, which the loops check, then closes the port and joins the
 * thread.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DPIConfigurator
{
    public class Serial
    {
        /// <summary>
        /// Frame buffer for DataReceive; a frame holds at most RX_BUF_SIZE - 1 = 2047 bytes.
        /// </summary>
        private byte[] mRXFrame = new byte[RX_BUF_SIZE];
        private const int RX_BUF_SIZE = 2048;
        private bool mIsFrameOpen;

        public SerialPort CommPort;
        private Thread CommunicationThread;
        private bool DoReceiving;

        /// <summary>
        /// Stays null when the constructor gets no queue, and DataReceive then drops each completed
        /// frame.
        /// </summary>
        private Queue MessageQueue;

        private DPIConfigurator mMainForm;
        private ushort mRXFramePos;

        private SerialDataReceivedEventHandler mEventHandler;

        /// <summary>
        /// pInitializationResult is -1 when the SerialPort cannot be built, -2 when it cannot open
        /// and -3 when the thread cannot start. A StopBits value other than One or Two leaves
        /// CommunicationThread null, so Start throws and the result is -3.
        /// </summary>
        public Serial(string pComPortNumber, int pBaudrate, int pDataBits, StopBits pStopBits, out int pInitializationResult, Queue pMessageQueue, DPIConfigurator pMainForm)
        {
            mMainForm = pMainForm;
            pInitializationResult = 0;

            if (pMessageQueue != null)
            {
                MessageQueue = pMessageQueue;
            }
            try
            {
                CommPort = new SerialPort(pComPortNumber, pBaudrate, Parity.None, pDataBits, pStopBits);
            }

            catch (Exception)
            {
                pInitializationResult = -1;
                return;
            }
            
            try
            {
                CommPort.Open();
                // Bytes left from before the open are discarded so the first frame or character is
                // read from a clean start.
                CommPort.DiscardInBuffer();
                CommPort.DiscardOutBuffer();
            }
            catch
            {
                pInitializationResult = -2;
                return;
            }
            
            try
            {
                DoReceiving = true;
                if (pStopBits == StopBits.One)
                {
                    CommunicationThread = new Thread(DataReceive);
                }
                else if (pStopBits == StopBits.Two)
                {
                    CommunicationThread = new Thread(DataReceiveLine);
                }
                
                CommunicationThread.Start();
            }
            catch (Exception)
            {
                pInitializationResult = -3;
            }
        }

        /// <summary>
        /// Opens the port at 115200 baud, 8 data bits, no parity and one stop bit, and delivers
        /// input through pEventHandler on SerialPort's DataReceived event, which is raised on a
        /// secondary thread; no receive thread is started. An open failure also shows an error box.
        /// </summary>
        public Serial(string pComPortNumber, out int pInitializationResult, SerialDataReceivedEventHandler pEventHandler)
        {
            
            pInitializationResult = 0;

            try
            {

                CommPort = new SerialPort(pComPortNumber, 115200, Parity.None, 8, StopBits.One);
                
            }

            catch (Exception)
            {
                pInitializationResult = -1;
                return;
            }

            

            try
            {
                
                CommPort.Open();
                CommPort.DiscardInBuffer();
                CommPort.DiscardOutBuffer();
            }
            catch
            {
                pInitializationResult = -2;
                MessageBox.Show("Port COM zajęty lub nie istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                
                DoReceiving = true;
                mEventHandler = pEventHandler;
                CommPort.DataReceived += mEventHandler;

            }
            catch (Exception)
            {
                pInitializationResult = -3;
            }
        }

        /// <summary>
        /// DoReceiving is cleared first so that the receive loop can end, and the thread is joined
        /// after the port closes. Errors from removing the handler or from closing are swallowed,
        /// and the join is skipped when no thread was started.
        /// </summary>
        public void Stop()
        {
            DoReceiving = false;
            if (CommPort != null)
            {
                try
                {
                    if (CommPort.IsOpen)
                    {
                        try
                        {
                            CommPort.DataReceived -= mEventHandler;
                        }
                        catch { }

                        CommPort.DiscardOutBuffer();
                        CommPort.DiscardInBuffer();
                        CommPort.Close();
                    }
                }
                catch
                {

                }
            }
            if (CommunicationThread != null)
            {
                CommunicationThread.Join();
            }
        }

        /// <summary>
        /// A START_SEQ byte opens a frame at position 0 and restarts any frame already open. Data
        /// bytes are stored only inside a frame. END_SEQ stores the end byte, copies the frame into
        /// a new array and enqueues it.
        /// </summary>
        public void DataReceive()
        {

            while (DoReceiving)
            {
                if (CommPort != null)
                {
                    if (CommPort.IsOpen)
                    {
                        try
                        {
                            if (CommPort.BytesToRead > 0)
                            {
                                byte currByte = (byte)CommPort.ReadByte();
                                if (currByte >= 0)
                                {
                                    switch (currByte)
                                    {
                                        case HDLC.START_SEQ:
                                            if (mIsFrameOpen)
                                            {
                                                Log.AddToDebugLog("Unexpected start sequence at: " + mRXFramePos.ToString() + " bytes");
                                                mIsFrameOpen = true;
                                            }
                                            else
                                                mIsFrameOpen = true;
                                            // The start byte is kept as the frame's first byte, so
                                            // an enqueued frame runs from START_SEQ to END_SEQ
                                            // inclusive.
                                            mRXFramePos = 0;
                                            mRXFrame[mRXFramePos++] = currByte;
                                            break;
                                        case HDLC.END_SEQ:
                                            // An end byte outside an open frame, such as one after
                                            // an overflow, is ignored like other stray bytes.
                                            if (!mIsFrameOpen)
                                                break;
                                            if (mRXFramePos < (RX_BUF_SIZE - 1))
                                            {
                                                mRXFrame[mRXFramePos++] = currByte;
                                            }
                                            else
                                            {
                                                mIsFrameOpen = false;
                                            }
                                            // An array of exactly mRXFramePos bytes is enqueued,
                                            // so mRXFrame can be reused for the next frame.
                                            byte[] aux = new byte[mRXFramePos];
                                            Buffer.BlockCopy(mRXFrame, 0, aux, 0, mRXFramePos);

                                            if (MessageQueue != null)
                                            {
                                                lock (MessageQueue)
                                                {
                                                    MessageQueue.Enqueue(aux);
                                                }
                                            }

                                            mRXFramePos = 0;
                                            mIsFrameOpen = false;
                                            break;
                                        default:
                                            if (mIsFrameOpen)
                                            {
                                                // Once 2047 bytes are stored, the next data byte
                                                // closes the frame without storing it, and input up
                                                // to the next START_SEQ is ignored.
                                                if (mRXFramePos < (RX_BUF_SIZE - 1))
                                                {
                                                    mRXFrame[mRXFramePos++] = currByte;
                                                }
                                                else
                                                {
                                                    mIsFrameOpen = false;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Each byte is decoded as a one-character ASCII string and passed to CharReceived on this
        /// thread. The loop sleeps 20 ms when no byte is waiting and 5 ms when the port is closed
        /// or null; exceptions are logged and the loop keeps going.
        /// </summary>
        public void DataReceiveLine()
        {
            
            while (DoReceiving)
            {
                if (CommPort != null)
                {
                    try
                    {

                        if (CommPort.IsOpen)
                        {
                            if (CommPort.BytesToRead > 0)
                            {

                                byte[] aux = new byte[1];

                                aux[0] = (byte)CommPort.ReadByte();
                                // Encoding.ASCII turns bytes above 0x7F into '?', so CharReceived
                                // sees them as question marks.
                                string tempChar = Encoding.ASCII.GetString(aux);
                                mMainForm.mLineConfigurator.CharReceived(tempChar);


                            }
                            else
                            {
                                Thread.Sleep(20);
                            }


                        }
                        else
                        {
                            Thread.Sleep(5);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.AddToDebugLog("Serial exception: " + ex.ToString());
                    }
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Writes only while the port is open, so a closed port drops the buffer; write errors are
        /// logged, not thrown.
        /// </summary>
        public void SendPacket(byte[] pBuffer)
        {
            try
            {
                
                if (CommPort.IsOpen)
                {
                    CommPort.Write(pBuffer, 0, pBuffer.Length);
                    
                }
                
            }
            catch (Exception e)
            {
                Log.AddToDebugLog("SerialPort exception: " + e.ToString());
            }
        }

        /// <summary>
        /// Same as the other overload but writes only the first pLen bytes.
        /// </summary>
        public void SendPacket(byte[] pBuffer, int pLen)
        {
            try
            {
                
                if (CommPort.IsOpen)
                {
                    CommPort.Write(pBuffer, 0, pLen);
                }
                
            }
            catch (Exception e)
            {
                Log.AddToDebugLog("SerialPort exception: " + e.ToString());
            }
        }
    }
}
