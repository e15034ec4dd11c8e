using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO.Ports;
using static DPIConfigurator.Structures;

namespace DPIConfigurator
{
    /// <summary>
    /// Drives a firmware upgrade over a dedicated serial port: splits the file into 128-byte
    /// blocks, sends each block, and waits for an ACK that the receive handler signals by clearing
    /// mWaitingForAck.
    /// </summary>
    public class FirmwareManager
    {
        private DPIConfigurator mMainForm;
        private String mFilePath = "";
        private Int32 mCurrentAddress;
        private byte[] mFirmwareBuffer;
        private Int32 mFirmwareBufferPos;
        private Int32 mRest;
        private Int32 mFirmwareSize;
        private bool mAbort;
        private ProgressForm mProgressForm;

        private byte[] mTxBuff = new byte[256];
        /// <summary>
        /// Replies are at most 30 bytes; longer frames are dropped by the length check in
        /// ReceiveSerial.
        /// </summary>
        private byte[] mRxBuff = new byte[30];
        private bool mWaitingForAck;
        private Serial mSerial;
        private bool mRecStart;
        private UInt16 mByteCount;
        /// <summary>
        /// Total frame length expected, derived from the length byte of the reply.
        /// </summary>
        private UInt16 mByteToRec;

        private MethodInvoker UpgradeDelegate;
        private IAsyncResult mAsyncResult;
        private bool mAcceptProgress;

        /// <summary>
        /// FirmwareManager constructor
        /// </summary>
        public FirmwareManager(DPIConfigurator pMainForm, String pFilePath, Serial pSerial, 
                               String pComPortNumber, out int pInitializationResult, bool pReceivedFirmwareVer) {
          mMainForm = pMainForm;
          //
          // create delegate for Invoking firmware upgrade procedure
          UpgradeDelegate = new MethodInvoker(this.DoUpgrade);
          

          //
          // stop previously created serial port
          mSerial = pSerial;
          if (mSerial != null) {
            // The caller's serial port is stopped so this class's own port instance can open the
            // same COM port.
            mSerial.Stop();
          }

          //
          // create new serial communication port specially for firmware procedures
          int lInitializationResult = 0;
          mSerial = new Serial(pComPortNumber, out lInitializationResult, new SerialDataReceivedEventHandler(ReceiveSerial));

          //
          // check if serial port was initialized
          if (lInitializationResult == 0)  {
            mFilePath = pFilePath;

            //
            // read file
            int lRes = 0;
            byte[] lBuffer = FileManager.ReadFile(mFilePath, out lRes);

            // A file shorter than the two 16-byte version fields is refused like an unreadable one.
            if (lRes < 0 || lBuffer.Length < 32) {
              MessageBox.Show("Błąd podczas odczytu pliku", "Błąd odczytu", MessageBoxButtons.OK, MessageBoxIcon.Error);
              lInitializationResult = -1;
             
            } else {
              // File layout: 16 bytes firmware version, 16 bytes hardware version, then the image.
              byte[] lFirmwareVersion = new byte[16];
              byte[] lHardwareVersion = new byte[16];

              //
              // First 16 bytes are firmware version  STM32
              Buffer.BlockCopy(lBuffer, 0, lFirmwareVersion, 0, lFirmwareVersion.Length);

              //
              // Next 16 bytes are for harware version STM32
              Buffer.BlockCopy(lBuffer, 16, lHardwareVersion, 0, lHardwareVersion.Length);

              //
              // Rest is the actual firmware data STM32
              mFirmwareBuffer = new byte[lBuffer.Length - 32];
              Buffer.BlockCopy(lBuffer, 32, mFirmwareBuffer, 0, mFirmwareBuffer.Length);
              mFirmwareSize = mFirmwareBuffer.Length;

              //
              // Check versions
              int lRetVal = CheckIfShouldProceedWithUpgrade(lFirmwareVersion, lHardwareVersion);
              if (lRetVal == -1) //differences in hardware version between device and file
              {
                  // A hardware mismatch is only offered to the user when the device reported its
                  // version; otherwise the upgrade continues without asking.
                  if (pReceivedFirmwareVer)
                  {
                      DialogResult lAnswer = MessageBox.Show("Wybrany plik firmware jest przeznaczony do innej wersji sprzętowej urządzenia. Czy chcesz kontynuować?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                      // -3 tells the caller the user declined the upgrade.
                      if (lAnswer == DialogResult.No) { lInitializationResult = -3; }
                  }
              }
            }
          }

          pInitializationResult = lInitializationResult;
        }

        public void Stop()
        {
          mAbort = true;
          if (mProgressForm != null)
            mProgressForm.CloseForm();
          
          if (mSerial != null) 
            mSerial.Stop();
        }


        /// <summary>
        /// This function checks whether hardware type of firmware file and such value received from device.
        /// </summary>
        /// <param name="pFirmwareVersion">this methods parameters have no effect on further actions</param>
        /// <param name="pHardwareVersion"></param>
        /// <returns>0 if the types match</returns>
        public int CheckIfShouldProceedWithUpgrade(byte[] pFirmwareVersion, byte[] pHardwareVersion)
        {   
            bool lShouldProceed = true;

            // Compares byte by byte over the device's hardware version length; pHardwareVersion
            // must be at least that long (16 bytes from the file).
            Configurator lConfigurator = mMainForm.GetConfigurator();
            Ping lPingInfo = lConfigurator != null ? lConfigurator.GetPingInfo() : new Ping();

            if (lPingInfo.mHardwareVersion != null){
                for (int i = 0; i < lPingInfo.mHardwareVersion.Length; i++)  {
                    if (lPingInfo.mHardwareVersion[i] != pHardwareVersion[i])  { lShouldProceed = false; }
                }
            }  else   {
                // When the device has not reported a hardware version the result is -1, treated as
                // a mismatch.
                lShouldProceed = false;
            }

            //
            // Return value
            
            return lShouldProceed ? 0 : -1;
        }

        ///
        /// <summary>
        ///  StartUpgrade by invoking delegate function
        /// </summary>
        /// <returns>0 on start or when there is no firmware, -1 when firmware is too small</returns>
        public int StartUpgrade()
        {
          // Flash writes start at 0x08003000 and advance 128 bytes per block.
          mCurrentAddress = 0x08003000;

          if (mFirmwareBuffer != null)
          {
            //
            // initialize all variables
            ZeroTxBuff();
            mAbort = false;
            mRecStart = false;
            mRest = 0;
            mWaitingForAck = false;
            mFirmwareBufferPos = 0;
            mByteToRec = 0;
            mByteCount = 0;

            // Images of 128 bytes or less are refused with -1; the full-block loop needs at least
            // one block.
            if (mFirmwareSize > 128) {
              //
              // create and activate progress form
              mProgressForm = new ProgressForm(new EventHandler(AbortUpgrade), new FormClosingEventHandler(ProgressFormClose));
              if (mProgressForm != null) 
                mProgressForm.ShowForm();
              Point lLoc;
              Point lMainLoc = mMainForm.Location;
              lLoc = new Point(lMainLoc.X + 60, mMainForm.Location.Y + 100);
              if (mProgressForm != null) 
                mProgressForm.Location = lLoc;
              //
              // begin upgrade
              mAsyncResult = UpgradeDelegate.BeginInvoke(null, null);
              if (mProgressForm != null) 
                mProgressForm.TopMost = true;

              return 0;
            } else {
               return -1;
            }
          } else {
            return 0;
          }
        }

        // 
        // firmware upgrade main procedure
        private void DoUpgrade()
        {
            //
            // erase flash memory
            if (mProgressForm != null) 
              mProgressForm.SetFormText("Kasowanie pamięci flash");
            if (mAbort)
              return;
            this.SendEnterProgrammingMode();
            if (mProgressForm != null) 
              mProgressForm.SetFormText("Postęp wymiany firmware'u");
            
            if (mProgressForm != null) 
              mProgressForm.SetFormMaxProgressVal(mFirmwareSize/128);

            if (mAbort)
              return;

            //
            // calculate firmware data rest and firmware full parts
            mRest = mFirmwareSize % 128;
            if (mAbort)
              return;

            //
            // send full parts of firmware
            for (int i = 1; i <= mFirmwareSize/128; i++)
            {
              if (mAbort)
                return;
              this.SendPartOfFirmware();
              if (mProgressForm != null)
                mProgressForm.SetFormProgress(i);
            }
            
            //
            // send rest firmware
            if (mAbort)
              return;
            if (mRest > 0) {
              //
              // send rest of firmware data
              if (mAbort)
                return;
              this.SendRestOfFirmware();
            }

            //
            // end upgrade
            if (mAbort)
              return;
            this.SendUpgradeEnd();

            // A failed end has already finished the upgrade through Failure.
            if (mAbort)
              return;
            Finish();
        }

        private void SendEnterProgrammingMode()
        {
          // Flash-erase progress replies (0x55) update the bar only while this flag is set.
          mAcceptProgress = true;

          //
          // create buffer
          mTxBuff[0] = 0x10;       // one byte CMD (PROTO_COMMAND)
          mTxBuff[1] = 0x01;
          mTxBuff[2] = 4;          // one byte len
          // Frame: 0x10, subcommand 0x01, length 4, the start address in the machine's byte order,
          // then CRC16 over the first 7 bytes.
          byte[] addr = BitConverter.GetBytes(0x08003000);
          Buffer.BlockCopy(addr, 0, mTxBuff, 3, addr.Length); // four bytes of starting address 
          ushort lCRC16 = CRC.CountCRC16(mTxBuff, 7); // two bytes CRC

          byte[] lCrcBytes = BitConverter.GetBytes(lCRC16);
          mTxBuff[7] = lCrcBytes[0];
          mTxBuff[8] = lCrcBytes[1];

          //
          // send buffer
          mWaitingForAck = true;

          if (mAbort)
            return;
          // Up to 90 tries of about 300 ms each, roughly 27 s, to allow for the bootloader erasing
          // flash before it acknowledges.
          for (int i = 0; i <= 90; i++) {
            if (mAbort)
              return;
            if (i == 90) {
              mAcceptProgress = false;
              mWaitingForAck = false;
              this.Failure();
              return;
            }
            mSerial.SendPacket(mTxBuff, 9);
            //
            // wait for ACK
            if (this.WaitForBootloaderAck() == 0) {
              //
              // received ACK, proceed further
              mAcceptProgress = false;
              return;
            } else {
              //
              // didn't receive ACK, retry to send
              Log.AddToDebugLog("Enter programming mode failed: TIMEOUT");
              //
              // abort upgrade if needed
              if (mAbort)
                return;
            }
          }
        }

        // 
        // send part of firmware data ( 128 )
        // to bootloader
        private void SendPartOfFirmware()
        {
          // Block frame: 4-byte header, 4-byte address at offset 4, 128 data bytes at offset 8,
          // CRC at 136-137; 138 bytes in all.
          this.SetBufferHeader();
          byte[] addrBuff = BitConverter.GetBytes(mCurrentAddress);
          Buffer.BlockCopy(addrBuff, 0, mTxBuff, 4, addrBuff.Length);
          Buffer.BlockCopy(mFirmwareBuffer, mFirmwareBufferPos, mTxBuff, 8, 128);
          mFirmwareBufferPos += 128;

          ushort lCRC16 = CRC.CountCRC16(mTxBuff, 8+128);
          byte[] lBuff = BitConverter.GetBytes(lCRC16);
          mTxBuff[136] = lBuff[0];
          mTxBuff[137] = lBuff[1];

          //
          // send buffer
          mWaitingForAck = true;

          if (mAbort)
            return;
          // Six tries of up to 750 ms each; the seventh pass fails the upgrade.
          for (int i = 0; i <= 6 ; i++) {
            if (mAbort)
              return;
            if (i == 6) {
              mAbort = true;
              mWaitingForAck = false;
              this.Failure();
              return;
            }
            mSerial.SendPacket(mTxBuff, 8+128+2);
            //
            // wait for ACK
            if (this.WaitForAck() == 0) {
              //
              // received ACK, proceed further
              break;
            } else {
              //
              // didn't receive ACK, retry to send
              Log.AddToDebugLog("Send part of config failed: TIMEOUT at " + 
                                this.mCurrentAddress.ToString("X" /*format hex*/));
              //
              // abort upgrade if needed
              if (mAbort)
                return;
            }
          }

          //
          // update current address to flash
          this.mCurrentAddress += 128;
        }

        // 
        // send rest of firmware data
        // to bootloader
        private void SendRestOfFirmware()
        {
          //header
          // Set Len
          mTxBuff[2] = (byte)(mRest + 5);  
          // Set count
          mTxBuff[3] = (byte)((mRest / 2));
          
          // firstly, there is 4 bytes address in mTxBuff

          // second, copy rest of firmware data to buffer
          byte[] addrBuff = BitConverter.GetBytes(mCurrentAddress);
          Buffer.BlockCopy(addrBuff, 0, mTxBuff, 4, addrBuff.Length);
          //copy data
          Buffer.BlockCopy(mFirmwareBuffer, mFirmwareBufferPos, mTxBuff, 8, mRest);

          ushort lCRC16 = CRC.CountCRC16(mTxBuff, (uint)(mRest+8));

          byte[] lBuff = BitConverter.GetBytes(lCRC16);
          // CRC follows the data directly, so the frame is mRest + 10 bytes; it fits in mTxBuff
          // because mRest is below 128.
          mTxBuff[mRest + 8] = lBuff[0];
          mTxBuff[mRest + 9] = lBuff[1];

          //
          // send buffer
          mWaitingForAck = true;

          if (mAbort)
            return;
          for (int i = 0; i <= 6 ; i++) {
            if (mAbort)
              return;
            if (i == 6) {
              mAbort = true;
              mWaitingForAck = false;
              this.Failure();
              return;
            }
            //
            // abort upgrade if needed
            if (mAbort)
              return;

            Log.AddToDebugLog("Sending rest of firmware");
            mSerial.SendPacket(mTxBuff, mRest+10);
            
            //
            // wait for ACK
            if (this.WaitForAck() == 0) {
              //
              // received ACK, proceed further
              return;
            } else {
              //
              // didn't receive ACK, retry to send
              Log.AddToDebugLog("Sending rest of firmware failed: TIMEOUT");
            }
          }
        }

        private void SendUpgradeEnd()
        {
          //
          // add footer of cmd
          // fill mTxBuf with UpgradeEndP command
          mTxBuff[0] = 0x10;
          mTxBuff[1] = 0x03;
          // Len
          mTxBuff[2] = 0;

          // set CRC
          ushort lCRC16 = CRC.CountCRC16(mTxBuff, 3);

          byte[] lBuff = BitConverter.GetBytes(lCRC16);
          mTxBuff[3] = lBuff[0];
          mTxBuff[4] = lBuff[1];

          mWaitingForAck = true;

          //
          // send it
          mSerial.SendPacket(mTxBuff, 5);
          Log.AddToDebugLog("Sent upgrade end command");

          //
          // then wait for ACK
          if (this.WaitForAck() == 0) {
            //
            // received ACK, proceed further
            if (mProgressForm != null)
              mProgressForm.SetFormText("Programowanie zakończone");
          } else {
            //
            // didn't receive ACK, abort
            if (mProgressForm != null)
              mProgressForm.SetFormText("Brak potwierdzenia zakończenia wymiany");
            this.Failure();
            return;
          }
          // wait some moment and close progress form
          Thread.Sleep(2000);
          if (mProgressForm != null)
            mProgressForm.CloseForm();
          // The serial port is closed only here on success; on failure it stays open until Stop is
          // called.
          mSerial.Stop();
        }
        
        // 
        // serial port callback
        public void ReceiveSerial(Object sender, SerialDataReceivedEventArgs e)
        {
          SerialPort lComPort = sender as SerialPort;
          if (lComPort != null)
          {
            // serial port isn't empty, try to receive some data
            if (lComPort.BytesToRead > 0) {
              // read int value of bytes to read from serial port
              int lByteToread = lComPort.BytesToRead;
              // loop trough all bytes on port
              for (int i = 0; i < lByteToread; i++) {
                // read next byte from port and store in lchar
                byte lChar = 0;

                try {
                  lChar = (byte)lComPort.ReadByte();
                } catch (Exception e2) {
                  Log.AddToDebugLog("FirmwareUpdate: SerialPort read exception: " + e2.ToString());
                  break;
                }

                // start reception when
                // PROTO_COMMAND or PROTO_AUX_CMD sign spotted and when reception isn't currently in progress
                if (lChar == 0x10 || lChar == 0x11) {
                  if (!mRecStart) {
                      mRecStart = true;
                      mByteCount = 1;
                      mRxBuff[0] = lChar;
                      continue;
                  }
                }

                // 
                // Continue while mRecStart = true
                if (mRecStart)  {
                  // fill buffer
                  mRxBuff[mByteCount % mRxBuff.Length] = lChar;
                  if ((mByteCount) > (mRxBuff.Length - 1)) {
                    Log.AddToDebugLog("Firmware update: RX buffer overrun by " +
                                       (mByteCount % mRxBuff.Length).ToString() +
                                       " bytes");
                  }
                  ++mByteCount;

                  // when mByteCount equals 3 we have data len in buffer
                  if (mByteCount == 3) {
                    // data len + 2 bytes for column and len + two bytes for CRC  
                    mByteToRec = (ushort)(mByteCount + lChar + 2);
                  }

                  // received all characters
                  if (mByteCount >= mByteToRec && mByteCount > 3) {
                    mRecStart = false;
                    mByteCount = 0;
                    // Anything still buffered after a complete frame is dropped, so bytes sent
                    // together with a reply are lost.
                    lComPort.DiscardInBuffer();

                    //
                    // check length and process the frame
                    if (mByteToRec < 5 || mByteToRec > 30) {
                      // debug log
                      Log.AddToDebugLog("Firmware update: RX frame len incorrect");
                    } else {
                      this.CheckMsg(mRxBuff);
                    }
                    //
                    // clear receive buffer
                    for (int j = 0; j < mRxBuff.Length; j++) {
                      mRxBuff[j] = 0;
                    }
                  }
                }
              }
            }
          }
        }

        private void CheckMsg(byte[] pMsg)
        {
          // 
          // check CRC of received packet

          ushort lCRCRec = BitConverter.ToUInt16(pMsg, mByteToRec - 2);
          ushort lCRCCalc = CRC.CountCRC16(pMsg, (uint)(mByteToRec - 2));
          if (lCRCRec != lCRCCalc) {
            Log.AddToDebugLog("Firmware serial: wrong reply CRC");
            return;
          }

          this.ParseMsg(pMsg);
        }

        private void ParseMsg(byte[] pMsg)
        {
          byte lCMD = pMsg[0];
          switch (lCMD) {
            case 0x10:
            {
              //
              // PROTO_COMMAND received, return error...
              Log.AddToDebugLog("Firmware upgrade: Received unwanted CMD: PROTO_COMMAND");
              break;
            }
            case 0x11:
            {
              //
              // PROTO_AUX_CMD received, handle ACK
              byte lAuxCMD = pMsg[1];
              switch (lAuxCMD) {
                case 1:
                {
                  Log.AddToDebugLog("Firmware upgrade: Received ACK PROTO_PROGRAMMING_START");
                  // Clearing this flag is the only way a waiting send loop is released; this runs
                  // on the serial event thread.
                  mWaitingForAck = false;
                  break;
                }
                case 2:
                {
                  Log.AddToDebugLog("Firmware upgrade: Received ACK PROTO_PROGRAM_WORD at addr " + 
                     mCurrentAddress.ToString("X" /*format to hex*/));
                  mWaitingForAck = false;
                  break;
                }
                case 3:
                {
                  Log.AddToDebugLog("Firmware upgrade: Received ACK PROTO_PROGRAMMING_END");
                  mWaitingForAck = false;
                  break;
                }
                case 0x55:
                {
                  Log.AddToDebugLog("Firmware upgrade: Received ACK PROTO_FLASH_ERASE_PROGRESS");
                  //
                  // update progress bar
                  if (mAcceptProgress) {
                    if (mProgressForm != null)
                      mProgressForm.SetFormMaxProgressVal(pMsg[3]);
                    if(mProgressForm!=null)
                    mProgressForm.SetFormProgress(pMsg[4]);
                  }
                  break;
                }
                default:
                {
                  Log.AddToDebugLog("Firmware upgrade: Received UNKNOWN ACK"); 
                  break;  
                }
              }
              break;
            }
            default:
            {
              Log.AddToDebugLog("Firmware upgrade: Received UNKNOWN CMD"); 
              break;  
            }
          }
        }

        private int WaitForBootloaderAck()
        {
          //
          // wait 30x 10 ms for ACK
          for (int i = 0; i < 30; i++) {
            if (!mWaitingForAck)
              return 0;
            Thread.Sleep(10);
          }
          //
          // return timeout error
          return -1;
        }
        
        private int WaitForAck()
        {
          //
          // wait 75x 10 ms for ACK
          for (int i = 0; i < 75; i++) {
            if (!mWaitingForAck)
              return 0;
            Thread.Sleep(10);
          }
          //
          // return timeout error
          return -1;
        }

        private void SetBufferHeader()
        {
          mTxBuff[0] = 0x10; // PROTO_COMMAND
          mTxBuff[1] = 0x02; // PROTO_PROGRAM_WORD
          mTxBuff[2] = 133;  // Data Len
          // 133 = 4 address bytes + 128 data bytes + 1 count byte; the count 64 is the number of
          // 16-bit words in a block.
          mTxBuff[3] = 64;   // Data Col

          //
          // Rest of the tx buffer is firmware data
        }

        private void Failure()
        {
          this.mAbort = true;
          this.StopFirmwareUpgrade();
        }

        private void Finish()
        {
          // Setting mAbort makes the DoUpgrade loop and retry loops stop at their next check.
          this.mAbort = true;
          mMainForm.FirmwareUpgradeFinished();
        }

        private void AbortUpgrade(Object sender, EventArgs e)
        {
            // Closing the progress window or pressing abort ends the upgrade and notifies the main
            // form.
            Finish();
        }

        private void ProgressFormClose(Object sender, FormClosingEventArgs e)
        {
            Finish();
        }


        private void StopFirmwareUpgrade()
        {
          //
          // show failure in progress window
          if (mProgressForm != null)
            mProgressForm.SetFormText("Programowanie zakończone niepowodzeniem");
          // wait some moment for end of program
          Thread.Sleep(2000);
          // close form
          if (mProgressForm != null) 
            mProgressForm.CloseForm();
          this.Finish();
          
        }

        private void ZeroTxBuff()
        {
          for (int i = 0; i < mTxBuff.Length; i++) {
            mTxBuff[i] = 0x00;
          }
        }
    }

}
