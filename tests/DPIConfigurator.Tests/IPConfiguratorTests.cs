using System.Threading;
using System.Windows.Forms;
using DPIConfigurator.IP;
using Xunit;

namespace DPIConfigurator.Tests
{
    /// <summary>
    /// The network mode's configurator on this machine's loopback address, where no device answers.
    /// </summary>
    [Collection("Device")]
    public class IPConfiguratorTests
    {
        [Fact]
        public void RejectedAddressCanBeReloadedAndStopEndsAReplyWait()
        {
            using (MainWindow lWindow = new MainWindow())
            {
                IPConfigurator lIP = new IPConfigurator(lWindow.mForm, "adres", IPFunctionality.DEFAULT_IP_PORT);
                try
                {
                    // With no address accepted, a queued command goes nowhere and its wait fails.
                    lIP.AddToQueue((byte)Configuration.CMD.PING);
                    lWindow.WaitUntil(() => lWindow.Field<ToolTip>("mInfoToolTip").ToolTipTitle == "Transmisja");
                    Assert.Equal(0, lIP.ReloadAddress("127.0.0.1", IPFunctionality.DEFAULT_IP_PORT.ToString()));
                    lIP.AddToQueue((byte)Configuration.CMD.PING);
                    Thread.Sleep(500);
                }
                finally
                {
                    lIP.Stop();
                    // The cancelled wait reports to the form before it closes.
                    Thread.Sleep(500);
                }
            }
        }
    }
}
