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
            new Random(pSize).NextBytes(lImage);
            return lImage;
        }

        /// <summary>
        /// A .upg file: 16 bytes firmware version, 16 bytes hardware version, then the image.
        /// </summary>
        private static string UpgFile(string pHardware, byte[] pImage)
        {
            string lPath = Path.Combine(Path.GetTempPath(), "dpi-test.upg");
            byte[] lFile = new byte[32 + pImage.Length];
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
            Thread lThread = new Thread(() =>
            {
                using (SerialPort lPort = new SerialPort(pPort, 115200))
                {
                    lPort.Open();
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
            byte[] lImage = Image(3 * 128 + 50);
            string lPath = UpgFile(Device.HARDWARE, lImage);
            File.Delete(mDevice.mImagePath);
            ManualResetEvent lStop = new ManualResetEvent(false);
            using (MainWindow lWindow = new MainWindow())
            {
                lWindow.SelectPort();
                Thread lPump = PumpReplies(() => lWindow.mForm.mFirmwareMgr, Device.PORT, lStop);
                OpenFileDialog lDialog = lWindow.Field<OpenFileDialog>("OpenFileDialog");
                lWindow.Post(() =>
                {
                    // What UpdateFirmwareButton_Click sets before the dialog shows.
                    lDialog.DefaultExt = "upg";
                    lDialog.FileName = lPath;
                    MainWindow.Raise(lDialog, "OnFileOk", new CancelEventArgs());
                });

                try
                {
                    Form lProgress = lWindow.OpenForm("ProgressForm");
                    lWindow.WaitUntil(() => lProgress.Text == "Programowanie zakończone", 30000);
                    lWindow.WaitUntil(() => lWindow.mForm.mFirmwareMgr == null);
                }
                finally
                {
                    lStop.Set();
                    lPump.Join();
                }
            }

            string[] lLog = mDevice.WaitFor("PROGRAMMING_END");
            Assert.Contains(lLog, l => l.StartsWith("RESET_CMD"));
            Assert.DoesNotContain(lLog, l => l.Contains("refused"));
            Assert.Equal(lImage, File.ReadAllBytes(mDevice.mImagePath));
        }
    }
}
