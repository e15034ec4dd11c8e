/*
 * Runs firmware upgrades through FirmwareManager in three ways. One goes against the Device
 * fixture's bootloader, one uses a file that cannot be read, and one replays a bootloader whose
 * frames the test reads and answers on a pseudo-terminal. UpgFile writes each upgrade file to the
 * temp directory with an image from a Random seeded by its size, so equal sizes give equal bytes
 * to compare. Replies reach the manager through PumpReplies, a thread that keeps calling
 * ReceiveSerial. Each test sets its ManualResetEvent and joins that thread in finally, before the
 * window or manager goes away.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    [Collection("Device")]
    public class FirmwareTests
    {
        private readonly Device mDevice;

        public FirmwareTests(Device pDevice)
        {
            mDevice = pDevice;
            mDevice.Restart();
        }

        private static byte[] Image(int pSize)
        {
            byte[] lImage = new byte[pSize];
            // Seeding with the size makes the image repeatable for a given size.
            new Random(pSize).NextBytes(lImage);
            return lImage;
        }

        /// <summary>
        /// A .upg file: 16 bytes firmware version, 16 bytes hardware version, then the image.
        /// </summary>
        private static string UpgFile(string pHardware, byte[] pImage)
        {
            // The path is fixed, so each call overwrites the previous file.
            string lPath = Path.Combine(Path.GetTempPath(), "dpi-test.upg");
            byte[] lFile = new byte[32 + pImage.Length];
            // Both version texts are copied into zero-filled 16-byte fields, so shorter texts end
            // in zeros. A text must fit 16 bytes or it runs into the next field.
            Encoding.ASCII.GetBytes("FW 9.99").CopyTo(lFile, 0);
            Encoding.ASCII.GetBytes(pHardware).CopyTo(lFile, 16);
            pImage.CopyTo(lFile, 32);
            File.WriteAllBytes(lPath, lFile);
            return lPath;
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived; this stands in for it, calling the manager's
        /// handler with a port opened on the same line.
        /// </summary>
        private static Thread PumpReplies(Func<FirmwareManager> pManager, string pPort, ManualResetEvent pStop)
        {
            // pManager is read on every pass because the manager may be created only after the
            // pump starts, or set to null once the upgrade ends. Until then nothing is called.
            Thread lThread = new Thread(() =>
            {
                using (SerialPort lPort = new SerialPort(pPort, 115200))
                {
                    lPort.Open();
                    // WaitOne(2) paces the polling at about 2 ms and returns true once pStop is
                    // set. That ends the loop and closes the port.
                    while (!pStop.WaitOne(2))
                    {
                        FirmwareManager lManager = pManager();
                        if (lManager != null)
                            lManager.ReceiveSerial(lPort, null);
                    }
                }
            });
            lThread.Start();
            return lThread;
        }

        [Fact]
        public void UpgradeLeavesTheDeviceHoldingTheImage()
        {
            // 434 bytes: three full 128-byte blocks and a 50-byte rest, going by the block size
            // the last test checks.
            byte[] lImage = Image(3 * 128 + 50);
            string lPath = UpgFile(Device.HARDWARE, lImage);
            // Removing the old image means the final comparison can only pass if the device wrote
            // this upgrade.
            File.Delete(mDevice.mImagePath);
            ManualResetEvent lStop = new ManualResetEvent(false);
            using (MainWindow lWindow = new MainWindow())
            {
                lWindow.SelectPort();
                Thread lPump = PumpReplies(() => lWindow.mForm.mFirmwareMgr, Device.PORT, lStop);
                OpenFileDialog lDialog = lWindow.Field<OpenFileDialog>("OpenFileDialog");
                // The handler opens the progress window, so it is posted rather than invoked. This
                // leaves the test thread free to find that window.
                lWindow.Post(() =>
                {
                    // What UpdateFirmwareButton_Click sets before the dialog shows.
                    lDialog.DefaultExt = "upg";
                    lDialog.FileName = lPath;
                    // Raising OnFileOk takes the file as if the user accepted it, without showing
                    // the dialog.
                    MainWindow.Raise(lDialog, "OnFileOk", new CancelEventArgs());
                });

                try
                {
                    Form lProgress = lWindow.OpenForm("ProgressForm");
                    // The progress title changes to this text when programming ends. The whole
                    // upgrade is allowed 30 s.
                    lWindow.WaitUntil(() => lProgress.Text == "Programowanie zakończone", 30000);
                    // The manager field is cleared after the upgrade. The pump then just keeps
                    // polling until it is stopped.
                    lWindow.WaitUntil(() => lWindow.mForm.mFirmwareMgr == null);
                }
                finally
                {
                    // This runs in finally, so the pump thread ends and the port closes even when
                    // a wait fails.
                    lStop.Set();
                    lPump.Join();
                }
            }

            // The device log up to the end of programming must hold a reset and no refused frame.
            // The image file must equal what was sent.
            string[] lLog = mDevice.WaitFor("PROGRAMMING_END");
            Assert.Contains(lLog, l => l.StartsWith("RESET_CMD"));
            Assert.DoesNotContain(lLog, l => l.Contains("refused"));
            Assert.Equal(lImage, File.ReadAllBytes(mDevice.mImagePath));
        }
    
        [Fact]
        public void UnreadableFileIsRefusedAlsoWithNoSerialConfigurator()
        {
            using (MainWindow lWindow = new MainWindow())
            {
                // Line mode drops the serial configurator.
                lWindow.SelectPort(1);
                OpenFileDialog lDialog = lWindow.Field<OpenFileDialog>("OpenFileDialog");
                lWindow.Post(() =>
                {
                    lDialog.DefaultExt = "upg";
                    // This file is never written, so reading it fails.
                    lDialog.FileName = Path.Combine(Path.GetTempPath(), "dpi-missing.upg");
                    MainWindow.Raise(lDialog, "OnFileOk", new CancelEventArgs());
                });

                // After the read error is answered, no manager is left on the form.
                Assert.Equal("Błąd odczytu", lWindow.AnswerMessageBox(DialogResult.OK));
                Assert.Null(lWindow.Ui(() => lWindow.mForm.mFirmwareMgr));

                // A readable file is taken with no device versions to compare it with.
                int lError;
                // The hardware text "other" differs from Device.HARDWARE, yet the error is 0
                // because null gives no versions to compare.
                new FirmwareManager(lWindow.mForm, UpgFile("other", Image(200)), null, Device.PORT, out lError, false).Stop();
                Assert.Equal(0, lError);
            }
        }

        [DllImport("libc")] private static extern int posix_openpt(int pFlags);
        [DllImport("libc")] private static extern int grantpt(int pFd);
        [DllImport("libc")] private static extern int unlockpt(int pFd);
        [DllImport("libc")] private static extern IntPtr ptsname(int pFd);
        [DllImport("libc")] private static extern int fcntl(int pFd, int pCmd, int pArg);
        [DllImport("libc")] private static extern IntPtr read(int pFd, byte[] pBuffer, IntPtr pCount);
        [DllImport("libc")] private static extern IntPtr write(int pFd, byte[] pBuffer, IntPtr pCount);

        /// <summary>
        /// Collects exactly pCount bytes from the pseudo-terminal within 5 s, or fails the
        /// assertion. Each read asks only for the bytes still missing, so the start of the next
        /// frame is not taken. A read that yields nothing waits 5 ms.
        /// </summary>
        private static byte[] ReadLine(int pMaster, int pCount)
        {
            byte[] lBuffer = new byte[pCount];
            int lGot = 0;
            DateTime lEnd = DateTime.Now.AddSeconds(5);
            while (lGot < pCount && DateTime.Now < lEnd)
            {
                byte[] lChunk = new byte[pCount - lGot];
                int lRead = (int)read(pMaster, lChunk, (IntPtr)lChunk.Length);
                if (lRead > 0)
                {
                    Buffer.BlockCopy(lChunk, 0, lBuffer, lGot, lRead);
                    lGot += lRead;
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
            Assert.Equal(pCount, lGot);
            return lBuffer;
        }

        private static void Reply(int pMaster, byte pCode, bool pGoodCrc = true)
        {
            // A reply is 5 bytes: 0x11, the code being answered, a zero byte, then the CRC of the
            // first three bytes in two bytes.
            byte[] lFrame = { 0x11, pCode, 0, 0, 0 };
            // pGoodCrc false flips the lowest CRC bit, so the frame fails its check.
            BitConverter.GetBytes((UInt16)(CRC.CountCRC16(lFrame, 3) ^ (pGoodCrc ? 0 : 1))).CopyTo(lFrame, 3);
            write(pMaster, lFrame, (IntPtr)lFrame.Length);
        }

        private static void AssertFrame(byte[] pFrame, params byte[] pStart)
        {
            Assert.Equal(pStart, pFrame.Take(pStart.Length));
            // The last two bytes must hold the CRC of everything before them, low byte first.
            Assert.Equal(CRC.CountCRC16(pFrame, (UInt32)(pFrame.Length - 2)), BitConverter.ToUInt16(pFrame, pFrame.Length - 2));
        }

        /// <summary>
        /// The bootloader side played by the test on a line of its own: a reply with a wrong CRC
        /// is ignored (the frame is sent again), full blocks and the rest carry their address.
        /// </summary>
        [Fact]
        public void BootloaderFramesAndRepliesFollowTheProtocol()
        {
            // The slave side named by ptsname is the line that the manager and the pump open; the
            // test keeps the master side.
            int lMaster = posix_openpt(0x102);
            Assert.True(grantpt(lMaster) == 0 && unlockpt(lMaster) == 0 && fcntl(lMaster, 4, 0x800) == 0);
            string lLine = Marshal.PtrToStringAnsi(ptsname(lMaster));
            // 148 bytes: one full 128-byte block and a 20-byte rest.
            byte[] lImage = Image(128 + 20);
            ManualResetEvent lStop = new ManualResetEvent(false);
            using (MainWindow lWindow = new MainWindow())
            {
                int lError;
                FirmwareManager lManager = new FirmwareManager(lWindow.mForm, UpgFile("other", lImage), null, lLine, out lError, false);
                Assert.Equal(0, lError);
                Thread lPump = PumpReplies(() => lManager, lLine, lStop);
                try
                {
                    lWindow.Ui(() => lManager.StartUpgrade());

                    // The enter frame is 9 bytes: 0x10 0x01, a count of 4, four address bytes,
                    // then the CRC.
                    byte[] lEnter = ReadLine(lMaster, 9);
                    AssertFrame(lEnter, 0x10, 0x01, 4, 0x00, 0x30, 0x00, 0x08);
                    // A reply with a bad CRC is ignored, and the manager resends the same 9 bytes.
                    Reply(lMaster, 0x01, false);
                    Assert.Equal(lEnter, ReadLine(lMaster, 9));
                    Reply(lMaster, 0x01);

                    // 138 bytes = 8 header bytes + 128 data bytes + 2 CRC bytes. The third byte is
                    // the data length plus 5 and the fourth is half the data length: 133 and 64
                    // here, 25 and 10 for the 20-byte rest. The address's lowest byte moves from
                    // 0x00 to 0x80, which is 128 bytes on.
                    byte[] lBlock = ReadLine(lMaster, 138);
                    AssertFrame(lBlock, new byte[] { 0x10, 0x02, 133, 64, 0x00, 0x30, 0x00, 0x08 }.Concat(lImage.Take(128)).ToArray());
                    Reply(lMaster, 0x02);
                    byte[] lRest = ReadLine(lMaster, 30);
                    AssertFrame(lRest, new byte[] { 0x10, 0x02, 25, 10, 0x80, 0x30, 0x00, 0x08 }.Concat(lImage.Skip(128)).ToArray());
                    Reply(lMaster, 0x02);
                    // The closing frame is 0x10 0x03, a zero byte and the CRC.
                    AssertFrame(ReadLine(lMaster, 5), 0x10, 0x03, 0);
                    Reply(lMaster, 0x03);

                    Form lProgress = lWindow.OpenForm("ProgressForm");
                    lWindow.WaitUntil(() => lProgress.Text == "Programowanie zakończone");
                    lWindow.WaitUntil(() => !lProgress.Visible);
                }
                finally
                {
                    lStop.Set();
                    lPump.Join();
                    // Stop comes after the pump has joined, so ReceiveSerial is not running while
                    // the manager stops.
                    lManager.Stop();
                }
            }
        }
    }
}
