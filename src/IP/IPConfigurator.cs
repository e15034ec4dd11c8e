/*
 * Sends configuration commands to a device over UDP one at a time and matches each reply to its
 * request. AddToQueue queues a command byte, and a sending thread dequeues it only when mAllowNext
 * is set. SendMessageAndWaitForReply builds the frame (header, optional payload, CRC-16 low byte
 * first) and passes it to IPFunctionality. A BackgroundWorker then waits up to about 2.5 s for a
 * reply with the same frame ID, and its completion handler reopens mAllowNext or reports a
 * timeout. ReceiveDatagram checks incoming frames, records their frame ID and routes each reply
 * subtype to the main form.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DPIConfigurator;
using DPIConfigurator.IP;
using static DPIConfigurator.Structures;

namespace DPIConfigurator.IP
{
     public class IPConfigurator
     {
          /// <summary>
          /// Defines the mMainForm
          /// </summary>
          private DPIConfigurator mMainForm;
          /// <summary>
          /// Null until an address and a nonzero port pass validation; sends go through
          /// null-conditional calls on it.
          /// </summary>
          private IPFunctionality mIP;
          /// <summary>
          /// The one worker reused for every reply wait, so only one wait can run at a time.
          /// </summary>
          private BackgroundWorker mBackgroundWorker;

          /// <summary>
          /// Reading this property changes it: each get returns the current value and then
          /// increments it, so one read per frame gives IDs 0, 1, 2 and so on.
          /// </summary>
          private uint FrameID
          {
               get
               {
                    return m_FrameID++;
               }
               set
               {
                    m_FrameID = value;
               }
          }
          /// <summary>
          /// Read-and-reset: returns the recorded reply frame ID and puts UInt32.MaxValue back in
          /// the field.
          /// </summary>
          private UInt32 LastResponseFrameID
          {
               get
               {
                    UInt32 lVal = m_LastResponseFrameID;
                    m_LastResponseFrameID = UInt32.MaxValue;
                    return lVal;
               }
          }

          public IPAddress MyIPAddress
          {
               get { return mIP.MyIPAddress; }
          }

          public bool IsNetworkConnected
          {
               get { return IPFunctionality.IsNetworkConnected; }
          }
          
               private Thread mSendingThread;
          /// <summary>
          /// Loop flag of the sending thread; Stop clears it.
          /// </summary>
          private bool mDoSending = true;
          private Queue mSendingQueue;
          /// <summary>
          /// Gate that keeps one command in flight. It is set false when a frame is built and true
          /// again in three cases: when the reply wait finishes, when no reply is needed, or when a
          /// text upload or early exit returns.
          /// </summary>
          private bool mAllowNext = true;

          private UInt32 m_FrameID;
          /// <summary>
          /// UInt32.MaxValue is the value before any reply frame ID has been recorded.
          /// </summary>
          private UInt32 m_LastResponseFrameID = UInt32.MaxValue;

          /// <summary>
          /// Kept so BackgroundWorkerFinished can detach the same delegate that was attached; a new
          /// lambda would not match it.
          /// </summary>
          private DoWorkEventHandler mWaitForReplyHandler;
          /// <summary>
          /// Written by AwaitReply on the worker thread and read by BackgroundWorkerFinished.
          /// </summary>
          private bool mReplyReceived;

          /// <summary>
          /// Set by ReceiveDatagram on SET_TEXT_ANS and polled by the text-upload retry loop.
          /// </summary>
          private bool mSetTextAnswerReceived;



          /// <summary>
          /// On a bad address or port, the constructor reports the error to the main form and
          /// leaves mIP null, so nothing is sent until ReloadAddress succeeds.
          /// </summary>
          public IPConfigurator(DPIConfigurator pMainForm, String pDPIAddress, UInt16 pCommunicationPort)
          {
               mMainForm = pMainForm;
               mBackgroundWorker = new BackgroundWorker();
               // Stop cancels a reply wait that is still running.
               mBackgroundWorker.WorkerSupportsCancellation = true;
               mSendingQueue = new Queue();

               Boolean lInvalidIpAddress = false;
               Boolean lInvalidPort = false;
               Boolean lReturnValue = false;
               IPAddress lBufAddress;

               lReturnValue = IPAddress.TryParse(pDPIAddress, out lBufAddress);
               lInvalidIpAddress = !lReturnValue;

               // Port 0 is rejected and also forces lReturnValue to false, so a bad port alone
               // still takes the failure branch.
               if (pCommunicationPort == 0)
               {
                    lInvalidPort = true;
                    lReturnValue = false;
               }

               if (lReturnValue == false)
               {
                    Log.AddToDebugLog("Setting default IP address " + pDPIAddress + ", on port " + pCommunicationPort.ToString() + " FAILED");
                    mMainForm.ShowIPConfigurationError(lInvalidIpAddress, lInvalidPort);
               }
               else
               {
                    Log.AddToDebugLog("Setting default IP address " + pDPIAddress + ", on port " + pCommunicationPort.ToString() + " ok");
                    mIP = new IPFunctionality(this, lBufAddress, pCommunicationPort);
               }

               // The sending thread starts whether or not validation passed; with mIP null, queued
               // commands still go through the reply wait and time out.
               mSendingThread = new Thread(this.SendQueuedMessages);
               mSendingThread.Start();
          }



          /// <summary>
          /// The AwaitReply
          /// </summary>
          /// <param name="pFrameID">The pFrameID<see cref="uint"/></param>
          private void AwaitReply(UInt32 pFrameID)
          {
               // 250 polls of 10 ms give a reply timeout of roughly 2.5 s, plus scheduling delay.
               for (Int32 i = 0; i < 250; i++)
               {
                    // Lets Stop end the wait early. mReplyReceived then stays false, so the
                    // completion handler reports a transmit failure.
                    if (mBackgroundWorker.CancellationPending)
                    {
                         return;
                    }

                    // Reads the field directly, so the recorded ID is not reset the way the
                    // LastResponseFrameID property would reset it. A reply carrying any other
                    // frame ID does not end the wait.
                    if (m_LastResponseFrameID == pFrameID)
                    {
                         mReplyReceived = true;
                         return;
                    }

                    Thread.Sleep(10);
               }
          }



          /// <summary>
          /// The AddToQueue
          /// </summary>
          /// <param name="pCmd">The pCmd<see cref="byte"/></param>
          public void AddToQueue(byte pCmd)
          {
               // Locks the same queue object that the sending thread and Stop lock.
               lock (mSendingQueue)
               {
                    mSendingQueue.Enqueue(pCmd);
               }
          }



          /// <summary>
          /// The Stop
          /// </summary>
          public void Stop()
          {
               // Stop works in this order: stop sending, drop pending commands, join the sending
               // thread, cancel any reply wait, then stop the IP layer.
               mDoSending = false;

               if (mSendingQueue != null)
               {
                    lock (mSendingQueue)
                    {
                         mSendingQueue.Clear();
                    }
               }

               if (mSendingThread != null)
               {
                    // A sending thread that is inside Thread.Sleep reports WaitSleepJoin, not
                    // Running, so it is not joined here. It leaves its loop on its next check of
                    // mDoSending.
                    if (mSendingThread.ThreadState == ThreadState.Running)
                    {
                         mDoSending = false;
                         mSendingThread.Join();
                    }
               }

               if ((mBackgroundWorker != null) && mBackgroundWorker.IsBusy)
               {
                    // CancelAsync only raises a flag; AwaitReply sees it on its next poll, and
                    // BackgroundWorkerFinished still runs.
                    mBackgroundWorker.CancelAsync();
               }

               if (mIP != null)
               {
                    mIP.Stop();
               }
          }



          /// <summary>
          /// The ReloadAddress
          /// </summary>
          /// <param name="pDPIAddress">The pDPIAddress<see cref="string"/></param>
          /// <param name="pCommunicationPort">The pCommunicationPort<see cref="string"/></param>
          public Int32 ReloadAddress(String pDPIAddress, String pCommunicationPort)
          {
               // Return codes: -1 means no network, -2 a bad address or port, and 0 that the IP
               // layer was created for the first time. Otherwise the method returns whatever
               // mIP.ReloadIP returns.
               if (IsNetworkConnected == false)
               {
                    mMainForm.ShowNoNetworkAvailable();
                    return -1;
               }

               IPAddress lBufAddress;
               Boolean lInvalidIpAddress = false;
               Boolean lInvalidPort = false;

               lInvalidIpAddress = !IPAddress.TryParse(pDPIAddress, out lBufAddress);

               UInt16 lBufPort = 0;
               // TryParse rejects non-numeric text and values above 65535, so "70000" fails. "0"
               // parses but is rejected just below.
               lInvalidPort = !UInt16.TryParse(pCommunicationPort, out lBufPort);

               if ((lBufPort == 0) && (lInvalidPort == false))
               {
                    lInvalidPort = true;
               }

               if (lInvalidIpAddress || lInvalidPort)
               {
                    mMainForm.ShowIPConfigurationError(lInvalidIpAddress, lInvalidPort);
                    return -2;
               }

               // When the constructor rejected its address, the first valid one creates the IP
               // layer here instead of reloading it.
               if (mIP == null)
               {
                    mIP = new IPFunctionality(this, lBufAddress, lBufPort);
                    return 0;
               }

               return mIP.ReloadIP(lBufAddress, lBufPort);
          }

          /// <summary>
          /// Runs when AwaitReply returns, whether by a reply, a timeout or a cancel. Removing both
          /// handlers lets the next RunBackgroundWorker attach exactly one of each.
          /// </summary>
          private void BackgroundWorkerFinished(Object sender, RunWorkerCompletedEventArgs e)
          {
               mBackgroundWorker.DoWork -= mWaitForReplyHandler;
               mBackgroundWorker.RunWorkerCompleted -= BackgroundWorkerFinished;

               // On a timeout or cancel, the commands queued behind the failed one are discarded
               // as well as the failure being shown.
               if (mReplyReceived == false)
               {
                    lock (mSendingQueue)
                    {
                         mSendingQueue.Clear();
                    }
                    Log.AddToDebugLog("IPConfigurator: no reply, timeout");
                    mMainForm.ShowTransmitFailure();
               }

               // Reopens the gate for the sending thread in every outcome.
               mAllowNext = true;
          }



          /// <summary>
          /// The RunBackgroundWorker
          /// </summary>
          /// <param name="pFrameID">The pFrameID<see cref="uint"/></param>
          private void RunBackgroundWorker(uint pFrameID)
          {
               // Cleared before the busy check so a true left over from the previous wait is not
               // read as this frame's reply.
               mReplyReceived = false;

               // If a wait is still running, this frame gets no wait of its own, and mAllowNext
               // stays false until the running wait's completion handler sets it.
               if (mBackgroundWorker.IsBusy == true)
               {
                    Log.AddToDebugLog("IPConfigurator: BackgroundWorker is busy, packet reply dropped");
                    return;
               }

               // Captures this frame's ID for the worker; the delegate is stored so the same
               // instance can be removed later.
               mWaitForReplyHandler = (sender, e) => this.AwaitReply(pFrameID);

               mBackgroundWorker.DoWork += mWaitForReplyHandler;
               mBackgroundWorker.RunWorkerCompleted += BackgroundWorkerFinished;

               mBackgroundWorker.RunWorkerAsync();
          }



          /// <summary>
          /// The SendQueuedMessages
          /// </summary>
          private void SendQueuedMessages()
          {
               // Sleeps 30 ms when idle; after a dequeue it loops straight back, but the next
               // command waits for mAllowNext.
               while (mDoSending)
               {
                    if (mSendingQueue == null)
                    {
                         Thread.Sleep(20);
                    }
                    else
                    {
                         lock (mSendingQueue)
                         {
                              // Dequeues only after the previous command has released the gate.
                              if ((mSendingQueue.Count > 0) && mAllowNext)
                              {
                                   byte lCmd = (byte)mSendingQueue.Dequeue();
                                   // Called while holding the queue lock, so AddToQueue and Stop's
                                   // Clear block while the frame is built. For text uploads they
                                   // block for the whole retry sequence.
                                   SendMessageAndWaitForReply(lCmd);
                                   continue;
                              }
                         }

                         Thread.Sleep(30);
                    }
               }
          }



          /// <summary>
          /// The SendMessageAndWaitForReply
          /// </summary>
          /// <param name="pCmd">The pCmd<see cref="byte"/></param>
          private void SendMessageAndWaitForReply(byte pCmd)
          {
               // Closes the gate. Paths that skip the reply wait reopen it themselves; otherwise
               // BackgroundWorkerFinished reopens it.
               mAllowNext = false;

               Boolean lNeedReply = true;
               Configuration.CMD lMsgType = (Configuration.CMD)pCmd;

               // Header setup: fixed start byte 0x69, a fresh frame ID and the REQUEST type. The
               // size field starts at zero and is set to the payload length once one exists.
               Structures.IPFrame lSendStruct = new Structures.IPFrame(0x00);
               lSendStruct.mStartIdentifier = 0x69;
               lSendStruct.mFrameID = FrameID;
               lSendStruct.mFrameSize = 0;
               lSendStruct.mCmd = (byte)Structures.CMD_TYPE.REQUEST;
               byte[] lPayload = new byte[0];
               byte[] lBufArray;
               byte[] lSendArray;
               UInt16 lBufCRC16 = 0;

               switch (lMsgType)
               {
                    case Configuration.CMD.PING:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.PING;
                         break;
                    case Configuration.CMD.GET_BASIC_CONF:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.GET_BASIC_CONF;
                         break;
                    case Configuration.CMD.SET_BASIC_CONFIG:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.SET_BASIC_CONFIG;
                         lPayload = GetBytes(Configuration.mBasicConfig);
                         break;
                    case Configuration.CMD.GET_DATETIME:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.GET_DATETIME;
                         break;
                    case Configuration.CMD.SET_DATETIME:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.SET_DATETIME;
                         // The main form fills the shared date-time structure, which is then
                         // serialized as the payload.
                         mMainForm.PrepareDateTimeStruct(out Configuration.mDateTime);
                         lPayload = GetBytes(Configuration.mDateTime);
                         break;
                    case Configuration.CMD.SET_IN_SERVICE_MODE:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.SET_IN_SERVICE_MODE;
                         break;
                    case Configuration.CMD.EXIT_FROM_SERVICE_MODE:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.EXIT_FROM_SERVICE_MODE;
                         break;
                    case Configuration.CMD.RESET_CMD:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.RESET_CMD;
                         break;
                    case Configuration.CMD.ERASE_TEXTS:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.ERASE_TEXTS;
                         break;
                    // Sends each text in its own frame with its own retry loop and returns without
                    // the BackgroundWorker wait. All texts share the header built above, so they
                    // carry the same frame ID.
                    case Configuration.CMD.SET_TEXT_MSG:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.SET_TEXT_MSG;

                         var lTexts = mMainForm.GetTextsCollection();
                         // A null and an empty collection both show the same error box and reopen
                         // the gate.
                         if (lTexts == null)
                         {
                              MessageBox.Show("Błąd parsowania tekstów", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                              mAllowNext = true;
                              return;
                         }
                         if (lTexts.Length == 0)
                         {
                              MessageBox.Show("Błąd parsowania tekstów", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                              mAllowNext = true;
                              return;
                         }

                         foreach (var lText in lTexts)
                         {
                              Log.AddToDebugLog("Sending text no: " + lText.mTextNumber.ToString() +
                                      ", type = " + (Configuration.TEXT_TYPE)lText.mTextType +
                                      ", Text = " + Encoding.ASCII.GetString(lText.mText).Replace("\0", ""));

                              lPayload = GetBytes(lText);

                              // The size field is set to this text's payload length before the
                              // header is serialized.
                              lSendStruct.mFrameSize = (ushort)lPayload.Length;

                              lBufArray = GetBytes(lSendStruct);

                              // Layout is header, then payload, then two CRC bytes: with h header
                              // bytes and p payload bytes the array has h + p + 2 bytes.
                              lSendArray = new byte[lBufArray.Length + lPayload.Length + 2];

                              Buffer.BlockCopy(lBufArray, 0, lSendArray, 0, lBufArray.Length);
                              Buffer.BlockCopy(lPayload, 0, lSendArray, lBufArray.Length, lPayload.Length);

                              // The CRC covers every byte except its own two and is stored low
                              // byte first, so 0x1234 is written as 0x34 then 0x12.
                              lBufCRC16 = CRC.CountCRC16(lSendArray, (uint)(lSendArray.Length - 2));
                              lSendArray[lSendArray.Length - 2] = (byte)lBufCRC16;
                              lSendArray[lSendArray.Length - 1] = (byte)(lBufCRC16 >> 8);

                              // Up to 6 sends, each followed by up to 70 polls of 35 ms (about
                              // 2.45 s). A text still unanswered after the sixth try is left
                              // behind and the next text is sent.
                              for (Int32 i = 0; i < 6; i++)
                              {
                                   mSetTextAnswerReceived = false;
                                   mIP?.SendDatagram(lSendArray);
                                   Log.AddToDebugLog("Sending SET_TEXT_MSG, number of retrys = " + i.ToString());

                                   for (Int32 j = 0; j < 70; j++)
                                   {
                                        if (mSetTextAnswerReceived == true)
                                        {
                                             Log.AddToDebugLog("Received response on last SET_TEXT");
                                             mAllowNext = true;
                                             break;
                                        }
                                        Thread.Sleep(35);
                                   }

                                   // The gate reopens after each try, but the sending thread
                                   // cannot dequeue until this method returns and the queue lock
                                   // is released.
                                   mAllowNext = true;

                                   if (mSetTextAnswerReceived == true)
                                   {
                                        break;
                                   }
                              }
                         }
                         // Returns here so the shared framing and reply wait below are not run for
                         // text uploads.
                         return;
                    case Configuration.CMD.READ_TEXTS:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.READ_TEXTS;
                         break;
                    case Configuration.CMD.WRITE_DISPLAY_BUFFER:
                         lSendStruct.mSubCmd = (byte)Configuration.MSG.WRITE_DISPLAY_BUFFER;
                         lPayload = GetBytes(Configuration.mDisplayBuffer);

                         // A display-buffer write skips the reply wait when the buffer says no
                         // reply is requested.
                         if (Configuration.mDisplayBuffer.GetReplyRequest() == false)
                         {
                              lNeedReply = false;
                         }

                         break;
                    // Unknown commands return without sending anything.
                    default:
                         Log.AddToDebugLog("Cannot send unknown message");
                         return;
               }

               // Commands without a payload keep a frame size of 0.
               if (lPayload.Length > 0)
               {
                    lSendStruct.mFrameSize = (UInt16)lPayload.Length;
               }
               lBufArray = GetBytes(lSendStruct);

               lSendArray = new byte[lBufArray.Length + lPayload.Length + 2];

               Buffer.BlockCopy(lBufArray, 0, lSendArray, 0, lBufArray.Length);
               Buffer.BlockCopy(lPayload, 0, lSendArray, lBufArray.Length, lPayload.Length);

               lBufCRC16 = CRC.CountCRC16(lSendArray, (uint)(lSendArray.Length - 2));
               lSendArray[lSendArray.Length - 2] = (byte)lBufCRC16;
               lSendArray[lSendArray.Length - 1] = (byte)(lBufCRC16 >> 8);

               Log.AddToDebugLog("Sending command: " + lMsgType.ToString());
               // With no address accepted yet nothing goes out, and the reply wait reports the
               // failure.
               mIP?.SendDatagram(lSendArray);

               // Starts the reply wait for this frame's ID; mAllowNext reopens when it completes.
               if (lNeedReply)
               {
                    RunBackgroundWorker(lSendStruct.mFrameID);
               }
               else
               {
                    mAllowNext = true;
               }
          }



          /// <summary>
          /// The ReceiveDatagram
          /// </summary>
          /// <param name="pDatagram">The pDatagram<see cref="byte[]"/></param>
          public void ReceiveDatagram(byte[] pDatagram)
          {
               // Checks run in this order: length, CRC, start byte, then frame type. Only a frame
               // passing all four has its ID recorded and its payload dispatched; any failure is
               // logged and the datagram ignored.
               Structures.IPFrame lReceiveStruct = new Structures.IPFrame();
               UInt16 lStructSize = (ushort)Marshal.SizeOf(lReceiveStruct);

               // The minimum is one marshalled header plus the 2 CRC bytes, which is a reply with
               // no payload.
               if (pDatagram.Length < (lStructSize + 2))
               {
                    Log.AddToDebugLog("IPConfigurator: received datagram but it's length is too short");
                    return;
               }

               // Reads the trailing CRC low byte first, the same order used when frames are built
               // for sending.
               UInt16 lBufCRC16 = (ushort)(pDatagram[pDatagram.Length - 2] | (pDatagram[pDatagram.Length - 1] << 8));
               UInt16 lCalculatedCRC16 = CRC.CountCRC16(pDatagram, (uint)(pDatagram.Length - 2));

               if (lCalculatedCRC16 != lBufCRC16)
               {
                    Log.AddToDebugLog("IPConfigurator: received datagram but CRC is not equal, CRCCalculated = " + lCalculatedCRC16.ToString() + " CRCReceived = " + lBufCRC16.ToString());
                    return;
               }

               byte[] lStructBuffer = new byte[lStructSize];
               Buffer.BlockCopy(pDatagram, 0, lStructBuffer, 0, lStructBuffer.Length);

               // Only the leading header bytes are parsed into the structure.
               lReceiveStruct = Structures.GetStruct<Structures.IPFrame>(lStructBuffer);

               if (lReceiveStruct.mStartIdentifier != 0x69)
               {
                    Log.AddToDebugLog("IPConfigurator: received datagram but start identifier is other than 0x69, it's " + lReceiveStruct.mStartIdentifier.ToString("X2"));
                    return;
               }

               if (lReceiveStruct.mCmd != (byte)Structures.CMD_TYPE.REPLY)
               {
                    Log.AddToDebugLog("IPConfigurator: received datagram, but FrameType is other than REPLY (0x01)");
                    return;
               }

               // Recorded before the subtype is looked at, so any valid REPLY with the right ID
               // ends the reply wait, including subtypes not handled below.
               m_LastResponseFrameID = lReceiveStruct.mFrameID;

               byte[] lPayloadBuffer = new byte[0];
               // The payload is copied from just after the header. BlockCopy throws when
               // mFrameSize asks for more bytes than follow the header, and that case is logged as
               // a length mismatch.
               if (lReceiveStruct.mFrameSize > 0)
               {
                    lPayloadBuffer = new byte[lReceiveStruct.mFrameSize];

                    try
                    {
                         Buffer.BlockCopy(pDatagram, lStructSize, lPayloadBuffer, 0, lPayloadBuffer.Length);
                    }
                    catch
                    {
                         Log.AddToDebugLog("IPConfigurator: received datagram, but mFrameSize is not equal to received buffer length");
                         return;
                    }
               }

               var lSubCmd = (Configuration.MSG)lReceiveStruct.mSubCmd;
               switch (lSubCmd)
               {
                    case Configuration.MSG.PONG:
                         // Each structured reply is decoded only if the payload is at least the
                         // marshalled size of its structure; a shorter one returns before the
                         // final log line.
                         if (!PayloadFits<PingStruct>(lPayloadBuffer))
                         {
                              return;
                         }
                         var lPing = GetStruct<PingStruct>(lPayloadBuffer);

                         Configuration.mFirmwareVer = Encoding.ASCII.GetString(lPing.mFirmwareVersion);
                         Configuration.mHardwareVer = Encoding.ASCII.GetString(lPing.mHardwareVersion);
                         mMainForm.UpdateFirmwareAndHardwareVer(Configuration.mFirmwareVer, Configuration.mHardwareVer);
                         break;
                    case Configuration.MSG.GET_BASIC_CONF_ANS:
                         if (!PayloadFits<Structures.BasicConfig>(lPayloadBuffer))
                         {
                              return;
                         }
                         var lBasicConfig = GetStruct<Structures.BasicConfig>(lPayloadBuffer);
                         Configuration.mBasicConfig = lBasicConfig;
                         mMainForm.FormRefreshBasicConfiguration();
                         mMainForm.ShowTransmitOK();
                         break;
                    case Configuration.MSG.SET_BASIC_CONF_ANS:
                         mMainForm.ShowTransmitOK();
                         break;
                    case Configuration.MSG.GET_DATETIME_ANS:
                         if (!PayloadFits<Structures.DateTime>(lPayloadBuffer))
                         {
                              return;
                         }
                         var lDateTime = GetStruct<Structures.DateTime>(lPayloadBuffer);
                         Configuration.mDateTime = lDateTime;
                         mMainForm.UpdateDpiDateTime(Configuration.mDateTime);
                         break;
                    case Configuration.MSG.SET_DATETIME_ANS:
                         mMainForm.ShowTransmitOK();
                         break;
                    // MessageBox.Show blocks whichever thread called ReceiveDatagram until the
                    // user closes it.
                    case Configuration.MSG.SET_DATETIME_ANS_SYNC:
                         MessageBox.Show("W urządzeniu aktywna jest opcja synchronizacji czasu przez GPS. " +
                                    "Aby zmienić czas ręcznie, zapisz konfigurację urządzenia z wyłączoną opcją synchronizacji.", "Powiadomienie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                         break;
                    case Configuration.MSG.SERVICE_MODE_ANS:
                         if (!PayloadFits<Structures.ServiceModeStruct>(lPayloadBuffer))
                         {
                              return;
                         }
                         var lServMode = GetStruct<Structures.ServiceModeStruct>(lPayloadBuffer);
                         // Service-mode states other than 1 and 0 update nothing.
                         if (lServMode.mServiceModeState == 1)
                         {
                              mMainForm.EnterServiceModeOK();
                         }
                         else if (lServMode.mServiceModeState == 0)
                         {
                              mMainForm.LeaveServiceModeOK();
                         }
                         break;
                    case Configuration.MSG.RESET_ANS:
                         mMainForm.ShowRestartOK();
                         break;
                    case Configuration.MSG.SET_TEXT_ANS:
                         // Only raises the flag; the retry loop in SendMessageAndWaitForReply acts
                         // on it.
                         mSetTextAnswerReceived = true;
                         break;
                    case Configuration.MSG.READ_TEXTS_ACK:
                         if (!PayloadFits<Structures.DPITextsStruct>(lPayloadBuffer))
                         {
                              return;
                         }
                         var lStatusStruct = GetStruct<Structures.DPITextsStruct>(lPayloadBuffer);
                         // Invoke runs the load on the main form's UI thread and blocks this
                         // thread until it finishes.
                         this.mMainForm.Invoke(new Action(() =>
                         {
                              mMainForm.LoadTextsToForm(lStatusStruct.mTexts);
                         }));
                         break;
               }

               // Logged for handled and unhandled subtypes alike, but skipped when a payload check
               // returned early.
               Log.AddToDebugLog("Received datagram with SubCmd = " + lSubCmd.ToString());
          }



          /// <summary>
          /// Compares against Marshal.SizeOf of T, so for an 8-byte structure a payload of 8 or
          /// more bytes passes and one of 7 fails with a log entry.
          /// </summary>
          private static bool PayloadFits<T>(byte[] pPayload)
          {
               if (pPayload.Length >= Marshal.SizeOf(typeof(T)))
               {
                    return true;
               }
               Log.AddToDebugLog("IPConfigurator: received datagram, but payload is too short for " + typeof(T).Name);
               return false;
          }
     }
}
