/*
 * Main configuration window for a display device. It fills the form's controls, keeps the static
 * Configuration.mBasicConfig structure in step with them, and turns button clicks into commands
 * for one of three transports: mConfigurator's command queue, the line configurator or the IP
 * configurator. Setup happens in two stages. The constructor creates helper windows and fills the
 * fixed lists, and OnShow loads defaults and starts a timer whose GuiRefresh callback keeps the
 * COM port list and the cached port name current. Several handlers check mConfigurator first, then
 * the line configurator, then the IP configurator. FormRefreshBasicConfiguration copies the
 * structure back into the controls, and FormClosingEvent stops the workers and the timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DPIConfigurator
{
    public partial class DPIConfigurator : Form
    {
        /// <summary>
        /// Last port name that GuiRefresh read from the COM combo box. It starts as an empty string
        /// and becomes null when nothing is selected, which is why ProgramThroughLine_Click tests
        /// for null before testing for "COM".
        /// </summary>
        private String mCurrentlySelectedPortNumber = "";

        /// <summary>
        /// Polish labels meaning no temperature, date, time or error display and no text blinking.
        /// </summary>
        private String mNoTemperatureStr = "brak wyświetlania temperatury";
        private String mNoDateStr = "brak wyświetlania daty";
        private String mNoTimeStr = "brak wyświetlania czasu";
        private String mNoErrorStr = "brak wyświetlania błędu";
        private String mNoBlinkingStr = "brak migania tekstu";

        /// <summary>
        /// Extensions are written without the dot, as FileDialog.DefaultExt expects; the config
        /// extension is also the save dialog's fixed default.
        /// </summary>
        private String DEFAULT_CONFIG_EXT = "dpi";
        private String DEFAULT_FIRMWARE_EXT = "upg";

        /// <summary>
        /// Gate that RefreshComList reads on every timer tick; while it is false, the port list and
        /// its selection are left untouched.
        /// </summary>
        private bool mDoUpdateComList = true;

        /// <summary>
        /// Order matters here: the debug form must exist before Log.SetDebugForm receives it, and
        /// FindProgramStartupPath must run before ConfigureFileDialogs reads
        /// FileManager.mProgramStartupPath as the dialogs' initial directory.
        /// </summary>
        public DPIConfigurator()
        {
            InitializeComponent();

            // With KeyPreview set, the form receives key events before the focused control does.
            KeyPreview = true;

            mDebugForm = new DebugForm();

            Log.SetDebugForm(mDebugForm, true);

            mConfigurator = new Configurator(this);

            FileManager.FindProgramStartupPath();

            mAboutWindow = new ProgramInfo(mApplicationVersion, this);

            mInfoToolTip = new ToolTip();

            // Both lists are filled before the form is shown, so their default selections already
            // exist when OnShow and the defaults touch them.
            InitializeTimeAreaComboBox();
            InitializeDestDevAddrComboBox();

            ConfigureFileDialogs();
        }

        /// <summary>
        /// Returns the queue-based configurator created in the constructor.
        /// </summary>
        public Configurator GetConfigurator()
        {
            return mConfigurator;
        }

        /// <summary>
        /// Fills the destination list with 1 to 254. Index 0 holds "1", so every caller turns
        /// SelectedIndex into an address by adding 1, for example index 253 gives address 254.
        /// </summary>
        private void InitializeDestDevAddrComboBox()
        {
            for (int i = 1; i < 255; i++)
            {
                DestDeviceAddrComboBox.Items.Add(i.ToString());
            }
			DestDeviceAddrComboBox.SelectedIndex = 0;		
        }
     
        /// <summary>
        /// Writes the link time of the running assembly to the debug log. Any exception from
        /// GetLinkerTime is logged with its full text instead of stopping OnShow.
        /// </summary>
        private void LogBuildDate()
        {
            try
            {
                DateTime buildDate = GetLinkerTime(Assembly.GetExecutingAssembly(), null);
				Log.AddToDebugLog("Application build time: " + buildDate.ToShortDateString() + " " + buildDate.ToLongTimeString());
            }
            catch (Exception E)
            {
				Log.AddToDebugLog("Cannot retrieve link time, reason: " + E.ToString());
            }
        }

        /// <summary>
        /// Runs when the form appears and does the setup that needs the window. It hides the IP tab
        /// and a programming mode entry, fills the COM and month lists, loads default
        /// configuration, starts the refresh timer and selects the first entry of each combo box.
        /// </summary>
        private void OnShow(object sender, EventArgs e)
        {
            // RemoveByKey looks the page up by its Name, and RemoveAt(2) needs at least three
            // items in ProgrammingMode or it throws ArgumentOutOfRangeException.
            PagesControl.TabPages.RemoveByKey("IPPage");
            ProgrammingMode.Items.RemoveAt(2);

            LogBuildDate();

            // The COM list must be filled before the timer starts, because each GuiRefresh tick
            // compares it with the system's port names.
            InitializeComList();
            InitializeMonthList();
            // The defaults go into Configuration.mBasicConfig only; the controls are not refreshed
            // from them at this point.
            FillStructuresWithDefaultData();

            // The timer is created with 500 as its interval and GuiRefresh as its callback.
            // GuiRefresh posts its work through BeginInvoke, so it does not depend on which thread
            // the timer uses to call it.
            mGuiTimer = new MMTimer(500, GuiRefresh);
            mGuiTimer.Start();

            SystemRadioButton.Select();

            // Each combo box gets its first entry so none starts blank;
            // FormRefreshBasicConfiguration later overwrites these from the configuration.
            WorkOnBatteryDispModeCB.SelectedIndex = 0;
            AlarmFontComboBox.SelectedIndex = 0;
            DateTimeAndTempFontComboBox.SelectedIndex = 0;
            BuzzerSoundTypeComboBox.SelectedIndex = 0;
            ProgrammingMode.SelectedIndex = 0;

            ProgramThroughLineTSButton.Enabled = false;

            // The slide speed handler is called with null arguments so that whatever it derives
            // from the slider is computed once at startup, before any user change.
            SlideSpeedChanged(null, null);

            ReceiveAllRadioButton.Checked = true;

            SetupTextsTab();

            if (mDebugForm != null)
            {
                InitializeDebugForm();
            }
        }

        /// <summary>
        /// Limits every information and alarm text box to 32 characters and resets each counter
        /// label to "0/32". Counter labels are found by "InfoTextCount" or "AlarmTextCount" inside
        /// their Name, so a label named otherwise is skipped.
        /// </summary>
        private void SetupTextsTab()
        {
            InfoSlideModeComboBox.SelectedIndex = 0;
            AlarmSlideModeComboBox.SelectedIndex = 0;

            // Only the group box's direct children are visited; a text box nested in another
            // container inside it keeps its old MaxLength.
            foreach (Control c in InformationTextsGroupBox.Controls)
            {
                TextBox t = c as TextBox;
                if (t != null)
                {
                    t.MaxLength = 32;
                }

                Label l = c as Label;
                if ((l != null) && (l.Name.Contains("InfoTextCount")))
                {
                    l.Text = "0/" + 32.ToString();
                }
            }

            foreach (Control c in AlarmTextsGroupBox.Controls)
            {
                TextBox t = c as TextBox;
                if (t != null)
                {
                    t.MaxLength = 32;
                }

                Label l = c as Label;
                if ((l != null) && (l.Name.Contains("AlarmTextCount")))
                {
                    l.Text = "0/" + 32.ToString();
                }
            }
        }

        /// <summary>
        /// Builds 25 entries for offsets -12 to +12, where index i shows i - 12. Index 0 is "UTC
        /// -12", 12 is "UTC +0" and 24 is "UTC +12". The stored time zone is this index, not the
        /// offset.
        /// </summary>
        private void InitializeTimeAreaComboBox()
        {
            TimeAreaComboBox.DropDownHeight = 80;

            for (int i = 0; i < 25; i++)
            {
                // Zero and positive offsets need the plus sign added; negative numbers already
                // carry their minus from ToString, giving "UTC -5".
                if (i - 12 >= 0)
                {
                    TimeAreaComboBox.Items.Add("UTC +" + (i - 12).ToString()); 
                }
                else
                {
                    TimeAreaComboBox.Items.Add("UTC " + (i - 12).ToString());
                }
            }

            TimeAreaComboBox.SelectedIndex = 13; // UTC+1 is the default value
        }

		/// <summary>
		/// Shows and at once hides the debug form at zero size, so its window gets created without
		/// appearing. It then restores the saved size and places the form 10 pixels right of the
		/// main window's right edge, at the same top.
		/// </summary>
		private void InitializeDebugForm()
		{
			int width = mDebugForm.Width;
			int height = mDebugForm.Height;

			mDebugForm.Height = 0;
			mDebugForm.Width = 0;
            mDebugForm.Show();
            mDebugForm.Hide();

            mDebugForm.Height = height;
            mDebugForm.Width = width;

            Point location = this.Location;
            location.X += this.Width + 10;
            mDebugForm.Location = location;
		}

        /// <summary>
        /// Timer callback. BeginInvoke queues the work on the form's thread without blocking the
        /// timer, so the controls are touched only there. Each tick refreshes the port list, caches
        /// the selected port name and, while the date page is open, sets the system time picker to
        /// the current time.
        /// </summary>
        private void GuiRefresh()
        {
            this.BeginInvoke(new Action(() =>
            {
                RefreshComList();
                // After RefreshComList rebinds the combo box, its items are the strings from
                // GetPortNames, so the String cast holds; with no selection, the field becomes
                // null.
                mCurrentlySelectedPortNumber = (String)ComPortNumberComboBox.SelectedItem;

                if (PagesControl.SelectedTab == DatePage)
                {
                    // The picker follows the clock only while its page is the selected tab.
                    ActualSystemTimeDatePicker.Value = DateTime.Now;
                }
            }));
        }

        /// <summary>
        /// FormRefreshMonthData maps SelectedIndex through Configuration.SelectedMonth, so the
        /// order of this list has to agree with that enum.
        /// </summary>
        private void InitializeMonthList()
        {
            MonthListBox.Items.Add("Styczeń");
            MonthListBox.Items.Add("Luty");
            MonthListBox.Items.Add("Marzec");
            MonthListBox.Items.Add("Kwiecień");
            MonthListBox.Items.Add("Maj");
            MonthListBox.Items.Add("Czerwiec");
            MonthListBox.Items.Add("Lipiec");
            MonthListBox.Items.Add("Sierpień");
            MonthListBox.Items.Add("Wrzesień");
            MonthListBox.Items.Add("Październik");
            MonthListBox.Items.Add("Listopad");
            MonthListBox.Items.Add("Grudzień");
        }

        /// <summary>
        /// Seeds COM1 to COM50 and selects COM1. The first timer tick replaces this list with the
        /// real port names whenever they differ, so a machine with only COM3 ends up with the
        /// single entry COM3.
        /// </summary>
        private void InitializeComList()
        {
            for (int i = 1; i < 51; i++)
            {
                ComPortNumberComboBox.Items.Add("COM" + (i).ToString());
            }
            ComPortNumberComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends a device reset. If mConfigurator exists, RESET_CMD is queued and the method
        /// returns at once, so the line and IP paths run only when mConfigurator is null.
        /// </summary>
        private void SendRestart()
        {
			if (mConfigurator != null)
			{
				mConfigurator.AddToQueue((int)Configuration.CMD.RESET_CMD);
				return;
			}

            if (mLineConfigurator != null)
            {
                // The line path restarts the device at the chosen address (index + 1) directly and
                // shows the restart tooltip only when the call returns 0; any other status shows
                // nothing here.
                int status = mLineConfigurator.RestartDevice((Byte)(DestDeviceAddrComboBox.SelectedIndex + 1));

                if (status == 0)
                {
                    ShowRestartOK();
                }
            }
            else if (mIPConfigurator != null)
            {
                // The IP path first reloads the destination from the address box and the COM combo
                // text; a nonzero status drops the reset.
                int status = mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text);

                if (status != 0)
                {
                    return;
                }

                mIPConfigurator.AddToQueue((int)Configuration.CMD.RESET_CMD);
            }
        }

        /// <summary>
        /// Offers to save before resetting. Whatever the answer or the save dialog's outcome, the
        /// structures return to defaults, and the form, texts tab and notifications are refreshed
        /// from them.
        /// </summary>
        private void NewTSButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Zapisać ostatnie zmiany?", "Zapis zmian", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.Yes)
            {
                // SaveTSButton_Click only shows the dialog and does not read its result.
                SaveTSButton_Click(SaveTSButton, e);
            }

            FillStructuresWithDefaultData();
            FormRefreshBasicConfiguration();
            ResetTextsTab();
            RefreshNotifications(this, null);
        }

        /// <summary>
        /// FileManager's startup path becomes both dialogs' initial directory. OpenFileDialog
        /// serves both configuration loading and firmware update, so each button sets its
        /// DefaultExt and Filter just before showing it. The save dialog is fixed to .dpi here and
        /// asks before overwriting a file.
        /// </summary>
        private void ConfigureFileDialogs()
        {
            OpenFileDialog.FileName = FileManager.mDefFirmwareFileName;
            OpenFileDialog.AddExtension = true;
            OpenFileDialog.InitialDirectory = FileManager.mProgramStartupPath;

            SaveFileDialog.FileName = FileManager.mDefConfigFileName;
            SaveFileDialog.InitialDirectory = FileManager.mProgramStartupPath;
            SaveFileDialog.AddExtension = true;
            SaveFileDialog.DefaultExt = DEFAULT_CONFIG_EXT;
            SaveFileDialog.OverwritePrompt = true;
            SaveFileDialog.Filter = "Pliki DPI (*.dpi)|*.dpi|Wszystkie pliki (*.*)|*.*";
        }

        /// <summary>
        /// Resets the file name to the default config name and switches the shared dialog to .dpi
        /// files; the dialog's result is not read here.
        /// </summary>
        private void OpenTSButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.FileName = FileManager.mDefConfigFileName;
            OpenFileDialog.DefaultExt = DEFAULT_CONFIG_EXT;
            OpenFileDialog.Filter = "Pliki DPI (*.dpi)|*.dpi|Wszystkie pliki (*.*)|*.*";
            OpenFileDialog.ShowDialog();
        }

        private void SaveTSButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog.ShowDialog();
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            AboutTSButton.PerformClick();
        }

        private void ExitTSButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Switches the shared open dialog to .upg firmware files and leaves FileName as it was.
        /// </summary>
        private void UpdateFirmwareButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.DefaultExt = DEFAULT_FIRMWARE_EXT;
            OpenFileDialog.Filter = "Pliki UPG (*.upg)|*.upg|Wszystkie pliki (*.*)|*.*";
            OpenFileDialog.ShowDialog();
        }

        /// <summary>
        /// Tooltip helpers: each one hides the current tip, then shows a new one anchored to a
        /// control. Results and errors stay for 5000, and mode and restart notices stay for 3000.
        /// </summary>
        public void ShowTransmitOK()
        {
            HideToolTip();
            ShowToolTip("Transmisja", "Transmisja zakończona powodzeniem", 5000, ToolTipIcon.Info, WriteButton);
        }

        public void ShowTransmitFailure()
        {
            HideToolTip();
            ShowToolTip("Transmisja", "Transmisja zakończona niepowodzeniem", 5000, ToolTipIcon.Error, WriteButton);
        }

        public void EnterServiceModeOK()
        {
            HideToolTip();
            ShowToolTip("Tryb serwisowy", "Włączenie trybu serwisowego", 3000, ToolTipIcon.Info, ServiceModeButton);
        }

        public void LeaveServiceModeOK()
        {
            HideToolTip();
            ShowToolTip("Tryb serwisowy", "Wyłączenie trybu serwisowego", 3000, ToolTipIcon.Info, ServiceModeButton);
        }

        public void ShowRestartOK()
        {
            HideToolTip();
            ShowToolTip("Restart", "Trwa restart urządzenia", 3000, ToolTipIcon.Warning, WriteButton);
        }

        public void ShowNoNetworkAvailable()
        {
            HideToolTip();
            ShowToolTip("IP", "Brak dostępnych połączeń sieciowych", 5000, ToolTipIcon.Error, WriteButton);
        }

        /// <summary>
        /// Picks the message from the combination of flags and anchors it to the field at fault,
        /// using the COM combo box's inner ComboBox for a port error. With both flags false, the
        /// old tip is hidden and no new one appears.
        /// </summary>
        public void ShowIPConfigurationError(Boolean pWrongIpAddress, Boolean pWrongPort)
        {
            HideToolTip();
            if (pWrongIpAddress == true && pWrongPort == false)
            {
                ShowToolTip("Błąd danych wejściowych", "Adres IP jest błędny", 5000, ToolTipIcon.Error, MyIPAddressTextBox);
            }
            else if (pWrongIpAddress == false && pWrongPort == true)
            {
                ShowToolTip("Błąd danych wejściowych", "Wprowadzono błędny numer portu", 5000, ToolTipIcon.Error, ComPortNumberComboBox.ComboBox);
            }
            else if (pWrongIpAddress == true && pWrongPort == true)
            {
                ShowToolTip("Błąd danych wejściowych", "Wprowadzony adres IP i numer portu są błędne", 5000, ToolTipIcon.Error, MyIPAddressTextBox);  
            }
        }

        /// <summary>
        /// Queues a read of the basic configuration, a ping and the texts. Unlike the write and
        /// restart handlers, this one does not return after the mConfigurator branch, so when both
        /// configurators exist, both get the three commands. The line configurator is not used.
        /// </summary>
        private void ReadTSButton_Click(object sender, EventArgs e)
        {
            if (mConfigurator != null)
            {
                mConfigurator.AddToQueue((int)Configuration.CMD.GET_BASIC_CONF);
                mConfigurator.AddToQueue((int)Configuration.CMD.PING);
                mConfigurator.AddToQueue((int)Configuration.CMD.READ_TEXTS);
            }

            if (mIPConfigurator != null)
            {
                // A nonzero status from ReloadAddress stops the handler before anything is queued
                // for IP.
                int status = mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text);

                if (status != 0)
                {
                    return;
                }

                mIPConfigurator.AddToQueue((int)Configuration.CMD.GET_BASIC_CONF);
                mIPConfigurator.AddToQueue((int)Configuration.CMD.PING);
                mIPConfigurator.AddToQueue((int)Configuration.CMD.READ_TEXTS);
            }
        }

        /// <summary>
        /// UpdateBasicConfiguration runs first, so whatever it does to the configuration happens
        /// before a command is queued or the line writer starts. ERASE_TEXTS is queued in both
        /// branches, and SET_TEXT_MSG follows it only when CheckNumberOfConfiguredTexts returns
        /// more than zero. With no texts, the queue gets SET_BASIC_CONFIG, PING and ERASE_TEXTS.
        /// </summary>
        private void WriteTSButton_Click(object sender, EventArgs e)
        {
            UpdateBasicConfiguration(this, null);
            
            if (mConfigurator != null)
            {
                mConfigurator.AddToQueue((int)Configuration.CMD.SET_BASIC_CONFIG);
				mConfigurator.AddToQueue((int)Configuration.CMD.PING);

                if (CheckNumberOfConfiguredTexts() > 0)
                {
	                mConfigurator.AddToQueue((int)Configuration.CMD.ERASE_TEXTS);
                    mConfigurator.AddToQueue((int)Configuration.CMD.SET_TEXT_MSG);
                }
                else
                {
					mConfigurator.AddToQueue((int)Configuration.CMD.ERASE_TEXTS);
                }
                return;
            }

            if (mLineConfigurator != null)
            {
                // The line transport is driven through the line button's handler, which repeats
                // the port checks and starts the writer.
                ProgramThroughLineTSButton.PerformClick();
                return;
            }

            if (mIPConfigurator != null)
            {
                int status = mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text);

                if (status != 0)
                {
                    return;
                }

                mIPConfigurator.AddToQueue((int)Configuration.CMD.SET_BASIC_CONFIG);
				mIPConfigurator.AddToQueue((int)Configuration.CMD.PING);

                if (CheckNumberOfConfiguredTexts() > 0)
                {
                    mIPConfigurator.AddToQueue((int)Configuration.CMD.ERASE_TEXTS);
                    mIPConfigurator.AddToQueue((int)Configuration.CMD.SET_TEXT_MSG);
                }
                else
                {
                    mIPConfigurator.AddToQueue((int)Configuration.CMD.ERASE_TEXTS);
                }
            }
        }

        /// <summary>
        /// Requires a cached port name that contains "COM"; a null or other name shows the error
        /// box. A writer is started only if the line configurator exists and has no mConfigWriter
        /// yet, so a click while one exists does nothing.
        /// </summary>
        private void ProgramThroughLine_Click(object sender, EventArgs e)
        {
            if (mCurrentlySelectedPortNumber == null)
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!mCurrentlySelectedPortNumber.Contains("COM"))
            {
                MessageBox.Show("Brak dostępnych portów COM", "Błąd inicjalizacji portu szeregowego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (mLineConfigurator != null && mLineConfigurator.mConfigWriter == null)
            {
                UpdateBasicConfiguration(this, null);
                // The destination address is the combo index plus one, which falls in 1 to 254.
                mLineConfigurator.StartConfigWriter((Byte)(DestDeviceAddrComboBox.SelectedIndex + 1));
            }
        }

        private void ServiceModeButton_Click(object sender, EventArgs e)
        {
            if (mConfigurator != null)
            {
                // mServiceModeState toggles between 0 and 1 on every click. On the line path it
                // toggles only when SetServiceMode succeeds.
                if (mServiceModeState == 0)
                {
                    // On this path the state flips as soon as the command is queued, before any
                    // reply from the device.
                    mConfigurator.AddToQueue((int)Configuration.CMD.SET_IN_SERVICE_MODE);
                    mServiceModeState = 1;
                }
                else if (mServiceModeState == 1)
                {
                    mConfigurator.AddToQueue((int)Configuration.CMD.EXIT_FROM_SERVICE_MODE);
                    mServiceModeState = 0;
                }
            }
            else if (mLineConfigurator != null)
            {
                // The status starts at -1, so it counts as failure unless a SetServiceMode call
                // replaces it.
                int status = -1;
                if (mServiceModeState == 0)
                {
                    status = mLineConfigurator.SetServiceMode(1, (Byte)(DestDeviceAddrComboBox.SelectedIndex + 1));

                    if (status == 0)
                    {
                        EnterServiceModeOK();
                        mServiceModeState = 1;
                    }
                }

                else if (mServiceModeState == 1)
                {
                    status = mLineConfigurator.SetServiceMode(0, (Byte)(DestDeviceAddrComboBox.SelectedIndex + 1));

                    if (status == 0)
                    {
                        LeaveServiceModeOK();
                        mServiceModeState = 0;
                    }
                }
            }
            else if (mIPConfigurator != null)
            {
                // As in the other IP handlers, a nonzero ReloadAddress status returns early and
                // leaves mServiceModeState unchanged.
                int status = mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text);

                if (status != 0)
                {
                    return;
                }

                if (mServiceModeState == 0)
                {
                    mIPConfigurator.AddToQueue((int)Configuration.CMD.SET_IN_SERVICE_MODE);
                    mServiceModeState = 1;
                }
                else if (mServiceModeState == 1)
                {
                    mIPConfigurator.AddToQueue((int)Configuration.CMD.EXIT_FROM_SERVICE_MODE);
                    mServiceModeState = 0;
                }
            }
        }

        /// <summary>
        /// Pings through the queue-based and IP transports, then opens the about window 130 pixels
        /// right of and 140 pixels below the main form's top-left corner. A failed IP address
        /// reload returns before the window is shown.
        /// </summary>
        private void AboutTSButton_Click(object sender, EventArgs e)
        {
			if (mConfigurator != null)
			{
                mConfigurator.AddToQueue((int)Configuration.CMD.PING);
			}

            if (mIPConfigurator != null)
            {
                int status = mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text);

                if (status != 0)
                {
                    return;
                }

                mIPConfigurator.AddToQueue((int)Configuration.CMD.PING);
            }

            int x, y;
            x = this.Location.X;
            y = this.Location.Y;

            x += 130;
            y += 140;

            mAboutWindow.Show();
            mAboutWindow.Location = new Point(x, y);
        }

        /// <summary>
        /// Returns the name cached by the last GuiRefresh tick. It is empty before the first tick
        /// and null when no port is selected.
        /// </summary>
        public String GetCurrentPortNumber()
        {
            return mCurrentlySelectedPortNumber;
        }

        /// <summary>
        /// Rebuilds the COM list only when its items differ from SerialPort.GetPortNames, then puts
        /// back the previously selected port by value. Rebinding through a BindingSource replaces
        /// all items with the port name array.
        /// </summary>
        private void RefreshComList()
        {
            // The timer can still fire while the form is closing; the disposed check and the
            // caught ObjectDisposedException cover a tick that arrives too late.
            if (!this.IsDisposed)
            {
                try
                {
                    if (mDoUpdateComList == true)
                    {
                        String[] strArray = new String[ComPortNumberComboBox.Items.Count];
                        ComPortNumberComboBox.Items.CopyTo(strArray, 0);
                        String currentSelectedComPort = "";
                        if (ComPortNumberComboBox.SelectedItem != null)
                        {
                            currentSelectedComPort = (String)ComPortNumberComboBox.SelectedItem;
                        }

                        String[] availablePorts = System.IO.Ports.SerialPort.GetPortNames();
                        // SequenceEqual compares element by element, so the same ports in a
                        // different order also count as a change and cause a rebind.
                        if (!strArray.SequenceEqual(availablePorts))
                        {
                            BindingSource bs = new BindingSource();
                            bs.DataSource = availablePorts;

                            ComPortNumberComboBox.ComboBox.DataSource = bs;
                        }

                        // An empty string means nothing was selected before the refresh, so the
                        // selection is left to the combo box.
                        if (currentSelectedComPort != "")
                        {
                            ComPortNumberComboBox.SelectedItem = currentSelectedComPort;
                        }
                    }

                }
                catch (ObjectDisposedException)
                {
                }
            }
            return;
        }

        /// <summary>
        /// Shuts down the helper windows and workers before the form closes. Cancel is set while
        /// shutdown runs and cleared at the end, so the close goes ahead only after every Stop call
        /// has returned. The about window's mAllowQuit flag is set before the workers stop.
        /// </summary>
        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;

            if (mDrawingForm != null)
            {
                mDrawingForm.Close();
            }

            if (mDebugForm != null)
            {
                mDebugForm.Stop();
            }

            mAboutWindow.mAllowQuit = true;

            if (mConfigurator != null)
            {
                mConfigurator.Stop();
            }

            if (mLineConfigurator != null)
            {
                mLineConfigurator.Stop();
            }

            if (mIPConfigurator != null)
            {
                mIPConfigurator.Stop();
            }

            // mGuiTimer is created in OnShow, so this line relies on the form having been shown.
            mGuiTimer.Stop();

            e.Cancel = false;
        }

        /// <summary>
        /// Loads defaults into the static Configuration structures: device address 1, blink and
        /// screen timings, GPS on, time zone index 13 (UTC +1 in TimeAreaComboBox), one day/night
        /// brightness pattern for every month, and network settings.
        /// </summary>
        private void FillStructuresWithDefaultData()
        {
            Configuration.mBasicConfig.mDeviceAddr = 1;

            Configuration.mBasicConfig.SetWorkWithPhoto(false);

            Configuration.mBasicConfig.mBlinkTime = 4;
            Configuration.mBasicConfig.mNumberOfBlinks = 3;
            Configuration.mBasicConfig.mTimeScreenDuration = 8;
            Configuration.mBasicConfig.mDateScreenDuration = 8;
            Configuration.mBasicConfig.mErrorScreenDuration = 8;
            Configuration.mBasicConfig.mTemperatureDuration = 8;
            Configuration.mBasicConfig.SetWorkOnBatteryDisplayMode(0);
            Configuration.mBasicConfig.SetGps(true);
            Configuration.mBasicConfig.SetTimeZone(13);
            Configuration.mBasicConfig.mAlarmFontID = 0;
            Configuration.mBasicConfig.mInfoFontID = 0;
            Configuration.mBasicConfig.mBuzzerSoundType = 0;


            // January's day period starts at 8:00 with intensity 0xC0, and its night period starts
            // at 20:00 with 0x10. Every other month is then assigned from January, so January has
            // to be complete first.
            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mDayTimeStartH = 8;
            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mDayTimeStartM = 0;
            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mDayTimeIntensity = 0xC0;

            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mNightTimeStartH = 20;
            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mNightTimeStartM = 0;
            Configuration.mBasicConfig.mBrightnessSettings.mJanuary.mNightTimeIntensity = 0x10;

            Configuration.mBasicConfig.mBrightnessSettings.mFebruary = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mMarch = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mApril = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mMay = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mJune = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mJuly = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mAugust = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mSeptember = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mOctober = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mNovember = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
            Configuration.mBasicConfig.mBrightnessSettings.mDecember = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;

            // Selecting the first month needs MonthListBox to be filled already, which OnShow does
            // before calling this method; on an empty list this assignment throws.
            MonthListBox.SelectedIndex = 0;

            Configuration.mBasicConfig.SetIpEnabled(true);
            Configuration.mBasicConfig.SetReceiveFromAnyAddress(true);

            // Network defaults: own address, gateway and mask in one private range, listen port
            // 4000, and all five allowed source addresses zeroed.
            Configuration.mBasicConfig.mMyIpAddress = new Byte[] { 192, 168, 0, 210 };
            Configuration.mBasicConfig.mGatewayIP = new Byte[] { 192, 168, 0, 1 };
            Configuration.mBasicConfig.mSubnetMask = new Byte[] { 255, 255, 255, 0 };
            Configuration.mBasicConfig.mListenPort = 4000;
            Configuration.mBasicConfig.mFirstListenAddress = new Byte[] { 0, 0, 0, 0 };
            Configuration.mBasicConfig.mSecondListenAddress = new Byte[] { 0, 0, 0, 0 };
            Configuration.mBasicConfig.mThirdListenAddress = new Byte[] { 0, 0, 0, 0 };
            Configuration.mBasicConfig.mFourthListenAddress = new Byte[] { 0, 0, 0, 0 };
            Configuration.mBasicConfig.mFifthListenAddress = new Byte[] { 0, 0, 0, 0 };

            // The first three MAC bytes are fixed and the last three are zero.
            Configuration.mBasicConfig.mMACAddress = new Byte[] { 0xe0, 0xfa, 0xec, 0, 0, 0 };

            // A new AdvancedConfig built with 0 is stored in both Configuration.mAdvancedConfig
            // and Configuration.mConfig.mAdvancedConfig, so the two fields start with the same
            // value.
            Configuration.mAdvancedConfig = new Structures.AdvancedConfig(0);
            Configuration.mConfig.mAdvancedConfig = Configuration.mAdvancedConfig;
        }

        /// <summary>
        /// Shows the selected month's brightness settings. The switch maps the MonthListBox index
        /// through Configuration.SelectedMonth. With no selection (index -1), or an index that no
        /// case matches, month stays a freshly built MonthlyBrightness.
        /// </summary>
        private void FormRefreshMonthData(object sender, EventArgs e)
        {
            Structures.MonthlyBrightness month = new Structures.MonthlyBrightness();
            switch (MonthListBox.SelectedIndex)
            {
                case (int)Configuration.SelectedMonth.JANUARY:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mJanuary;
                    break;
                case (int)Configuration.SelectedMonth.FEBRUARY:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mFebruary;
                    break;
                case (int)Configuration.SelectedMonth.MARCH:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mMarch;
                    break;
                case (int)Configuration.SelectedMonth.APRIL:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mApril;
                    break;
                case (int)Configuration.SelectedMonth.MAY:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mMay;
                    break;
                case (int)Configuration.SelectedMonth.JUNE:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mJune;
                    break;
                case (int)Configuration.SelectedMonth.JULY:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mJuly;
                    break;
                case (int)Configuration.SelectedMonth.AUGUST:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mAugust;
                    break;
                case (int)Configuration.SelectedMonth.SEPTEMBER:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mSeptember;
                    break;
                case (int)Configuration.SelectedMonth.OCTOBER:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mOctober;
                    break;
                case (int)Configuration.SelectedMonth.NOVEMBER:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mNovember;
                    break;
                case (int)Configuration.SelectedMonth.DECEMBER:
                    month = Configuration.mBasicConfig.mBrightnessSettings.mDecember;
                    break;
            }

            // Hour and minute are checked before the DateTime is built, because the constructor
            // throws on values such as hour 24. An invalid pair shows a warning and leaves the
            // picker on its previous time. The date part is fixed because only the time of day is
            // shown.
            bool valid = ValidateReceivedDateTime(2000, 1, 1, month.mDayTimeStartH, month.mDayTimeStartM, 0);
            if (valid == false)
            {
                MessageBox.Show("Błąd danych zawierających czasy dnia i nocy", "Błąd danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DateTime tempDateTime = new System.DateTime(2000, 1, 1, month.mDayTimeStartH, month.mDayTimeStartM, 0);
                DayTimePicker.Value = tempDateTime;
            }
            
            valid = ValidateReceivedDateTime(2000, 1, 1, month.mNightTimeStartH, month.mNightTimeStartM, 0);
            if(valid == false)
            {
                MessageBox.Show("Błąd danych zawierających czasy dnia i nocy", "Błąd danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DateTime tempDateTime = new System.DateTime(2000, 1, 1, month.mNightTimeStartH, month.mNightTimeStartM, 0);
                NightTimePicker.Value = tempDateTime;
            }

            // TrackBar.Value throws when the value lies outside Minimum..Maximum. The catch logs
            // this and leaves the bar where it was, as happens for an intensity above the bar's
            // Maximum.
            try
            {
                DayLightIntensityTrackBar.Value = month.mDayTimeIntensity;
            }
            catch
            {
                Log.AddToDebugLog("Day light brightness intensity out of range");
            }
            try
            {
                NightLightIntensityTrackBar.Value = month.mNightTimeIntensity;
            }
            catch
            {
                Log.AddToDebugLog("Night brightness intensity out of range");
            }
        }

        /// <summary>
        /// Range check on date and time parts before a DateTime is constructed from them. Day is
        /// limited only to 1..31, not by month length, which suffices for callers that pass a
        /// first-of-month date. For the Byte hour and minute, a value such as hour 24 or minute 60
        /// returns false.
        /// </summary>
        private bool ValidateReceivedDateTime(int pYear, int pMonth, int pDay, Byte pHour, Byte pMinute, int pSecond)
        {
            if (pYear < 1 || pYear > 9999)
            {
                return false;
            }
            if (pMonth < 1 || pMonth > 12)
            {
                return false;
            }
            if (pDay < 1 || pDay > 31)
            {
                return false;
            }
            if (pHour < 0 || pHour > 23)
            {
                return false;
            }
            if (pMinute < 0 || pMinute > 59)
            {
                return false;
            }
            if (pSecond < 0 || pSecond > 59)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies Configuration.mBasicConfig into the form's controls. Invoke runs the body on the
        /// form's thread and waits for it, so mDisableEvents stays set for the whole update and is
        /// cleared only after it ends. Each control write that can reject a value is wrapped, so
        /// one out-of-range setting is logged and the rest still load.
        /// </summary>
        public void FormRefreshBasicConfiguration()
        {
            mDisableEvents = true;
      
            this.Invoke(new Action(() =>
            {
                FormRefreshMonthData(MonthListBox, null);

                try
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum; the catch keeps the control's previous value.
                    NumberOfBlinksNumeric.Value = Configuration.mBasicConfig.mNumberOfBlinks;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported number of blinks value");
                }

                try
                {
                    BlinkTimeNumeric.Value = Configuration.mBasicConfig.mBlinkTime;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported blink time");
                }

                try
                {
                    TimeDurationNumeric.Value = Configuration.mBasicConfig.mTimeScreenDuration;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported time screen duration");
                }

                try
                {

                    DateDurationNumeric.Value = Configuration.mBasicConfig.mDateScreenDuration;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported date screen duration");
                }

                try
                {
                    TemperatureDurationNumeric.Value = Configuration.mBasicConfig.mTemperatureDuration;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported temperature duration");
                }

                try
                {
                    ErrorDurationNumeric.Value = Configuration.mBasicConfig.mErrorScreenDuration;
                }
                catch
                {
                    Log.AddToDebugLog("Unsupported error screen duration");
                }

                // The stored time zone is used directly as the combo index; a value past the last
                // index (24) leaves the selection unchanged.
                if (Configuration.mBasicConfig.GetTimeZone() <= TimeAreaComboBox.Items.Count - 1)
                {
                    TimeAreaComboBox.SelectedIndex = Configuration.mBasicConfig.GetTimeZone();
                }

                GPSSyncCheckBox.Checked = Configuration.mBasicConfig.GetGps();
                Log.AddToDebugLog("FormRefresh: GPS setting is " + Configuration.mBasicConfig.GetGps().ToString());

                WorkOnPhotoCheckBox.Checked = Configuration.mBasicConfig.GetWorkWithPhoto();
                EnableDisableMonthForm(!WorkOnPhotoCheckBox.Checked);

                try
                {
                    WorkOnBatteryDispModeCB.SelectedIndex = Configuration.mBasicConfig.GetWorkOnBatteryDisplayMode();
                }
                catch
                {
                    Log.AddToDebugLog("FormRefreshBasicConfiguration: GetWorkOnBatteryDisplayMode returned index out of bounds");
                }

                try
                {
                    AlarmFontComboBox.SelectedIndex = Configuration.mBasicConfig.mAlarmFontID;
                }
                catch
                {
                    Log.AddToDebugLog("FormRefreshBasicConfiguration: mAlarmFontId out of bounds");
                }

                try
                {
                    DateTimeAndTempFontComboBox.SelectedIndex = Configuration.mBasicConfig.mInfoFontID;
                }
                catch
                {
                    Log.AddToDebugLog("FormRefreshBasicConfiguration: mInfoFontID out of bounds");
                }

                try
                {
                    BuzzerSoundTypeComboBox.SelectedIndex = Configuration.mBasicConfig.mBuzzerSoundType;
                }
                catch
                {
                    Log.AddToDebugLog("FormRefreshBasicConfiguration: mBuzzerSoundType out of bounds");
                }

                FormRefreshIPConfiguration();

                // The device address must be 1..254, the same range as the destination list.
                // Anything else resets both the control and the stored value to 1, so this refresh
                // can change the configuration.
                if (Configuration.mBasicConfig.mDeviceAddr >= 1 && Configuration.mBasicConfig.mDeviceAddr <= 254)
                {
                    DeviceAddrNumeric.Value = Configuration.mBasicConfig.mDeviceAddr;
                }
                else
                {
                    DeviceAddrNumeric.Value = 1;
                    Configuration.mBasicConfig.mDeviceAddr = 1;
                }

                RefreshNotifications(this, null);
            }));  


            mDisableEvents = false;
        }

        /// <summary>
        /// Loads the IP tab: the enabled flag, the receive mode, own address, mask and gateway, the
        /// listen port, the five allowed source addresses and the MAC address. Each byte array is
        /// turned into text by the GetString helpers. Called from inside
        /// FormRefreshBasicConfiguration's Invoke, so it runs on the form's thread there.
        /// </summary>
        private void FormRefreshIPConfiguration()
        {
            IPEnabledCheckBox.Checked = Configuration.mBasicConfig.GetIpEnabled();
            Boolean receiveFromAnyAddress = Configuration.mBasicConfig.GetReceiveFromAnyAddress();

            // Only one of the two radio buttons is checked here; WinForms unchecks the other
            // automatically when both share a container.
            if (receiveFromAnyAddress == true)
            {
                ReceiveAllRadioButton.Checked = true;
            }
            else
            {
                ReceiveFromListRadioButton.Checked = true;
            }

            MyIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mMyIpAddress);
            SubnetMaskTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mSubnetMask);
            GatewayIPTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mGatewayIP);

            try
            {
                // A listen port outside the numeric control's range is logged, and the control
                // keeps its previous value.
                ListenPortNumeric.Value = Configuration.mBasicConfig.mListenPort;
            }
            catch
            {
                Log.AddToDebugLog("Listen port value out of range");
            }

            FirstIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mFirstListenAddress);
            SecondIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mSecondListenAddress);
            ThirdIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mThirdListenAddress);
            FourthIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mFourthListenAddress);
            FifthIPAddressTextBox.Text = GetStringFromIPAddress(Configuration.mBasicConfig.mFifthListenAddress);

            MACAddressTextBox.Text = GetStringFromMACAddress(Configuration.mBasicConfig.mMACAddress);
        }
    }
}
