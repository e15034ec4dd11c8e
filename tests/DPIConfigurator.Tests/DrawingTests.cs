/*
 * Tests the drawing form through to what the Device fixture logs, the packed buffer that
 * DrawingForm.GetBuffer returns, and the debug window. Each test builds a MainWindow and changes
 * controls on its UI thread through Ui. It then polls either the device log with WaitFor or a form
 * property with WaitUntil. The constructor restarts the device, so the log indexes and counts
 * start from an empty log. LEDs are clicked by raising OnMouseDown on the panel named after the
 * LED rather than by mouse input.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    [Collection("Device")]
    public class DrawingTests
    {
        private readonly Device mDevice;

        public DrawingTests(Device pDevice)
        {
            mDevice = pDevice;
            mDevice.Restart();
        }

        private static void ClickLed(MainWindow pWindow, Form pDrawing, string pLed, MouseButtons pButton)
        {
            // Panels are named "LED" plus a 1-based row and column: LED3,10 is row 2, column 9 of
            // the expected screen. OnMouseDown is protected, so Raise calls it by reflection with
            // a single left or right click at (1,1).
            MainWindow.Raise(pWindow.Find<Panel>(pLed, pDrawing), "OnMouseDown", new MouseEventArgs(pButton, 1, 1, 1, 0));
        }

        [Fact]
        public void ScreenDrawnInTheFormIsStreamedToTheDevice()
        {
            using (MainWindow lWindow = new MainWindow())
            {
                lWindow.SelectPort();
                // Ctrl+Shift+Alt+Home opens DrawingForm. Key posts the handler, so OpenForm can
                // wait for the window here.
                lWindow.Key(Keys.Home | Keys.Control | Keys.Shift | Keys.Alt);
                Form lDrawing = lWindow.OpenForm("DrawingForm");
                lWindow.Ui(() =>
                {
                    // Set then Clear leaves every LED off before the clicks.
                    lWindow.Find<Button>("SetLedsButton", lDrawing).PerformClick();
                    lWindow.Find<Button>("ClearLedsButton", lDrawing).PerformClick();
                    ClickLed(lWindow, lDrawing, "LED3,10", MouseButtons.Left);
                    ClickLed(lWindow, lDrawing, "LED16,64", MouseButtons.Left);
                    ClickLed(lWindow, lDrawing, "LED1,1", MouseButtons.Left);
                    // The right click turns LED1,1 off again, so row 0 is expected blank.
                    ClickLed(lWindow, lDrawing, "LED1,1", MouseButtons.Right);
                    lWindow.Find<TrackBar>("DisplayBrightnessTrackBar", lDrawing).Value = 120;
                    lWindow.Find<CheckBox>("SendPeriodicallyScreenBufferToDPI", lDrawing).Checked = true;
                });

                // Waiting for the third header shows that sending repeats, and the last header
                // carries brightness 120 from the track bar.
                string[] lLog = mDevice.WaitFor("WRITE_DISPLAY_BUFFER", 3);
                Assert.Equal("WRITE_DISPLAY_BUFFER brightness=120 time=5", lLog.Last());
                // Each screen row holds two spaces. The third header is followed by the 47th and
                // 48th such lines, so skipping the whole log up to that header and taking 16 lines
                // gives the third screen. Trim drops the indent.
                string[] lScreen = mDevice.WaitFor("  ", 3 * 16).Skip(lLog.Length).Take(16).Select(l => l.Trim()).ToArray();
                for (int lRow = 0; lRow < 16; lRow++)
                {
                    string lExpected = new string('.', 64);
                    // '#' marks a lit LED: row 2 column 9 comes from LED3,10, and row 15 column 63
                    // from LED16,64.
                    if (lRow == 2) lExpected = lExpected.Remove(9, 1).Insert(9, "#");
                    if (lRow == 15) lExpected = lExpected.Remove(63, 1) + "#";
                    Assert.Equal(lExpected, lScreen[lRow]);
                }

                lWindow.Ui(() => lDrawing.Close());
                lWindow.WaitUntil(() => !lDrawing.Visible);
                // The count is taken once the form is hidden. If it is unchanged 300 ms later,
                // closing stopped the periodic sending.
                int lSent = mDevice.Lines().Count(l => l.StartsWith("WRITE_DISPLAY_BUFFER"));
                System.Threading.Thread.Sleep(300);
                Assert.Equal(lSent, mDevice.Lines().Count(l => l.StartsWith("WRITE_DISPLAY_BUFFER")));
            }
        }

        [Fact]
        public void BufferPacksRowsLeftmostLedInBit7AndInverts()
        {
            using (MainWindow lWindow = new MainWindow())
            {
                byte[] lBuffer = lWindow.Ui(() =>
                {
                    // The form is built on the UI thread and never shown. It is disposed there
                    // before the buffer is returned.
                    DrawingForm lDrawing = new DrawingForm(lWindow.mForm);
                    ClickLed(lWindow, lDrawing, "LED1,1", MouseButtons.Left);
                    ClickLed(lWindow, lDrawing, "LED2,16", MouseButtons.Left);
                    byte[] lPacked = lDrawing.GetBuffer();
                    lDrawing.Dispose();
                    return lPacked;
                });

                // 16 rows of 64 LEDs, at one bit per LED, give 8 bytes a row and 128 bytes in all.
                Assert.Equal(128, lBuffer.Length);
                // Bits are inverted, so a lit LED is a 0 bit. LED1,1 clears bit 7 of byte 0,
                // giving 0x7F.
                Assert.Equal(0x7F, lBuffer[0]);
                // Row 2 starts at byte 8. Column 16 is the last bit of that row's second byte
                // (byte 9), so bit 0 is cleared, giving 0xFE.
                Assert.Equal(0xFE, lBuffer[9]);
                Assert.All(lBuffer.Where((b, i) => i != 0 && i != 9), b => Assert.Equal(0xFF, b));
            }
        }

        [Fact]
        public void DebugWindowShowsTheLogClearsOnF5AndOnlyHidesOnClose()
        {
            using (MainWindow lWindow = new MainWindow())
            {
                // Ctrl+Shift+Alt+D shows mDebugForm. The test waits for a known early log line to
                // reach its text box.
                lWindow.Key(Keys.D | Keys.Control | Keys.Shift | Keys.Alt);
                DebugForm lDebug = lWindow.Field<DebugForm>("mDebugForm");
                lWindow.WaitUntil(() => lDebug.Visible);
                TextBox lText = lWindow.Ui(() => lWindow.Find<TextBox>("DebugTextBox", lDebug));
                lWindow.WaitUntil(() => lText.Text.Contains("mSendMsgQueue created"));

                lWindow.Ui(() => MainWindow.Raise(lDebug, "OnKeyDown", new KeyEventArgs(Keys.F5)));
                lWindow.WaitUntil(() => lText.Text == "");

                lWindow.Ui(() => lDebug.Close());
                // Both must be false: Close hides the form and leaves the one held in mDebugForm
                // undisposed.
                Assert.False(lWindow.Ui(() => lDebug.Visible || lDebug.IsDisposed));
            }
        }
    }
}
