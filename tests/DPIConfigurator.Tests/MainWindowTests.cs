/*
 * Tests for MainWindow, kept in the xUnit "Device" collection so they never run in parallel with
 * other tests in that collection. The first test checks the tab captions and the ProgrammingMode
 * items at start-up, then checks that disposing the window disposes its form. The second test sets
 * fields in one window and saves them through the save dialog's file-OK handler. It then loads
 * that file through the open dialog in a second window and checks the same fields.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DPIConfigurator.Tests
{
    [Collection("Device")]
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithItsTabsAndCloses()
        {
            MainWindow lWindow = new MainWindow();
            string[] lTabs = lWindow.Ui(() => lWindow.Find<TabControl>("PagesControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
            // The captions must match exactly and in this order.
            Assert.Equal(new[] { "Główne", "Data", "Czcionki i dźwięki", "Teksty", "Inne" }, lTabs);
            Assert.Equal(2, lWindow.Ui(() => ((ToolStripComboBox)lWindow.Find<ToolStrip>("MenuToolStrip").Items["ProgrammingMode"]).Items.Count));

            lWindow.Dispose();
            Assert.True(lWindow.Ui(() => lWindow.mForm.IsDisposed));
        }

        [Fact]
        public void SavedFileOpensWithItsFieldsAndTexts()
        {
            // The same path is written by the first window and read by the second.
            string lPath = Path.Combine(Path.GetTempPath(), "dpi-test.dpi");
            using (MainWindow lWindow = new MainWindow())
            {
                lWindow.Ui(() =>
                {
                    lWindow.Find<NumericUpDown>("TimeDurationNumeric").Value = 13;
                    lWindow.Find<CheckBox>("GPSSyncCheckBox").Checked = false;
                    lWindow.Find<ComboBox>("TimeAreaComboBox").SelectedIndex = 3;
                    // The trackbar is set while month index 4 is selected, and the later checks
                    // select index 4 again before reading it back.
                    lWindow.Find<ListBox>("MonthListBox").SelectedIndex = 4;
                    lWindow.Find<TrackBar>("NightLightIntensityTrackBar").Value = 77;
                    lWindow.Find<TextBox>("InfoText2").Text = "Pociag opozniony";
                    lWindow.Find<CheckBox>("OverrideDWANumbersCheckBox").Checked = true;
                    lWindow.Find<TextBox>("AlarmText1").Text = "Alarm 1";
                });
                SaveFileDialog lSaveDialog = lWindow.Field<SaveFileDialog>("SaveFileDialog");
                lWindow.Ui(() =>
                {
                    lSaveDialog.FileName = lPath;
                    // Raise triggers the dialog's OnFileOk without showing the dialog, so the save
                    // handler runs with lPath as the file name.
                    MainWindow.Raise(lSaveDialog, "OnFileOk", new CancelEventArgs());
                });
            }

            using (MainWindow lWindow = new MainWindow())
            {
                lWindow.Ui(() => lWindow.Find<ListBox>("MonthListBox").SelectedIndex = 4);
                // A fresh window must not already show 77, or the later check would pass without
                // the load.
                Assert.NotEqual(77, lWindow.Ui(() => lWindow.Find<TrackBar>("NightLightIntensityTrackBar").Value));

                OpenFileDialog lDialog = lWindow.Field<OpenFileDialog>("OpenFileDialog");
                lWindow.Ui(() =>
                {
                    // What OpenTSButton_Click sets before the dialog shows.
                    lDialog.DefaultExt = "dpi";
                    lDialog.FileName = lPath;
                    MainWindow.Raise(lDialog, "OnFileOk", new CancelEventArgs());
                });

                // Blocks the checks below until InfoText2 holds the saved text.
                lWindow.WaitUntil(() => lWindow.Find<TextBox>("InfoText2").Text == "Pociag opozniony");
                lWindow.Ui(() =>
                {
                    Assert.Equal(13, lWindow.Find<NumericUpDown>("TimeDurationNumeric").Value);
                    Assert.False(lWindow.Find<CheckBox>("GPSSyncCheckBox").Checked);
                    Assert.Equal(3, lWindow.Find<ComboBox>("TimeAreaComboBox").SelectedIndex);
                    lWindow.Find<ListBox>("MonthListBox").SelectedIndex = 4;
                    Assert.Equal(77, lWindow.Find<TrackBar>("NightLightIntensityTrackBar").Value);
                    Assert.Equal("Alarm 1", lWindow.Find<TextBox>("AlarmText1").Text);
                    // InfoText1 was never set before saving, so it is expected to load as empty.
                    Assert.Equal("", lWindow.Find<TextBox>("InfoText1").Text);
                });
            }
        }
    }
}
