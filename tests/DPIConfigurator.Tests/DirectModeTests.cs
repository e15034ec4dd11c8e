using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    /// <summary>
    /// Direct mode (Prog. bezpośrednie) jobs from their buttons through Configurator to the device
    /// stand-in and back.
    /// </summary>
    [Collection("Device")]
    public class DirectModeTests : IDisposable
    {
        private readonly Device mDevice;
        private readonly MainWindow mWindow;

        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a restarted device and its own
        /// window. Tests in the "Device" collection do not run in parallel.
        /// </summary>
        public DirectModeTests(Device pDevice)
        {
            mDevice = pDevice;
            mDevice.Restart();
            mWindow = new MainWindow();
            mWindow.SelectPort();
        }

        public void Dispose()
        {
            mWindow.Dispose();
        }

        private string Label(string pName, Form pForm = null)
        {
            // Versions come from fixed 16-byte fields, so unused trailing bytes show up in the
            // labels as NUL characters.
            return mWindow.Ui(() => mWindow.Find<Label>(pName, pForm).Text).TrimEnd('\0');
        }

        [Fact]
        public void AboutShowsTheDeviceVersions()
        {
            mWindow.Click("AboutButton");

            mDevice.WaitFor("PING");
            ProgramInfo lAbout = mWindow.Field<ProgramInfo>("mAboutWindow");
            Assert.True(mWindow.Ui(() => lAbout.Visible));
            mWindow.WaitUntil(() => Label("FirmwareVersionLbl", lAbout) == Device.FIRMWARE);
            Assert.Equal(Device.HARDWARE, Label("HardwareVersionLbl", lAbout));
            Assert.Equal("1.08", Label("ProgramVersionLbl", lAbout));
            // Without a form, Find looks in the main window, which must show the same versions as
            // the About window.
            mWindow.WaitUntil(() => Label("HardwareVersionLbl") == Device.HARDWARE);
            Assert.Equal(Device.FIRMWARE, Label("FirmwareVersionLbl"));
        }

        [Fact]
        public void UnansweredPingDropsTheRestOfTheQueueWithoutADialog()
        {
            // An earlier answer must not count for the request that follows.
            Configurator lConfigurator = mWindow.mForm.GetConfigurator();
            lConfigurator.AddToQueue((byte)Configuration.CMD.PING);
            mWindow.WaitUntil(() => Label("FirmwareVersionLbl") == Device.FIRMWARE);
            // The device is held while both commands are queued, so the PING goes unanswered.
            // Clear makes the WaitFor below match only the new PING.
            mDevice.Signal("STOP");
            mDevice.Clear();
            lConfigurator.AddToQueue((byte)Configuration.CMD.PING);
            lConfigurator.AddToQueue((byte)Configuration.CMD.GET_BASIC_CONF);
            Thread.Sleep(1500);
            mDevice.Signal("CONT");

            mDevice.WaitFor("PING");
            // Leaves time for any later command to reach the log before checking that
            // GET_BASIC_CONF never went.
            Thread.Sleep(500);
            Assert.DoesNotContain(mDevice.Lines(), l => l.Contains("GET_BASIC_CONF"));
            Assert.False(mWindow.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
        }

        [Fact]
        public void TextsWithoutAnEraseAckAskFirstAndTheQueueGoesOnAfterwards()
        {
            // A new configurator has had no ERASE_TEXTS_ACK and no timed request yet.
            Configurator lConfigurator = mWindow.mForm.GetConfigurator();
            mWindow.Ui(() => mWindow.Find<TextBox>("InfoText1").Text = "Witamy");
            lConfigurator.AddToQueue((byte)Configuration.CMD.SET_TEXT_MSG);
            // Yes sends the texts despite the missing erase acknowledgement.
            Assert.Equal("Błąd kasowania tekstów", mWindow.AnswerMessageBox(DialogResult.Yes));
            mDevice.WaitFor("TEXT number=0");

            // Declined, then with no texts left in the form: the command queued behind still goes.
            lConfigurator.AddToQueue((byte)Configuration.CMD.SET_TEXT_MSG);
            lConfigurator.AddToQueue((byte)Configuration.CMD.PING);
            Assert.Equal("Błąd kasowania tekstów", mWindow.AnswerMessageBox(DialogResult.No));
            mDevice.WaitFor("PING");
            mWindow.Ui(() => mWindow.Find<TextBox>("InfoText1").Text = "");
            lConfigurator.AddToQueue((byte)Configuration.CMD.SET_TEXT_MSG);
            lConfigurator.AddToQueue((byte)Configuration.CMD.PING);
            // With no text left in the form, Yes leads to a second dialog, and the PING queued
            // behind still goes.
            Assert.Equal("Błąd kasowania tekstów", mWindow.AnswerMessageBox(DialogResult.Yes));
            Assert.Equal("Błąd", mWindow.AnswerMessageBox(DialogResult.OK));
            // The log was not cleared, so the count of 2 includes the PING from above.
            mDevice.WaitFor("PING", 2);
        }

        [Fact]
        public void WriteSendsConfigAndTextsAndReadBringsThemBack()
        {
            mWindow.Ui(() =>
            {
                mWindow.Find<NumericUpDown>("ErrorDurationNumeric").Value = 21;
                mWindow.Find<NumericUpDown>("DeviceAddrNumeric").Value = 7;
                mWindow.Find<CheckBox>("GPSSyncCheckBox").Checked = false;
                mWindow.Find<ComboBox>("BuzzerSoundTypeComboBox").SelectedIndex = 2;
                mWindow.Find<ListBox>("MonthListBox").SelectedIndex = 11;
                mWindow.Find<TrackBar>("DayLightIntensityTrackBar").Value = 99;
                mWindow.Find<TextBox>("InfoText1").Text = "Witamy";
                mWindow.Find<TextBox>("InfoText5").Text = "Peron 5";
                mWindow.Find<TextBox>("AlarmText3").Text = "Ewakuacja";
            });
            mWindow.Click("WriteButton");

            // The trailing space keeps ERASE_TEXTS and READ_TEXTS from matching. Two info texts
            // are filled, so two TEXT lines are expected.
            string[] lLog = mDevice.WaitFor("TEXT ", 2);
            string lConfig = lLog.Single(l => l.StartsWith("SET_BASIC_CONFIG"));
            // The trailing space keeps a value such as addr=70 from matching.
            Assert.Contains("addr=7 ", lConfig);
            Assert.Contains("error=21 ", lConfig);
            Assert.Contains("buzzer=2 ", lConfig);
            Assert.Contains("gps=0 ", lConfig);
            // Month index 11 is the last entry of the brightness part, which carries the trackbar
            // value 99.
            Assert.EndsWith("08:00/99-20:00/16", lConfig);
            // Alarm texts stay out while their checkbox is off; texts go after the erase.
            Assert.DoesNotContain(lLog, l => l.Contains("Ewakuacja"));
            mDevice.Clear();
            mWindow.Ui(() => mWindow.Find<CheckBox>("OverrideDWANumbersCheckBox").Checked = true);
            mWindow.Click("WriteButton");
            lLog = mDevice.WaitFor("TEXT ", 3);
            // Only TEXT lines after ERASE_TEXTS count.
            string[] lTexts = lLog.SkipWhile(l => l != "ERASE_TEXTS").Where(l => l.StartsWith("TEXT")).ToArray();
            Assert.Equal(3, lTexts.Length);
            // Alarm texts are numbered from 11, so AlarmText3 is 13. InfoText1 and InfoText5 are 0
            // and 4.
            Assert.Contains(lTexts, l => l.Contains("number=13 type=ALARM"));
            Assert.Contains(lTexts, l => l.Contains("number=0 type=INFO") && l.Contains("'Witamy'"));
            Assert.Contains(lTexts, l => l.Contains("number=4 type=INFO") && l.Contains("'Peron 5'"));

            // The form is changed before reading, so the read has to restore each value.
            mWindow.Ui(() =>
            {
                mWindow.Find<NumericUpDown>("ErrorDurationNumeric").Value = 1;
                mWindow.Find<TextBox>("InfoText1").Text = "";
                mWindow.Find<TextBox>("AlarmText3").Text = "";
            });
            mWindow.Click("ReadButton");

            mDevice.WaitFor("READ_TEXTS");
            mWindow.WaitUntil(() => mWindow.Find<TextBox>("AlarmText3").Text == "Ewakuacja");
            mWindow.Ui(() =>
            {
                Assert.Equal("Witamy", mWindow.Find<TextBox>("InfoText1").Text);
                Assert.Equal("Peron 5", mWindow.Find<TextBox>("InfoText5").Text);
                Assert.Equal(21, mWindow.Find<NumericUpDown>("ErrorDurationNumeric").Value);
                Assert.Equal(7, mWindow.Find<NumericUpDown>("DeviceAddrNumeric").Value);
                Assert.Equal(2, mWindow.Find<ComboBox>("BuzzerSoundTypeComboBox").SelectedIndex);
                // Selecting the month again reloads the trackbar from the month just read.
                mWindow.Find<ListBox>("MonthListBox").SelectedIndex = 11;
                Assert.Equal(99, mWindow.Find<TrackBar>("DayLightIntensityTrackBar").Value);
            });
        }

        [Fact]
        public void DateIsWrittenAsUtcAndReadBackAsLocalTime()
        {
            // The device must not synchronise its clock by GPS for a manual date.
            mWindow.Ui(() => mWindow.Find<CheckBox>("GPSSyncCheckBox").Checked = false);
            mWindow.Click("WriteButton");
            mDevice.WaitFor("ERASE_TEXTS");

            DateTime lLocal = new DateTime(2031, 5, 17, 10, 20, 30, DateTimeKind.Local);
            mWindow.Ui(() =>
            {
                mWindow.Find<TabControl>("PagesControl").SelectedTab = mWindow.Find<TabPage>("DatePage");
                mWindow.Find<RadioButton>("ManualRadioButton").Checked = true;
                mWindow.Find<DateTimePicker>("ManualDateTimePicker").Value = lLocal;
            });
            mWindow.Click("WriteDateTimeButton");
            // The expected line is built from the UTC conversion, so the test holds in any local
            // time zone.
            mDevice.WaitFor("SET_DATETIME " + lLocal.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss") + " UTC");

            mWindow.Click("DateTimeReadButton");
            // Only the date is matched, because the device clock keeps running.
            mDevice.WaitFor("GET_DATETIME 2031-05-17");
            // 5 s leaves room for the clock running between the write and the read.
            mWindow.WaitUntil(() => Math.Abs((mWindow.Find<DateTimePicker>("ActualDPIDateTimePicker").Value - lLocal).TotalSeconds) < 5);
        }

        [Fact]
        public void ServiceModeGoesOnThenOffAndRestartIsSent()
        {
            mWindow.Click("ServiceModeButton");
            mDevice.WaitFor("SERVICE_MODE ON");
            mWindow.Click("ServiceModeButton");
            mDevice.WaitFor("SERVICE_MODE OFF");

            // The Ctrl+Shift+Alt+R shortcut sends the restart, and the tooltip title shows it was
            // handled.
            mWindow.Key(Keys.R | Keys.Control | Keys.Shift | Keys.Alt);
            mDevice.WaitFor("RESET_CMD");
            mWindow.WaitUntil(() => mWindow.Field<ToolTip>("mInfoToolTip").ToolTipTitle == "Restart");
        }
    }
}
