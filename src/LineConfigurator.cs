/*
 * Sends commands to a device over a 1200-baud, two-stop-bit serial line and tracks its text
 * replies. Callers enqueue {command, address} pairs. A background thread passes them one at a time
 * to SendMsg, which fills a LineCommands template, appends a CRC byte, writes the frame and arms a
 * reply timer. Serial's receive thread feeds CharReceived, where "NEXT?" acknowledges the request
 * and reports success to the ConfigWriter according to its state (0 to 3); Timeout reports failure
 * instead. The flags mAllowNext and mRequestPending decide when sending may go on, and every queue
 * access locks mSendMsgQueue.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DPIConfigurator
{
    public class LineConfigurator
    {
        /// <summary>
        /// Line speed used whenever OpenSerialPort creates the Serial; the two stop bits set there
        /// make Serial pass characters one by one to CharReceived.
        /// </summary>
        private const int BAUDRATE = 1200;
        /// <summary>
        /// Passed to every MMTimer built in StartResponseTimer, together with the Timeout callback.
        /// </summary>
        private const int TIMEOUT = 3000;
        private const bool AWAIT_DWA_CONFIRMATION = false;
        private MMTimer TimeoutTimer;
        private DPIConfigurator mMainForm;
        private Serial mSerial;

        /// <summary>
        /// Set by AckMessage and cleared by StartResponseTimer; Timeout reads it to decide whether
        /// to drop the queued commands and show the timeout box.
        /// </summary>
        private bool mAnswerReceived;
        private bool mRequestPending;

        private bool DoSending;
        /// <summary>
        /// Holds byte[] entries whose first two bytes are command and address; the queue is also
        /// the lock object for every queue access across threads.
        /// </summary>
        private Queue mSendMsgQueue;

        /// <summary>
        /// SendMsg reads this field rather than the return value of OpenSerialPort.
        /// </summary>
        private int mSerialInitializationResult = 0;

        private Thread mMessageSender;
        public ConfigWriter mConfigWriter;
        private ProgressForm mProgressForm;
        /// <summary>
        /// Set by CharReceived when NEXT? arrives while mWaitingForProgModeReply is set;
        /// SendEnterProgMode polls it.
        /// </summary>
        private bool mEnterProgModeReply = false;
        private bool mWaitingForProgModeReply = false;
        private string mByteStreamFromDev = "";
        /// <summary>
        /// Gate for the sender thread: SendMsg clears it before sending, and it is set again by
        /// AckMessage, by Timeout, by StartConfigWriter, or when a send ends before anything is
        /// written.
        /// </summary>
        private bool mAllowNext = true;


        /// <summary>
        /// The sender thread starts at once and is a foreground thread, so Stop must run before the
        /// process can exit.
        /// </summary>
        public LineConfigurator(DPIConfigurator pMainForm)
        {
            mMainForm = pMainForm;
            Log.AddToDebugLog("mLineRecvMsgQueue created");
            mSendMsgQueue = new Queue();
            Log.AddToDebugLog("mLineSendMsgQueue created");
            DoSending = true;
            mMessageSender = new Thread(SendQueuedMessages);
            mMessageSender.Start();

        }

        /// <summary>
        /// mAllowNext and mRequestPending are reset before StartWrite so that a request left
        /// pending earlier does not hold back the first queued part; any old progress form is
        /// closed before the new one opens.
        /// </summary>
        public void StartConfigWriter(byte pAddr)
        {
            
            
            mConfigWriter = new ConfigWriter(this, pAddr);
            mAllowNext = true;
            mRequestPending = false;
            mConfigWriter.StartWrite(mMainForm);
            if (mProgressForm != null)
            {
                mProgressForm.CloseForm();
                mProgressForm = null;
            }
            mProgressForm = new ProgressForm(AbortConfigWrite, CloseProgressFormEvent);
            mProgressForm.Show();
            Point pos = mMainForm.Location;
            // The window sits 60 px right of and 100 px below the main form's corner; the 32-step
            // maximum is only a start value that SetProgressFormInfo can replace.
            mProgressForm.Location = new Point(pos.X + 60, (mMainForm.Location.Y) + 100);
            mProgressForm.SetFormText("Postęp zapisu konfiguracji po linii...");
            mProgressForm.SetFormMaxProgressVal(32);
            mProgressForm.SetFormProgress(0);
        }

        public void SetProgressFormInfo(string pText, ushort pMaxProgressVal, ushort pValue)
        {
            if (mProgressForm != null)
            {
                mProgressForm.SetFormText(pText);
                mProgressForm.SetFormMaxProgressVal(pMaxProgressVal);
                mProgressForm.SetFormProgress(pValue);
            }
        }

        /// <summary>
        /// Both progress-form callbacks lead to AbortWrite, so closing the window aborts the write
        /// too.
        /// </summary>
        public void AbortConfigWrite(object sender, EventArgs e)
        {
            AbortWrite();
        }

        public void CloseProgressFormEvent(object sender, FormClosingEventArgs e)
        {
            AbortWrite();
        }

        /// <summary>
        /// The reply timer is stopped first so that Timeout does not run for the abandoned request.
        /// The writer is then dropped so that later NEXT? replies skip it, and LEAVE_PROG is
        /// written directly, bypassing the queue.
        /// </summary>
        private void AbortWrite()
        {
            if (TimeoutTimer != null)
            {
                TimeoutTimer.Stop();
            }
            if (mConfigWriter != null)
            {
                mConfigWriter.Abort();
                mConfigWriter = null;
            }
            if (mProgressForm != null)
            {
                mProgressForm.CloseForm();
                mProgressForm = null;
            }
            SendLeaveProgMode();
        }

        /// <summary>
        /// Maps the writer's state to the next queued command: state 1 queues a config part, 2 the
        /// erase-texts command, 3 a text part, and any other state nothing. The packet data is read
        /// in SendMsg at dequeue time, so it uses the writer's counters as they stand then.
        /// </summary>
        public void SendNextPart(byte pAddr)
        {
            if (mProgressForm != null)
            {
                if (mConfigWriter.mLineConfigurationState == 1 || mConfigWriter.mLineConfigurationState == 3)
                {
                    // Progress counts packets from 1, so packet 0 shows as 1.
                    mProgressForm.SetFormProgress(mConfigWriter.mCurrentPacketNo + 1);
                }
            }

            if (mConfigWriter == null)
                return;


            if (mConfigWriter.mLineConfigurationState == 1)
            {
                lock (mSendMsgQueue)
                {
                    mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_SENDCONFIG_INFO, pAddr });
                }
            }
            else if(mConfigWriter.mLineConfigurationState == 2)
            {
                lock (mSendMsgQueue)
                {
                    mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_ERASE_TEXTS, pAddr });
                }
            }
            else if (mConfigWriter.mLineConfigurationState == 3)
            {
                lock (mSendMsgQueue)
                {
                    mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_SEND_TEXT, pAddr });
                }
            } 
        }

        /// <summary>
        /// Expects TimeoutTimer to exist from an earlier StartResponseTimer; clearing mConfigWriter
        /// makes later replies and still-queued parts skip the writer.
        /// </summary>
        public void FinishedError()
        {
            TimeoutTimer.Stop();
            Log.AddToDebugLog("LineConfigurator: config sent ERROR");
            mConfigWriter = null;
            if (mProgressForm != null)
            {
                mProgressForm.CloseForm();
                mProgressForm = null;
            }
        }

        public void FinishedOK()
        {
            TimeoutTimer.Stop();
            mMainForm.ShowTransmitOK();
            Log.AddToDebugLog("LineConfigurator: config sent complete");
            mConfigWriter = null;
            if (mProgressForm != null)
            {
                mProgressForm.CloseForm();
                mProgressForm = null;
            }
        }

        /// <summary>
        /// The sender thread is joined before Serial stops, so no SendMsg call is writing while the
        /// port closes; the join waits for any send already running.
        /// </summary>
        public void Stop()
        {
            DoSending = false;
            if (mMessageSender != null)
            {
                mMessageSender.Join();
            }
            if (mSerial != null)
            {
                mSerial.Stop();
            }
            if (mProgressForm != null)
            {
                mProgressForm.CloseForm();
                mProgressForm = null;
            }
        }

        /// <summary>
        /// Returns -1 during a config write and -2 when ENTER_PROG gets no reply within about 2 s.
        /// A pMode other than 0 or 1 queues nothing but still sends LEAVE_PROG.
        /// </summary>
        public int SetServiceMode(byte pMode, byte pDevAddr)
        {
            if(mConfigWriter!=null)
                return -1;
            int res = SendEnterProgMode(true);
            if (res != 0)
                return -2;
            lock (mSendMsgQueue)
            {
                if (pMode == 1)
                {
                    mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_SET_SERVICE_MODE_ON, pDevAddr });
                }
                else if (pMode == 0)
                {
                    mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_SET_SERVICE_MODE_OFF, pDevAddr });
                }
            }

            // Invoke runs the 800 ms sleep on the main form's thread and holds that thread
            // meanwhile, giving the sender thread time to write the queued command before
            // LEAVE_PROG goes out directly.
            mMainForm.Invoke((Action)delegate { Thread.Sleep(800); });
            SendLeaveProgMode();
            return 0;
        }


        /// <summary>
        /// Same sequence as SetServiceMode with the restart command: -1 during a config write, -2
        /// without a prog-mode reply, otherwise 0 once LEAVE_PROG is written.
        /// </summary>
        public int RestartDevice(byte pDevAddr)
        {
            if (mConfigWriter != null)
                return -1;
            int res = SendEnterProgMode(true);
            if (res != 0)
                return -2;
            lock (mSendMsgQueue)
            {
                mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_RESTART_DEVICE, pDevAddr});
            }

            mMainForm.Invoke((Action)delegate { Thread.Sleep(800); });
            SendLeaveProgMode();
            return 0; 
        }

        /// <summary>
        /// Returns a copy one byte longer with the CRC in the last byte; the CRC covers the whole
        /// new array while that byte is still 0. A 15-byte pattern becomes 16 bytes, with the CRC
        /// at index 15.
        /// </summary>
        private byte[] CreateCommand(byte[] pCommand)
        {
            byte[] command = new byte[pCommand.Length + 1];
            Buffer.BlockCopy(pCommand, 0, command, 0, pCommand.Length);
            
            command[command.Length-1] = CRC.DwaCalculateCRC(command);


            return command;
        }


        /// <summary>
        /// Called from SendQueuedMessages with the queue lock held. mAllowNext is cleared first so
        /// no second entry is taken. If a reply is still awaited, nothing is written and mAllowNext
        /// stays false until AckMessage or Timeout.
        /// </summary>
        public void SendMsg(byte pCmd, byte pAddr)
        {
            mAllowNext = false;


            if (mRequestPending)
                return;

            OpenSerialPort();
            // On a port failure the whole queue is cleared, so later steps of a sequence are not
            // sent, and mAllowNext is reopened; locking the queue again works because C# locks are
            // reentrant.
            if (mSerialInitializationResult != 0)
            {
                Log.AddToDebugLog("Serial port init error");

                mAllowNext = true;
                lock (mSendMsgQueue)
                {
                    mSendMsgQueue.Clear();
                }
                return;
            }


            switch (pCmd)
            {
                case LineCommands.CMD_ENTER_PROG:
                    {
                        byte[] data = CreateCommand(LineCommands.ENTER_PROG);
                        
                        mSerial.SendPacket(data);
                        break;
                    }
                    
                case LineCommands.CMD_LEAVE_PROG:
                    {
                        byte[] data = CreateCommand(LineCommands.LEAVE_PROG);
                        
                        mSerial.SendPacket(data);
                        break;
                    }



                case LineCommands.CMD_SENDCONFIG_INFO:
                    if (mConfigWriter != null)
                    {
                        // Layout: 5 template bytes, the address at index 5, the packet number at
                        // 6, then 8 config bytes from offset packet × 8; packet 3, for example,
                        // copies config bytes 24 to 31 into indexes 7 to 14.
                        byte[] pattern = new byte[15];

                        Buffer.BlockCopy(LineCommands.PROG_DATA, 0, pattern, 0, 5);
                        pattern[5] = pAddr;
                        pattern[6] = mConfigWriter.mCurrentPacketNo;
                        Buffer.BlockCopy(mConfigWriter.mConfigBuffer, mConfigWriter.mCurrentPacketNo * 8, pattern, 7, 8);
                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent " + (mConfigWriter.mCurrentPacketNo + 1).ToString() + " part of config");
                        Log.AddToDebugLog("Sent: " + Encoding.ASCII.GetString(tx_dat));
                        Log.AddToDebugLog(" ");
                    }
                    else
                    {
                        // A part still queued after the write ended is dropped unsent.
                        mAllowNext = true;
                        return;
                    }
                    break;


                case LineCommands.CMD_SYNC_DATETIME:
                    {
                        byte[] pattern = new byte[LineCommands.SET_DATETIME.Length];

                        Buffer.BlockCopy(LineCommands.SET_DATETIME, 0, pattern, 0, pattern.Length);

                        // PrepareDateTimeStruct fills the shared
                        // Configuration.mDateTimeFrame.mDateTime, whose bytes are placed after the
                        // address from index 6; the template's last byte is then forced to 0xff
                        // before the CRC is added.
                        mMainForm.PrepareDateTimeStruct(out Configuration.mDateTimeFrame.mDateTime);
                        byte[] dateTime = Structures.GetBytes(Configuration.mDateTimeFrame.mDateTime);

                        pattern[5] = pAddr;
                        Buffer.BlockCopy(dateTime, 0, pattern, 6, dateTime.Length);
                        pattern[pattern.Length - 1] = 0xff;

                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);

                        
                        break;
                    }

                case LineCommands.CMD_ERASE_TEXTS:
                    {
                        // The erase, service-mode and restart commands copy their whole template
                        // and only set the address at index 5.
                        byte[] pattern = new byte[LineCommands.ERASE_TEXTS.Length];

                        Buffer.BlockCopy(LineCommands.ERASE_TEXTS, 0, pattern, 0, pattern.Length);
                        pattern[5] = pAddr;


                        byte[] tx_dat = CreateCommand(pattern);


                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent erase texts cmd");
                        break;
                    }

                case LineCommands.CMD_SEND_TEXT:
                    if (mConfigWriter != null)
                    {
                        byte[] pattern = new byte[LineCommands.SET_TEXT.Length];

                        Buffer.BlockCopy(LineCommands.SET_TEXT, 0, pattern, 0, 5);
                        pattern[5] = pAddr;
                        // The text part index runs 0 to 5 from the packet number: packet 1 gives
                        // 0, packet 6 gives 5, packet 7 gives 0 again. The 8 text bytes start at
                        // (mTextCounter - 1) × 8, so text 2 reads bytes 8 to 15.
                        pattern[6] = (byte)((mConfigWriter.mCurrentPacketNo - 1) % 6);
                        
                        Buffer.BlockCopy(mConfigWriter.mTextsBuffer, (mConfigWriter.mTextCounter - 1) * 8, pattern, 7, 8);

                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent " + (pattern[6] + 1).ToString() + " part of texts");
                        Log.AddToDebugLog("Sent: " + Encoding.ASCII.GetString(tx_dat));
                        Log.AddToDebugLog(" ");
                    }
                    else
                    {
                        // A part still queued after the write ended is dropped unsent.
                        mAllowNext = true;
                        return;
                    }
                    break;
                case LineCommands.CMD_SET_SERVICE_MODE_ON:
                    {
                        byte[] pattern = new byte[LineCommands.SET_SERVICE_MODE_ON.Length];
                        Buffer.BlockCopy(LineCommands.SET_SERVICE_MODE_ON, 0, pattern, 0, pattern.Length);
                        pattern[5] = pAddr;

                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent SET_SERVICE_MODE_ON command");
                        break;
                    }
                case LineCommands.CMD_SET_SERVICE_MODE_OFF:
                    {
                        byte[] pattern = new byte[LineCommands.SET_SERVICE_MODE_OFF.Length];
                        Buffer.BlockCopy(LineCommands.SET_SERVICE_MODE_OFF, 0, pattern, 0, pattern.Length);
                        pattern[5] = pAddr;

                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent SET_SERVICE_MODE_OFF command");
                        break;
                    }

                case LineCommands.CMD_RESTART_DEVICE:
                    {
                        byte[] pattern = new byte[LineCommands.RESTART.Length];
                        Buffer.BlockCopy(LineCommands.RESTART, 0, pattern, 0, pattern.Length);
                        pattern[5] = pAddr;

                        byte[] tx_dat = CreateCommand(pattern);

                        mSerial.SendPacket(tx_dat);
                        Log.AddToDebugLog("LineConfigurator: sent RESTART command");
                        break;
                    }

                default:
                    Log.AddToDebugLog("Can't send: undefined cmd");
                    break;
            }



            // The response timer is armed for every command that gets here, undefined ones
            // included.
            StartResponseTimer();
        }

        /// <summary>
        /// Builds a new MMTimer for every request instead of restarting the old one, then marks the
        /// request as pending and unanswered.
        /// </summary>
        private void StartResponseTimer()
        {
            

            Log.AddToDebugLog("starting TimeoutTimer");
            TimeoutTimer = new MMTimer(TIMEOUT, Timeout);
            TimeoutTimer.Start();

            mRequestPending = true;
            mAnswerReceived = false;
        }

        

        /// <summary>
        /// Returns -4 when no port is selected and -5 when the name lacks "COM", showing an error
        /// box in both cases. A Serial is created only when none exists or its port is closed, as
        /// it is after Timeout. An already open port returns 0 without touching
        /// mSerialInitializationResult.
        /// </summary>
        private int OpenSerialPort()
        {
            string comPort = mMainForm.GetCurrentPortNumber();

            if(comPort == null)
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mSerialInitializationResult = -4;
                return mSerialInitializationResult;
            }
            if (!comPort.Contains("COM"))
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mSerialInitializationResult = -5;
                return mSerialInitializationResult;
            }
            if (mSerial == null)
            {
                Log.AddToDebugLog("Serial port is null, initializing");
                // The null queue and two stop bits make Serial pass characters to CharReceived
                // instead of collecting frames.
                mSerial = new Serial(comPort, BAUDRATE, 8, StopBits.Two, out mSerialInitializationResult, null, mMainForm);
                return mSerialInitializationResult;
            }
            
            else if (mSerial.CommPort.IsOpen == false)
            {
                Log.AddToDebugLog("Serial port is closed, opening");
                mSerial = new Serial(comPort, BAUDRATE, 8, StopBits.Two, out mSerialInitializationResult, null, mMainForm);
                return mSerialInitializationResult; 
            }
           
            return 0;
        }

        private void CloseSerialPort()
        {
            Log.AddToDebugLog("Closing serial port");
            mSerial.Stop();
        }


        private byte[] GenerateHdlcFrame(object pObject)
        {
            return HDLC.EncodeFrame(Structures.GetBytes(pObject));
        }


        /// <summary>
        /// Runs when NEXT? arrives; reopening mAllowNext lets the sender thread take the next
        /// queued entry.
        /// </summary>
        private void AckMessage()
        {
            mRequestPending = false;
            mAnswerReceived = true;
            TimeoutTimer.Stop();
            mAllowNext = true;
        }

        /// <summary>
        /// Runs on Serial's receive thread with one character per call. "OKf" is only logged and
        /// cut out; "NEXT?" acknowledges the request and empties the whole buffer. For input
        /// O,K,f,N,E,X,T,? the buffer empties after f and is acknowledged after ?. Any other text
        /// stays until a NEXT? or Timeout clears it.
        /// </summary>
        public void CharReceived(string pChar)
        {
            mByteStreamFromDev += pChar;


            if (mByteStreamFromDev.Contains("OKf"))
            {
                Log.AddToDebugLog("Received from DWA: OKf");
                mByteStreamFromDev = mByteStreamFromDev.Replace("OKf", "");
            }


            if (mByteStreamFromDev.Contains("NEXT?"))
            {
                AckMessage();
                Log.AddToDebugLog("Received from DWA: NEXT?");
                if (mWaitingForProgModeReply)
                {           
                    mEnterProgModeReply = true;
                }
                mWaitingForProgModeReply = false;
                mByteStreamFromDev = "";
                if (mConfigWriter != null)
                {
                    // In state 0 the writer is told that prog mode was entered, in states 1 to 3
                    // that the step succeeded; other states get no call.
                    if (mConfigWriter.mLineConfigurationState == 0)
                    {
                        mConfigWriter.EnterProgModeOk();
                        return;
                    }
                    else if (mConfigWriter.mLineConfigurationState == 1
                        || mConfigWriter.mLineConfigurationState == 2
                        || mConfigWriter.mLineConfigurationState == 3)
                    {
                        mConfigWriter.ReplyOK();
                        return;
                    }

                }
                
            }

            
        }

        /// <summary>
        /// Takes at most one entry per 10 ms pass, and only while mAllowNext is set; SendMsg runs
        /// inside the lock, so threads that enqueue wait during a send.
        /// </summary>
        private void SendQueuedMessages()
        {
            while (DoSending)
            {
                lock (mSendMsgQueue)
                {
                    if (mSendMsgQueue.Count > 0)
                    {
                        if (mAllowNext)
                        {
                            byte[] msg = (byte[])mSendMsgQueue.Dequeue();

                            SendMsg(msg[0], msg[1]);
                        }
                        
                    }
                }


                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Closes the port and drops partial input so the next command reopens the line fresh, then
        /// reports failure to the writer according to its state. Without a recorded answer, the
        /// queue is cleared and an error box is shown. MessageBox.Show blocks this thread until it
        /// is dismissed, so mAllowNext and ShowTransmitFailure come only after that.
        /// </summary>
        private void Timeout()
        {
            TimeoutTimer.Stop();
            CloseSerialPort();
            mByteStreamFromDev = "";



            if (mConfigWriter != null)
            {
                if (mConfigWriter.mLineConfigurationState == 0)
                {
                    mConfigWriter.EnterProgModeFailed();
                    
                }
                else if (mConfigWriter.mLineConfigurationState == 1
                         || mConfigWriter.mLineConfigurationState == 2
                         || mConfigWriter.mLineConfigurationState == 3)
                {
                    mConfigWriter.ReplyFailed();
                    
                }
            }

            mRequestPending = false;
            if (mAnswerReceived)
            {
                mAnswerReceived = false;
            }
            else
            {
                lock (mSendMsgQueue)
                {
                    mSendMsgQueue.Clear();
                }
                MessageBox.Show("Upłynął limit czasu odpowiedzi", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

            mAllowNext = true;
            mMainForm.ShowTransmitFailure();
            Log.AddToDebugLog("Got timeout");
        }
        
        /// <summary>
        /// Queues ENTER_PROG with address 0, which that command ignores. With pWaitForResult it
        /// polls 40 times at 50 ms, blocking the caller: it returns 0 if a NEXT? arrives within
        /// about 2 s and -1 otherwise.
        /// </summary>
        public int SendEnterProgMode(bool pWaitForResult)
        {
            mWaitingForProgModeReply = true;
            mEnterProgModeReply = false;
            if (mConfigWriter != null)
                return -1;
            lock (mSendMsgQueue)
            {
                mSendMsgQueue.Enqueue(new byte[] { LineCommands.CMD_ENTER_PROG, 0 });
            }

            if (pWaitForResult)
            {
                
                int licznik = 0;
                while(licznik<40)
                {
                    Thread.Sleep(50);
                    if(mEnterProgModeReply == true)
                    {
                        return 0;
                    }
                    licznik++;
                    
                }
                return -1;
            }


            

            return 0;
        }

        /// <summary>
        /// Writes LEAVE_PROG directly on the calling thread, without the queue, the reply timer or
        /// the pending check, so it goes out even while a request is outstanding.
        /// </summary>
        public void SendLeaveProgMode()
        {
            OpenSerialPort();
            byte[] data = CreateCommand(LineCommands.LEAVE_PROG);
            if (mSerial != null)
            {
                mSerial.SendPacket(data);
            }
        }

        /// <summary>
        /// Entries need at least two bytes, command then address, because SendQueuedMessages reads
        /// only msg[0] and msg[1].
        /// </summary>
        public void AddToQueue(byte[] pCmd)
        {
            lock (mSendMsgQueue)
            {
                mSendMsgQueue.Enqueue(pCmd);
            }
        }


        
    }

    
}
