/*
 * Drives request and response exchanges with a device over a serial port. Callers queue command
 * bytes with AddToQueue, and a sender thread hands them one at a time to SendMsg, which fills a
 * shared frame in Configuration, encodes it, sends it and usually starts a response timer. A
 * receiver thread takes the byte arrays that arrive in mRecvMsgQueue (the queue handed to Serial)
 * and passes them to GetMessage, which unframes them, checks them and dispatches them to the main
 * form. The mAllowNext flag links the two threads: SendMsg clears it, and an answer, a timeout or
 * an error path sets it again. Timeouts close the port, and OpenSerialPort builds a new Serial
 * whenever the port is not open. Stop ends both polling threads and then stops the port.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DPIConfigurator.Properties;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace DPIConfigurator
{
    public class Configurator
    {
        /// <summary>
        /// Baud rate used by every Serial that OpenSerialPort creates, together with 8 data bits
        /// and one stop bit.
        /// </summary>
        const int BAUDRATE = 19200;
        /// <summary>
        /// Interval given to MMTimer for each response timer; if no frame stops the timer first,
        /// Timeout or TimeoutNoNotify runs.
        /// </summary>
        const int TIMEOUT = 750;
        /// <summary>
        /// Replaced with a new MMTimer on every timed request; GetMessage stops the latest one when
        /// any frame arrives.
        /// </summary>
        MMTimer TimeoutTimer;
        DPIConfigurator mMainForm;
        public Serial mSerial = null;
        /// <summary>
        /// Set by GetMessage and cleared when a timer starts; the timeout handlers read it to
        /// decide whether to keep or empty the send queue.
        /// </summary>
        bool mAnswerReceived = false;
        /// <summary>
        /// True from a timer start until an answer or a timeout; while it is set, SendMsg returns
        /// without sending.
        /// </summary>
        bool mRequestPending = false;
        /// <summary>
        /// Loop conditions of the receiver and sender threads; Stop clears each one and then joins
        /// its thread.
        /// </summary>
        bool DoChecking = false;
        bool DoSending = false;
        /// <summary>
        /// Raw frames from the device; this same Queue object is given to each Serial, and
        /// CheckForMessages drains it under its lock.
        /// </summary>
        Queue mRecvMsgQueue;
        /// <summary>
        /// Command bytes waiting to be sent; AddToQueue, SendQueuedMessages, SendMsg and both
        /// timeout handlers lock this queue before touching it.
        /// </summary>
        Queue mSendMsgQueue;
        /// <summary>
        /// 0 after a successful open or when the open port is reused, -4 when the form reports no
        /// port name, and -5 when the name lacks "COM"; other values come from the Serial
        /// constructor, and SendMsg gives -2 its own message box.
        /// </summary>
        public int mSerialInitializationResult;
        Thread mMessageReceiver;
        Thread mMessageSender;

        public bool mResetAckReceived = false;
        public bool mReceivedFirmwareVer = false;
        /// <summary>
        /// Set by GetMessage on SET_TEXT_ANS; the retry loop in SendMsg polls it for each text.
        /// </summary>
        bool mSetTextAnswerReceived = false;
        /// <summary>
        /// Set on ERASE_TEXTS_ACK and cleared when ERASE_TEXTS or READ_TEXTS is sent; while it is
        /// false, writing texts first asks the user to confirm.
        /// </summary>
        bool mReceivedEraseTextsAck = false;
        /// <summary>
        /// Gate for SendQueuedMessages: the sender dequeues only while this is true, so each
        /// command waits until the previous one is answered, times out or fails.
        /// </summary>
        bool mAllowNext = true;

        /// <summary>
        /// Both queues are created before the threads that poll them start, so neither loop sees a
        /// null queue. Each loop flag is set before its thread starts; otherwise that loop would
        /// exit at once.
        /// </summary>
        public Configurator(DPIConfigurator pMainForm)
        {
            this.DoChecking = true;
            this.mMainForm = pMainForm;
            
            this.mRecvMsgQueue = new Queue();
            Log.AddToDebugLog("mRecvMsgQueue created");
            this.mSendMsgQueue = new Queue();
            Log.AddToDebugLog("mSendMsgQueue created");
            this.mMessageReceiver = new Thread(new ThreadStart(CheckForMessages));
            this.mMessageReceiver.Start();
            Log.AddToDebugLog("mMessageReceiver created and started");

            this.DoSending = true;
            this.mMessageSender = new Thread(new ThreadStart(SendQueuedMessages));
            this.mMessageSender.Start();

        }

        /// <summary>
        /// Ends the receiver first, then the sender, each by clearing its flag and joining its
        /// thread, and only then stops the port. Join waits until the loop next checks its flag,
        /// which for the sender can mean waiting for a SendMsg call in progress to return.
        /// </summary>
        public void Stop()
        {
            this.DoChecking = false;
            if (this.mMessageReceiver != null)
            {
                this.mMessageReceiver.Join();
            }
            this.DoSending = false;
            if (this.mMessageSender != null)
            {
                this.mMessageSender.Join();
            }

            if (this.mSerial != null)
            {
                this.mSerial.Stop();
            }
            
        }

        public Serial GetSerial()
        {
            return this.mSerial;
        }

        /// <summary>
        /// Runs on the sender thread while SendQueuedMessages holds the send-queue lock, so one
        /// command is handled at a time and AddToQueue callers wait until this returns. pCmd is a
        /// Configuration.CMD value. Each case writes the matching MSG byte into a shared frame in
        /// Configuration, encodes that frame with GenerateHdlcFrame and sends it, then starts a
        /// response timer where an answer is expected.
        /// </summary>
        public void SendMsg(byte pCmd)
        {
            // Cleared after the text loop, so the single log line at the end is skipped for
            // SET_TEXT_MSG, which logs each text itself.
            bool logSentMsg = true;

            // Blocks the sender loop until an answer, a timeout or an error path sets it back.
            mAllowNext = false;


            // A request still waiting for its answer stops this command from going out; it has
            // already been dequeued, so it is dropped.
            if (this.mRequestPending == true)
                return;

            OpenSerialPort();

            // Result -2 produces a message box unless pCmd equals the PING message value; the
            // failure path below runs either way.
            if (this.mSerialInitializationResult == -2 && pCmd != (byte)Configuration.MSG.PING)
            {
                    MessageBox.Show("Port COM zajęty lub nie istnieje", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Any failed open re-enables the sender and empties the queue, so commands queued
            // behind this one are dropped rather than tried against a port that did not open.
            if (this.mSerialInitializationResult != 0)
            {
                Log.AddToDebugLog("Serial port init error");
                this.mAllowNext = true;
                lock (this.mSendMsgQueue)
                {
                    this.mSendMsgQueue.Clear();
                }
                return;
            }

            

            string msgtype = "UNKNOWN_MSG";
            byte[] sendarr = new byte[1];
            switch (pCmd)
            {
                // PING clears mReceivedFirmwareVer before sending, so callers can poll that flag
                // for the PONG; its timer times out without a message box.
                case (byte)Configuration.CMD.PING:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.PING;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    this.mReceivedFirmwareVer = false;
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "PING";
                    StartResponseTimerNoNotify();
                    break;
                case (byte)Configuration.CMD.GET_BASIC_CONF:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.GET_BASIC_CONF;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "GET_BASIC_CONF";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.SET_BASIC_CONFIG:
                    Configuration.mBasicConfigFrame.mCmd = (byte)Configuration.MSG.SET_BASIC_CONFIG;
                    // Loads the current Configuration.mBasicConfig into the frame right before
                    // encoding, so the device receives the values held at send time.
                    Configuration.mBasicConfigFrame.mBasicConfig = Configuration.mBasicConfig;
                    sendarr = GenerateHdlcFrame(Configuration.mBasicConfigFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "SET_BASIC_CONFIG";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.GET_DATETIME:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.GET_DATETIME;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "GET_DATETIME";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.SET_DATETIME:
                    Configuration.mDateTimeFrame.mCmd = (byte)Configuration.MSG.SET_DATETIME;
                    // The main form fills the date-time field of the shared frame in place through
                    // the out parameter.
                    mMainForm.PrepareDateTimeStruct(out Configuration.mDateTimeFrame.mDateTime);
                    sendarr = GenerateHdlcFrame(Configuration.mDateTimeFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "SET_DATETIME";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.SET_IN_SERVICE_MODE:
                    Configuration.mServiceModeFrame.mCmd = (byte)Configuration.MSG.SET_IN_SERVICE_MODE;
                    sendarr = GenerateHdlcFrame(Configuration.mServiceModeFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "SET_IN_SERVICE_MODE";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.EXIT_FROM_SERVICE_MODE:
                    Configuration.mServiceModeFrame.mCmd = (byte)Configuration.MSG.EXIT_FROM_SERVICE_MODE;
                    sendarr = GenerateHdlcFrame(Configuration.mServiceModeFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "EXIT_FROM_SERVICE_MODE";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.RESET_CMD:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.RESET_CMD;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    // Cleared before sending, so it reads true afterwards only once RESET_ANS
                    // arrives.
                    mResetAckReceived = false;
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "RESET_CMD";
                    StartResponseTimerNoNotify();
                    break;
                case (byte)Configuration.CMD.ERASE_TEXTS:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.ERASE_TEXTS;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    // Cleared before sending; SET_TEXT_MSG later checks it to decide whether to
                    // ask the user before writing.
                    this.mReceivedEraseTextsAck = false;
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "ERASE_TEXTS";
                    StartResponseTimerNoNotify();
                    break;
                // Sends every text as its own frame and waits for each answer right here instead
                // of using the response timer, so mRequestPending is never set for this command.
                case (byte)Configuration.CMD.SET_TEXT_MSG:
                    if (!mReceivedEraseTextsAck)
                    {
                        DialogResult res = MessageBox.Show("Nie otrzymano potwierdzenia usunięcia poprzednich tekstów z pamięci urządzenia. Kontynuować" +
                            " zapis nowych tekstów?", "Błąd kasowania tekstów", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.No)
                        {
                            mAllowNext = true;
                            return;
                        }
                    }

                    Structures.Text[] texts = mMainForm.GetTextsCollection();
                    if (texts == null)
                    {
                        MessageBox.Show("Błąd parsowania tekstów", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mAllowNext = true;
                        return;
                    }

                    if (texts.Length == 0)
                    {
                        MessageBox.Show("Błąd parsowania tekstów", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mAllowNext = true;
                        return;
                    }

                    // Each text is sent up to five times, and each attempt waits up to 40 × 35 ms
                    // = 1400 ms for SET_TEXT_ANS, so one unanswered text holds the sender for
                    // about 7 s.
                    foreach (Structures.Text text in texts)
                    {
                        Structures.TextFrame setTextFrame = new Structures.TextFrame(0);
                        setTextFrame.mCmd = (byte)Configuration.MSG.SET_TEXT_MSG;
                        setTextFrame.mText = text;
                        Log.AddToDebugLog("Sending text no: " + text.mTextNumber + ", type = " + (Configuration.TEXT_TYPE)text.mTextType + ", Text = " + Encoding.ASCII.GetString(text.mText).Replace("\0", ""));
                        sendarr = GenerateHdlcFrame(setTextFrame);
                        for (int i = 0; i < 6; i++)
                        {
                            // Reached only after five sends without an answer; return leaves
                            // SendMsg, so the later texts in the array are not sent.
                            if (i == 5)
                            {
                                Log.AddToDebugLog("Giving up on retrys...");
                                return;
                            }
                            // Reset before each send so that an answer to an earlier attempt or an
                            // earlier text is not counted for this one.
                            mSetTextAnswerReceived = false;
                            this.mSerial.SendPacket(sendarr);
                            Log.AddToDebugLog("Sending SET_TEXT_MSG, number of retrys = " + i);
                            for (int j = 0; j < 40; j++)
                            {
                                if (mSetTextAnswerReceived)
                                {
                                    Log.AddToDebugLog("Received response on last SET_TEXT");
                                    mAllowNext = true;
                                    break;
                                }
                                Thread.Sleep(35);
                            }
                            // Setting the flag here does not let another command start early,
                            // because the sender thread stays inside this call until the loop
                            // ends.
                            mAllowNext = true;
                           

                            if (mSetTextAnswerReceived)
                                break;
                        }

                        logSentMsg = false;
                    }

                    break;
                case (byte)Configuration.CMD.READ_TEXTS:
                    Configuration.mCommFrame.mCmd = (byte)Configuration.MSG.READ_TEXTS;
                    sendarr = GenerateHdlcFrame(Configuration.mCommFrame);
                    // Also clears the erase ack, so a later text write asks for confirmation
                    // unless a new ERASE_TEXTS_ACK arrives first.
                    this.mReceivedEraseTextsAck = false;
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "READ_TEXTS";
                    StartResponseTimer();
                    break;
                case (byte)Configuration.CMD.WRITE_DISPLAY_BUFFER:
                    // Builds its own frame from Configuration.mDisplayBuffer. A silent timer
                    // starts only when that buffer asks for a reply; otherwise the next command is
                    // allowed at once.
                    Structures.DisplayBufferFrame displayBufferFrame = new Structures.DisplayBufferFrame(0);
                    displayBufferFrame.mCmd = (byte)Configuration.MSG.WRITE_DISPLAY_BUFFER;
                    displayBufferFrame.mDisplayBuffer = Configuration.mDisplayBuffer;
                    sendarr = GenerateHdlcFrame(displayBufferFrame);
                    this.mSerial.SendPacket(sendarr);
                    msgtype = "WRITE_DISPLAY_BUFFER";
                    if (displayBufferFrame.mDisplayBuffer.GetReplyRequest())
                        StartResponseTimerNoNotify();
                    else
                        DoNotStartResponseTimer();
                    break;
                default:
                    // Unknown command bytes are only logged.
                    Log.AddToDebugLog("Can't send: undefined cmd");
                    break;
            }
            
            if(logSentMsg)
                Log.AddToDebugLog("Sent msg from queue: " + msgtype);
        }

        /// <summary>
        /// Same as StartResponseTimer, but on expiry it calls TimeoutNoNotify, which shows no
        /// message box and reports no transmit failure.
        /// </summary>
        private void StartResponseTimerNoNotify()
        {
            Log.AddToDebugLog("starting TimeoutTimer without notify");
            this.TimeoutTimer = new MMTimer(TIMEOUT, new MMTimer.ElapsedTimerDelegate(TimeoutNoNotify));
            this.TimeoutTimer.Start();
            this.mRequestPending = true;
            this.mAnswerReceived = false;
        }

        /// <summary>
        /// Replaces TimeoutTimer with a new one, starts it, and marks a request pending with no
        /// answer yet; mAllowNext stays false until GetMessage or Timeout sets it.
        /// </summary>
        private void StartResponseTimer()
        {
            Log.AddToDebugLog("starting TimeoutTimer");
            this.TimeoutTimer = new MMTimer(TIMEOUT, new MMTimer.ElapsedTimerDelegate(Timeout));
            this.TimeoutTimer.Start();
            this.mRequestPending = true;
            this.mAnswerReceived = false;
        }

        /// <summary>
        /// For sends that expect no reply: frees the sender without marking a request pending.
        /// </summary>
        private void DoNotStartResponseTimer()
        {
            
            this.mAllowNext = true;
        }

        /// <summary>
        /// Reuses the existing Serial while its CommPort is open and returns 0. Otherwise it builds
        /// a new Serial for the form's current port, which writes its status into
        /// mSerialInitializationResult. A port name that is null or lacks "COM" fails before any
        /// Serial is built.
        /// </summary>
        private int OpenSerialPort()
        {

            string comName = mMainForm.GetCurrentPortNumber();
            if (comName == null)
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.mSerialInitializationResult = -4;
                return this.mSerialInitializationResult;
            }
            else if(!comName.Contains("COM"))
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.mSerialInitializationResult = -5;
                return this.mSerialInitializationResult;
            }
            if (this.mSerial == null)
            {
                Log.AddToDebugLog("Serial port is null, initializing");

                // The receive queue and the main form are handed to Serial; CheckForMessages reads
                // whatever is put into that queue.
                this.mSerial = new Serial(comName, 
                                          BAUDRATE, 
                                          8, 
                                          StopBits.One, 
                                          out this.mSerialInitializationResult, 
                                          this.mRecvMsgQueue, 
                                          this.mMainForm);
                return this.mSerialInitializationResult;
            }
            else
            {
                if (this.mSerial.CommPort.IsOpen == false)
                {
                    Log.AddToDebugLog("Serial port is closed, initializing");
                    this.mSerial = new Serial(comName,
                                              BAUDRATE,
                                              8,
                                              StopBits.One,
                                              out this.mSerialInitializationResult,
                                              this.mRecvMsgQueue,
                                              this.mMainForm);
                    return this.mSerialInitializationResult;
                }
            }
            return 0;
        }

        /// <summary>
        /// Called by both timeout handlers; afterwards OpenSerialPort builds a new Serial if
        /// CommPort reports closed.
        /// </summary>
        private void CloseSerialPort()
        {
            Log.AddToDebugLog("Closing serial port");
            this.mSerial.Stop();
        }

        /// <summary>
        /// Serializes a frame structure to bytes, then wraps it with the length, CRC, escaping and
        /// start and end bytes.
        /// </summary>
        private byte[] GenerateHdlcFrame(object pObject)
        {
            return HDLC.EncodeFrame(Structures.GetBytes(pObject));
        }

        /// <summary>
        /// Runs on the receiver thread for every raw frame. Before any check it clears the pending
        /// request, stops the timer and frees the sender, so even a frame that fails the length or
        /// CRC test ends the wait. A valid frame decodes to a 2-byte little-endian length, then the
        /// payload, then a 2-byte little-endian CRC; the first payload byte selects the handler.
        /// </summary>
        private void GetMessage(byte[] pMessage)
        {
            mRequestPending = false;
            this.mAnswerReceived = true;
            if (this.TimeoutTimer != null)
                this.TimeoutTimer.Stop();
            this.mAllowNext = true;
            // Six bytes is the smallest frame: start byte, two length bytes, two CRC bytes and end
            // byte, with an empty payload.
            if (pMessage.Length >= 6)
            {
                // Strips the start and end bytes, then undoes the escaping; decarrlen is the
                // number of bytes left after unescaping.
                byte[] slicedarr = HDLC.EmptyFrame(pMessage);
                byte[] decodedarr;
                UInt16 decarrlen = HDLC.DecodeFrame(slicedarr, out decodedarr);
                byte[] unslicedarr = new byte[decarrlen];
                Buffer.BlockCopy(decodedarr, 0, unslicedarr, 0, decarrlen);
                UInt16 len_msg = (ushort)(unslicedarr[0] | (unslicedarr[1] << 8));
                // CRC over everything but the last two bytes, that is the length field plus the
                // payload, matching what EncodeFrame covers.
                UInt16 crcunpack = CRC.CountCRC16(unslicedarr, (UInt32)(unslicedarr.Length - 2));
                // Example: a 3-byte payload decodes to 7 bytes with len_msg 3, so 7 - 4 = 3
                // passes, and the CRC bytes sit at indices 5 and 6.
                if ((unslicedarr.Length - 4) == len_msg)
                {
                    UInt16 crc1;
                    UInt16 crc2;
                    crc1 = unslicedarr[len_msg + 2];
                    crc2 = unslicedarr[len_msg + 3];
                    crc2 = (ushort)(crc2 << 8 & 0xFF00);
                    UInt16 crc_rec = (ushort)(crc2 + crc1);
                    if (crcunpack == crc_rec)
                    {
                        byte[] outarr = new byte[len_msg];
                        Buffer.BlockCopy(unslicedarr, 2, outarr, 0x00, len_msg);
                        string msgtype = "";
                        if (outarr.Length > 0)
                        {
                            switch (outarr[0])
                            {
                                case (byte)Configuration.MSG.PONG:
                                    // The firmware and hardware version bytes are read as ASCII;
                                    // mReceivedFirmwareVer tells a PING caller that the PONG
                                    // arrived.
                                    Configuration.mPing = Structures.GetStruct<Structures.Ping>(outarr);
                                    Configuration.mFirmwareVer = Encoding.ASCII.GetString(Configuration.mPing.mFirmwareVersion);
                                    Configuration.mHardwareVer = Encoding.ASCII.GetString(Configuration.mPing.mHardwareVersion);
                                    mMainForm.UpdateFirmwareAndHardwareVer(Configuration.mFirmwareVer, Configuration.mHardwareVer);
                                    this.mReceivedFirmwareVer = true;
                                    msgtype = "PONG";
                                    break;
                                case (byte)Configuration.MSG.GET_BASIC_CONF_ANS:
                                    Structures.BasicConfigFrame basicconf = Structures.GetStruct<Structures.BasicConfigFrame>(outarr);
                                    Configuration.mBasicConfig = basicconf.mBasicConfig;
                                    mMainForm.FormRefreshBasicConfiguration();
                                    mMainForm.ShowTransmitOK();
                                    msgtype = "GET_BASIC_CONF_ANS";
                                    break;
                                case (byte)Configuration.MSG.SET_BASIC_CONF_ANS:
                                    mMainForm.ShowTransmitOK();
                                    msgtype = "SET_BASIC_CONF_ANS";
                                    break;
                                case (byte)Configuration.MSG.GET_DATETIME_ANS:
                                    Structures.DateTimeFrame datetime = Structures.GetStruct<Structures.DateTimeFrame>(outarr);
                                    Configuration.mDateTime = datetime.mDateTime;
                                    mMainForm.UpdateDpiDateTime(Configuration.mDateTime);
                                    msgtype = "GET_DATETIME_ANS";
                                    break;
                                case (byte)Configuration.MSG.SET_DATETIME_ANS:
                                    mMainForm.ShowTransmitOK();
                                    msgtype = "SET_DATETIME_ANS";
                                    break;
                                case (byte)Configuration.MSG.SET_DATETIME_ANS_SYNC:
                                    msgtype = "SET_DATETIME_ANS_SYNC";
                                    MessageBox.Show("W urządzeniu aktywna jest opcja synchronizacji czasu przez GPS. Aby zmienić czas ręcznie, zapisz konfigurację urządzenia z " +
                                        "wyłączoną opcją synchronizacji.", "Powiadomienie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case (byte)Configuration.MSG.SERVICE_MODE_ANS:
                                    Structures.ServiceModeFrame service = Structures.GetStruct<Structures.ServiceModeFrame>(outarr);
                                    // State 1 means service mode was entered and 0 means it was
                                    // left; any other value only reaches the log.
                                    if (service.mServiceModeState == 1)
                                        mMainForm.EnterServiceModeOK();
                                    else if (service.mServiceModeState == 0)
                                        mMainForm.LeaveServiceModeOK();
                                    msgtype = "SERVICE_MODE_ANS";
                                    break;
                                case (byte)Configuration.MSG.RESET_ANS:
                                    msgtype = "RESET_ANS";
                                    mResetAckReceived = true;
                                    mMainForm.ShowRestartOK();
                                    break;
                                case (byte)Configuration.MSG.SET_TEXT_ANS:
                                    msgtype = "SET_TEXT_ANS";
                                    // Only raises the flag; the SET_TEXT_MSG retry loop in
                                    // SendMsg, running on the sender thread, picks it up.
                                    mSetTextAnswerReceived = true;
                                    break;
                                case (byte)Configuration.MSG.ERASE_TEXTS_ACK:
                                    msgtype = "ERASE_TEXTS_ACK";
                                    mReceivedEraseTextsAck = true;
                                    break;
                                case (byte)Configuration.MSG.READ_TEXTS_ACK:
                                    Configuration.mDPITextsFrame = Structures.GetStruct<Structures.DPITextsFrame>(outarr);
                                    // Control.Invoke runs the load on the UI thread and blocks
                                    // this receiver thread until it finishes.
                                    mMainForm.Invoke(new Action(() => { mMainForm.LoadTextsToForm(Configuration.mDPITextsFrame.mTexts); }));
                                    msgtype = "READ_TEXTS_ACK";
                                    break;
                    

                                default:
                                    msgtype = "UNKNOWN CMD";
                                    break;
                            }
                            Log.AddToDebugLog("Received answer: " + msgtype);
                        }
                        else
                        {
                            Log.AddToDebugLog("Received answer but length is 0");
                        }

                    }
                    else
                    {
                        // On a CRC mismatch the form shows a transmit failure and a message box,
                        // and the frame is not dispatched.
                        this.mMainForm.ShowTransmitFailure();
                        MessageBox.Show("Błąd CRC", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }                    
                }
                else
                {
                    // A length mismatch is only logged; the form is not told.
                    Log.AddToDebugLog("Received answer but len in msg = " + len_msg + 
                                      ", and len of received frame = " + (unslicedarr.Length - 4));
                    return;
                }
            }
            else
            {
                Log.AddToDebugLog("Received answer but message is too short: " + pMessage.Length);
                this.mMainForm.ShowTransmitFailure();
                return;
            }
                

        }

        /// <summary>
        /// Receiver loop: handles one queued frame per pass while holding the queue lock and goes
        /// straight to the next pass while frames remain; only an empty queue makes it sleep 20 ms.
        /// </summary>
        private void CheckForMessages()
        {
            while (DoChecking)
            {
                lock (this.mRecvMsgQueue)
                {
                    if (this.mRecvMsgQueue.Count > 0)
                    {
                        byte[] receivedMsg = (byte[])this.mRecvMsgQueue.Dequeue();
                        GetMessage(receivedMsg);
                        Log.AddToDebugLog("Got msg from queue: " + System.Convert.ToString(receivedMsg));
                        continue;
                    }
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Sender loop: dequeues a command only while mAllowNext is true and calls SendMsg inside
        /// the lock; otherwise it sleeps 10 ms, and queued commands simply wait.
        /// </summary>
        private void SendQueuedMessages()
        {
            while (DoSending)
            {
                lock (this.mSendMsgQueue)
                {
                    if (this.mSendMsgQueue.Count > 0 && this.mAllowNext)
                    {
                        byte queuedCmd = (byte)this.mSendMsgQueue.Dequeue();
                        SendMsg(queuedCmd);
                        continue;
                    }
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Silent expiry for PING, RESET_CMD, ERASE_TEXTS and display writes that ask for a reply.
        /// It closes the port and clears the pending request; if no answer had arrived, every
        /// queued command is dropped. Either way the sender is freed.
        /// </summary>
        private void TimeoutNoNotify()
        {
            TimeoutTimer.Stop();
            CloseSerialPort();
            this.mRequestPending = false;
            if (mAnswerReceived == true)
            {
                this.mAnswerReceived = false;
            }
            else
            {
                lock (this.mSendMsgQueue)
                {
                    this.mSendMsgQueue.Clear();
                }
            }
            this.mAllowNext = true;
            Log.AddToDebugLog("Got timeout");
            
        }

        /// <summary>
        /// Like TimeoutNoNotify, but it also shows a message box when no answer arrived and always
        /// reports a transmit failure to the form.
        /// </summary>
        private void Timeout()
        {
            TimeoutTimer.Stop();
            CloseSerialPort();
            this.mRequestPending = false;
            if (mAnswerReceived == true)
            {
                this.mAnswerReceived = false;
            }
            else
            {
                lock (this.mSendMsgQueue)
                {
                    this.mSendMsgQueue.Clear();
                }
                MessageBox.Show("Upłynął limit czasu odpowiedzi", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.mAllowNext = true;
            this.mMainForm.ShowTransmitFailure();
            Log.AddToDebugLog("Got timeout");
        }


        /// <summary>
        /// Callable from any thread; it waits for the send-queue lock, which the sender holds for
        /// the whole of a SendMsg call.
        /// </summary>
        public void AddToQueue(byte pCmd)
        {
            lock (this.mSendMsgQueue)
            {
                this.mSendMsgQueue.Enqueue(pCmd);
            }
        }


        /// <summary>
        /// Returns the last PONG stored in Configuration.mPing; nothing is requested from the
        /// device here.
        /// </summary>
        public Structures.Ping GetPingInfo()
        {
            return Configuration.mPing;
        }
    }
}
