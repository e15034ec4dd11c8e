/*
 * Runs line-mode jobs through to the device log. Each test restarts the device, opens a MainWindow
 * and selects programming mode 1 with the device port, and Dispose closes that window. A job
 * starts from a button, a menu item or a key. The test then waits for "line LEAVE_PROG" and checks
 * the order and content of the logged lines before it. Two tests hold replies back by pausing the
 * device process with STOP and resuming it with CONT: once to abort a write midway and once to
 * force a timeout.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    /// <summary>
    /// Line mode (Prog. po linii, DWA line at 1200 baud) jobs through LineConfigurator to the
    /// device stand-in, which answers NEXT? to each command addressed to it (address 1).
    /// </summary>
    [Collection("Device")]
    public class LineModeTests : IDisposable
    {
        private readonly Device mDevice;
        private readonly MainWindow mWindow;

        public LineModeTests(Device pDevice)
        {
            mDevice = pDevice;
            mDevice.Restart();
            mWindow = new MainWindow();
            mWindow.SelectPort(1);
        }

        public void Dispose()
        {
            mWindow.Dispose();
        }

        private bool ProgressShown()
        {
            // OpenForms is read on the UI thread.
            return mWindow.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f is ProgressForm && f.Visible));
        }

        [Fact]
        public void ProgrammingThroughLineLeavesTheDeviceHoldingConfigAndTexts()
        {
            mWindow.Ui(() =>
            {
                // These values must come back in the device's stored-config and text lines.
                mWindow.Find<NumericUpDown>("TimeDurationNumeric").Value = 11;
                mWindow.Find<CheckBox>("WorkOnPhotoCheckBox").Checked = true;
                mWindow.Find<TextBox>("InfoText2").Text = "Linia DWA";
                mWindow.Find<TextBox>("InfoText3").Text = "Drugi tekst";
            });
            // The item sits in the transmission drop-down, so it is found there rather than on the
            // toolbar itself.
            ToolStripItem lProgram = ((ToolStripDropDownButton)mWindow.Tool("TransmissionTSButton")).DropDownItems["ProgramThroughLineTSButton"];
            mWindow.Ui(() => lProgram.PerformClick());
            // The progress window is already shown when the click returns.
            Assert.True(ProgressShown());

            string[] lLog = mDevice.WaitFor("line LEAVE_PROG");
            Assert.Contains(lLog, l => l.StartsWith("line config stored") && l.Contains(" time=11 ") && l.Contains(" photo=1 "));
            // The config goes in parts of 8 bytes, numbered from 0; each text in six parts 0-5.
            Assert.Equal(Enumerable.Range(0, 16).Select(i => "line PROG_DATA part " + i), lLog.Where(l => l.StartsWith("line PROG_DATA")));
            // Only SET_TEXT lines after the erase are counted. Two texts of six parts give 12
            // lines, numbered by i % 6 as 0-5 and 0-5.
            string[] lTextParts = lLog.SkipWhile(l => l != "line ERASE_TEXTS").Where(l => l.StartsWith("line SET_TEXT")).ToArray();
            Assert.Equal(Enumerable.Range(0, 12).Select(i => "line SET_TEXT part " + i % 6), lTextParts);
            Assert.Contains(lLog, l => l.Contains("number=1 type=INFO") && l.Contains("'Linia DWA'"));
            Assert.Contains(lLog, l => l.Contains("number=2 type=INFO") && l.Contains("'Drugi tekst'"));
            Assert.DoesNotContain(lLog, l => l.Contains("refused"));
            mWindow.WaitUntil(() => !ProgressShown());
        }

        [Fact]
        public void AbortStopsTheWriteAndLeavesProgrammingMode()
        {
            mWindow.Click("WriteButton");
            // Waiting for the first part makes sure the write has begun.
            mDevice.WaitFor("line PROG_DATA part 0");
            // A stopped device leaves the write waiting for a reply while Abort is clicked.
            mDevice.Signal("STOP");
            Form lProgress = mWindow.OpenForm("ProgressForm");
            mWindow.Ui(() => mWindow.Find<Button>("AbortProcessButton", lProgress).PerformClick());
            mDevice.Signal("CONT");

            // Even after the abort, the device leaves programming mode without storing the config,
            // and the writer is cleared.
            string[] lLog = mDevice.WaitFor("line LEAVE_PROG");
            Assert.DoesNotContain(lLog, l => l.StartsWith("line config stored"));
            mWindow.WaitUntil(() => !ProgressShown());
            Assert.Null(mWindow.mForm.mLineConfigurator.mConfigWriter);
        }

        [Fact]
        public void ServiceModeAndRestartGoThroughProgrammingMode()
        {
            mWindow.Click("ServiceModeButton");
            // The second click turns service mode off again. Ctrl+Shift+Alt+R then restarts the
            // device.
            mWindow.Click("ServiceModeButton");
            mWindow.Key(Keys.R | Keys.Control | Keys.Shift | Keys.Alt);

            // The log was emptied at restart, so the lines up to the third LEAVE_PROG must be
            // exactly these nine. Each command is wrapped in its own ENTER_PROG and LEAVE_PROG.
            string[] lLog = mDevice.WaitFor("line LEAVE_PROG", 3);
            Assert.Equal(new[] { "line ENTER_PROG", "line SERVICE_MODE ON", "line LEAVE_PROG",
                                 "line ENTER_PROG", "line SERVICE_MODE OFF", "line LEAVE_PROG",
                                 "line ENTER_PROG", "line RESTART", "line LEAVE_PROG" }, lLog);
            mWindow.WaitUntil(() => mWindow.Field<ToolTip>("mInfoToolTip").ToolTipTitle == "Restart");
        }

        [Fact]
        public void DateIsWrittenInProgrammingMode()
        {
            // The expected line is in UTC. At UTC+1, 04:05:06 local is logged as 03:05:06, so the
            // test holds in any time zone.
            DateTime lLocal = new DateTime(2030, 2, 3, 4, 5, 6, DateTimeKind.Local);
            mWindow.Ui(() =>
            {
                mWindow.Find<TabControl>("PagesControl").SelectedTab = mWindow.Find<TabPage>("DatePage");
                mWindow.Find<RadioButton>("ManualRadioButton").Checked = true;
                mWindow.Find<DateTimePicker>("ManualDateTimePicker").Value = lLocal;
            });
            mWindow.Click("WriteDateTimeButton");

            Assert.Equal(new[] { "line ENTER_PROG", "SET_DATETIME " + lLocal.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss") + " UTC", "line LEAVE_PROG" },
                         mDevice.WaitFor("line LEAVE_PROG"));

            // After those answers, an unanswered request is still a timeout: the user is told and
            // the rest of the queue is dropped.
            mDevice.Signal("STOP");
            mDevice.Clear();
            mWindow.Click("WriteDateTimeButton");
            // With the device stopped, the request times out and the user sees a message box
            // captioned "Błąd".
            Assert.Equal("Błąd", mWindow.AnswerMessageBox(DialogResult.OK));
            mDevice.Signal("CONT");
            // The request sent while stopped still reaches the device after CONT. The 500 ms wait
            // leaves time for a SET_DATETIME that must not come, because the rest of the queue was
            // dropped.
            mDevice.WaitFor("line ENTER_PROG");
            Thread.Sleep(500);
            Assert.DoesNotContain(mDevice.Lines(), l => l.StartsWith("SET_DATETIME"));
        }
    }
}
