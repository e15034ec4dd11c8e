/*
 * Moves configuration data between this form's controls and the shared Configuration structures
 * (mBasicConfig, mAdvancedConfig, mDateTime and the combined mConfig), in both directions. Control
 * events copy edits into those structures and refresh the duration labels. The save handler
 * assembles mConfig and writes its bytes to a file; the open handler reads it back and refills the
 * form, or starts a firmware upgrade through FirmwareManager. Helpers convert IP and MAC addresses
 * between text and byte arrays, and several methods go through Invoke or BeginInvoke so they can
 * be called from threads other than the UI thread.
 */
using static DPIConfigurator.Configuration;
using DPIConfigurator.IP;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DPIConfigurator
{
    public partial class DPIConfigurator : Form
    {
        /// <summary>
        /// Function clears all the texts
        /// </summary>


        public void ResetTextsTab()
        {
            // Only direct children of each group box are visited, because Controls is not searched
            // recursively, so a text box nested inside a panel in the group keeps its text.
            foreach (Control lCtrl in AlarmTextsGroupBox.Controls)
            {
                TextBox lBox = lCtrl as TextBox;
                if (lBox != null)
                {
                    lBox.Text = "";
                }
            }
            foreach (Control lCtrl in InformationTextsGroupBox.Controls)
            {
                TextBox lBox = lCtrl as TextBox;
                if (lBox != null)
                {
                    lBox.Text = "";
                }
            }

            // Both scroll speeds go back to the SCROLL_SPEED_10s enum value and both slide modes
            // go back to the first list entry, so a cleared tab also has default text settings.
            AlarmTextSlideSpeedTrackBar.Value = (int)ScrollSpeed.SCROLL_SPEED_10s;
            InfoTextSlideSpeedTrackBar.Value = (int)ScrollSpeed.SCROLL_SPEED_10s;
            OverrideDWANumbersCheckBox.Checked = false;
            AlarmSlideModeComboBox.SelectedIndex = 0;
            InfoSlideModeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Function updates the currently selected month inside mBasicConfiguration structure
        /// </summary>
        private void UpdateSingleMonthData(object sender, EventArgs e)
        {
            // While mDisableEvents is set, control changes are not written back, so the form can
            // be filled by code without overwriting the stored month.
            if (mDisableEvents) return;

            // The record is built entirely from the current control values; the day and night
            // hours and minutes come from the time pickers, and the intensities come from the
            // track bars.
            Structures.MonthlyBrightness lMonthlyBrightness = new Structures.MonthlyBrightness();
            lMonthlyBrightness.mDayTimeStartH = (byte)DayTimePicker.Value.Hour;
            lMonthlyBrightness.mDayTimeStartM = (byte)DayTimePicker.Value.Minute;
            lMonthlyBrightness.mDayTimeIntensity = (byte)DayLightIntensityTrackBar.Value;
            lMonthlyBrightness.mNightTimeStartH = (byte)NightTimePicker.Value.Hour;
            lMonthlyBrightness.mNightTimeStartM = (byte)NightTimePicker.Value.Minute;
            lMonthlyBrightness.mNightTimeIntensity = (byte)NightLightIntensityTrackBar.Value;

            // The list position must follow the SelectedMonth enum order. An index that matches no
            // case, such as -1 when no month is selected, stores nothing and only refreshes the
            // labels.
            switch (MonthListBox.SelectedIndex)
            {
                case (int)SelectedMonth.JANUARY:
                    Configuration.mBasicConfig.mBrightnessSettings.mJanuary = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.FEBRUARY:
                    Configuration.mBasicConfig.mBrightnessSettings.mFebruary = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.MARCH:
                    Configuration.mBasicConfig.mBrightnessSettings.mMarch = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.APRIL:
                    Configuration.mBasicConfig.mBrightnessSettings.mApril = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.MAY:
                    Configuration.mBasicConfig.mBrightnessSettings.mMay = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.JUNE:
                    Configuration.mBasicConfig.mBrightnessSettings.mJune = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.JULY:
                    Configuration.mBasicConfig.mBrightnessSettings.mJuly = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.AUGUST:
                    Configuration.mBasicConfig.mBrightnessSettings.mAugust = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.SEPTEMBER:
                    Configuration.mBasicConfig.mBrightnessSettings.mSeptember = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.OCTOBER:
                    Configuration.mBasicConfig.mBrightnessSettings.mOctober = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.NOVEMBER:
                    Configuration.mBasicConfig.mBrightnessSettings.mNovember = lMonthlyBrightness;
                    break;
                case (int)SelectedMonth.DECEMBER:
                    Configuration.mBasicConfig.mBrightnessSettings.mDecember = lMonthlyBrightness;
                    break;
            }
            RefreshNotifications(this, null);
        }

        /// <summary>
        /// Function updates basic configuration inside mBasicConfig structure
        /// </summary>
        private void UpdateBasicConfiguration(object sender, EventArgs e)
        {
            // Decimal NumericUpDown values are cast straight to byte; a value outside 0–255 would
            // throw OverflowException here. Unlike UpdateSingleMonthData, this method does not
            // check mDisableEvents.
            Configuration.mBasicConfig.mBlinkTime = (byte)BlinkTimeNumeric.Value;
            Configuration.mBasicConfig.mNumberOfBlinks = (byte)NumberOfBlinksNumeric.Value;
            Configuration.mBasicConfig.mTemperatureDuration = (byte)TemperatureDurationNumeric.Value;
            Configuration.mBasicConfig.mTimeScreenDuration = (byte)TimeDurationNumeric.Value;
            Configuration.mBasicConfig.mDateScreenDuration = (byte)DateDurationNumeric.Value;
            Configuration.mBasicConfig.mErrorScreenDuration = (byte)ErrorDurationNumeric.Value;
            Configuration.mBasicConfig.SetGps(GPSSyncCheckBox.Checked);
            // Invoke runs the time zone read on the UI thread and waits for it; when this method
            // already runs on the UI thread, the delegate simply runs in place.
            this.Invoke(new Action(() =>
            {
                Configuration.mBasicConfig.SetTimeZone((byte)TimeAreaComboBox.SelectedIndex);

            }));
            Configuration.mBasicConfig.SetWorkWithPhoto(WorkOnPhotoCheckBox.Checked);
            // In photo mode the monthly brightness controls are disabled, so the disabled state
            // always matches the flag just stored.
            EnableDisableMonthForm(!WorkOnPhotoCheckBox.Checked);
            // Combo indexes are cast to byte; with the default unchecked arithmetic, an empty
            // selection (-1) becomes 255.
            Configuration.mBasicConfig.SetWorkOnBatteryDisplayMode((byte)WorkOnBatteryDispModeCB.SelectedIndex);            
            Configuration.mBasicConfig.mAlarmFontID = (byte)AlarmFontComboBox.SelectedIndex;
            Configuration.mBasicConfig.mInfoFontID = (byte)DateTimeAndTempFontComboBox.SelectedIndex;
            Configuration.mBasicConfig.mBuzzerSoundType= (byte)BuzzerSoundTypeComboBox.SelectedIndex;
            Configuration.mBasicConfig.mDeviceAddr = (byte)DeviceAddrNumeric.Value;

            // The IP fields are refreshed on every basic update, so the IP section never lags
            // behind the other values in mBasicConfig.
            UpdateIPConfiguration();

            RefreshNotifications(this, null);
        }

        /// <summary>
        /// Function updates ip configuration inside mBasicConfig structure
        /// </summary>
        private void UpdateIPConfiguration()
        {
            Configuration.mBasicConfig.SetIpEnabled(IPEnabledCheckBox.Checked);
            // An empty or malformed address text is stored as four zero bytes, which
            // GetIPAddressFromString returns on any parse failure.
            Configuration.mBasicConfig.mMyIpAddress = GetIPAddressFromString(MyIPAddressTextBox.Text);
            Configuration.mBasicConfig.mGatewayIP = GetIPAddressFromString(GatewayIPTextBox.Text);
            Configuration.mBasicConfig.mSubnetMask = GetIPAddressFromString(SubnetMaskTextBox.Text);
            Configuration.mBasicConfig.mListenPort = (ushort)ListenPortNumeric.Value;
            Configuration.mBasicConfig.SetReceiveFromAnyAddress(ReceiveAllRadioButton.Checked);
            Configuration.mBasicConfig.mFirstListenAddress = GetIPAddressFromString(FirstIPAddressTextBox.Text);
            Configuration.mBasicConfig.mSecondListenAddress = GetIPAddressFromString(SecondIPAddressTextBox.Text);
            Configuration.mBasicConfig.mThirdListenAddress = GetIPAddressFromString(ThirdIPAddressTextBox.Text);
            Configuration.mBasicConfig.mFourthListenAddress = GetIPAddressFromString(FourthIPAddressTextBox.Text);
            Configuration.mBasicConfig.mFifthListenAddress = GetIPAddressFromString(FifthIPAddressTextBox.Text);
            // An invalid MAC text is stored as six zero bytes rather than rejected.
            Configuration.mBasicConfig.mMACAddress = GetMACAddressFromString(MACAddressTextBox.Text);
        }

        /// <summary>
        /// Parses with IPAddress.TryParse and returns its bytes. Four zero bytes are returned on
        /// failure. An IPv6 text parses to 16 bytes, and a short form such as "1" is accepted as
        /// 0.0.0.1.
        /// </summary>
        private byte[] GetIPAddressFromString(string pIPAddress)
        {
            System.Net.IPAddress lIp;
            bool lIsParsed = System.Net.IPAddress.TryParse(pIPAddress, out lIp);
            if (lIsParsed == true)
            {
                return lIp.GetAddressBytes();
            }
            else
            {
                return new byte[4];
            }
        }

        private string GetStringFromIPAddress(byte[] pIPAddress)
        {
            if(pIPAddress == null) return "0.0.0.0";
            if (pIPAddress.Length != 4) return "0.0.0.0";
            return pIPAddress[0].ToString() + "." + pIPAddress[1].ToString() + "." + pIPAddress[2].ToString()
                + "." + pIPAddress[3].ToString();
        }

        /// <summary>
        /// Accepts only the form XX:XX:XX:XX:XX:XX with hex digits in either case. Any other input
        /// returns six zero bytes instead of throwing.
        /// </summary>
        private byte[] GetMACAddressFromString(string pMACAddress)
        {
            if(pMACAddress == null)
            {
                return new byte[6];
            }
            // Exactly five colons and a total length of 17 leave exactly twelve other characters
            // for the six two-digit bytes.
            int lCountSeps = pMACAddress.Count(sep => sep == ':');
            if (lCountSeps != 5) return new byte[6];
            if (pMACAddress.Length != 17) return new byte[6];

            for(int i = 0; i < pMACAddress.Length; ++i)
            {
                // The ranges are ASCII codes for '0'–'9', 'A'–'F' and 'a'–'f'; any other non-colon
                // character rejects the whole text.
                if((pMACAddress[i] >= 48 && pMACAddress[i] <= 57) || (pMACAddress[i] >= 65 && pMACAddress[i] <= 70)
                    || (pMACAddress[i] >= 97 && pMACAddress[i] <= 102) || pMACAddress[i] == ':')
                {
                    // character is correct
                } else return new byte[6];
            }
            // This pins each colon to its place, so a text like "0A1:B:..." with the right counts
            // but shifted separators is still rejected.
            if(pMACAddress[2] != ':' || pMACAddress[5] != ':' || pMACAddress[8] != ':'
                || pMACAddress[11] != ':' || pMACAddress[14] != ':')
            {
                return new byte[6];
            }

            // After the colons are removed, twelve hex characters remain. Each pair is parsed as
            // one byte, so "0a:1B:..." gives 0x0A, 0x1B and so on. Because of the checks above,
            // byte.Parse cannot fail here.
            string lTemp = pMACAddress.Replace(":", "");

            return new byte[6]
            {
                byte.Parse(lTemp.Substring(0,2), System.Globalization.NumberStyles.HexNumber),
                byte.Parse(lTemp.Substring(2,2), System.Globalization.NumberStyles.HexNumber),
                byte.Parse(lTemp.Substring(4,2), System.Globalization.NumberStyles.HexNumber),
                byte.Parse(lTemp.Substring(6,2), System.Globalization.NumberStyles.HexNumber),
                byte.Parse(lTemp.Substring(8,2), System.Globalization.NumberStyles.HexNumber),
                byte.Parse(lTemp.Substring(10,2), System.Globalization.NumberStyles.HexNumber)
            };
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits, so 10 becomes "0A". Null or a length
        /// other than 6 returns the fixed fallback text.
        /// </summary>
        private string GetStringFromMACAddress(byte[] pMACAddress)
        {
            if (pMACAddress == null) return "E0:FA:EC:00:00:00";
            if (pMACAddress.Length != 6) return "E0:FA:EC:00:00:00";

            return pMACAddress[0].ToString("X2") + ":" + pMACAddress[1].ToString("X2") + ":"
                + pMACAddress[2].ToString("X2") + ":" + pMACAddress[3].ToString("X2") + ":"
                + pMACAddress[4].ToString("X2") + ":" + pMACAddress[5].ToString("X2");
        }

        /// <summary>
        /// Function updates configuration with advanced info - texts from info and alarm tabpages
        /// </summary>
        private void SetAdvancedConfiguration()
        {
            // When the collection is null or empty, mDisplayTexts keeps its previous contents.
            Structures.Text[] lText = GetTextsCollection();
            if (lText == null) return;
            if (lText.Length <= 0) return;

            int i = 0;
            // Texts are copied into mDisplayTexts from slot 0 in collection order. Slots past the
            // collection's length keep whatever they held before.
            foreach (Structures.Text txt in lText)
            {
                Configuration.mAdvancedConfig.mDisplayTexts[i] = txt;
                ++i;
            }
        }

        /// <summary>
        /// Function loads information about texts from watch into advanced configuration struct, and displays them inside form
        /// </summary>

        private void GetAdvancedConfiguration()
        {
            // Counts in one pass and copies in a second, so the result array has exactly one entry
            // per active text. A text counts as active when its mText buffer holds any non-zero
            // byte.
            byte lCountActiveTexts = 0;
            foreach (var txt in Configuration.mAdvancedConfig.mDisplayTexts)
            {
                if (txt.mText.Count(i => i != 0) != 0)
                {
                    ++lCountActiveTexts;
                }
            }
            Structures.Text[] lActiveTexts = new Structures.Text[lCountActiveTexts];
            byte lTextsCount = 0;
            foreach (var txt in Configuration.mAdvancedConfig.mDisplayTexts)
            {
                if (txt.mText.Count(i => i != 0) != 0)
                {
                    lActiveTexts[lTextsCount] = txt;
                    ++lTextsCount;
                }
            }

            // The form is updated through Invoke, so this can be called off the UI thread, and it
            // returns only after the controls are filled.
            this.Invoke(new Action(() =>
            {
                DisplayTextsInForm(lActiveTexts);
            }));
        }

        /// <summary>
        /// Function loads texts into advanced configuration struct, and displays them inside form
        /// </summary>
        public void LoadTextsToForm(Structures.Text[] pTexts)
        {
            // Same two-pass filter as GetAdvancedConfiguration, but over the given array. Only the
            // form is updated; Configuration.mAdvancedConfig is not assigned here. A null pTexts
            // would throw in the first loop.
            byte lCountActiveTexts = 0;
            foreach (var txt in pTexts)
            {
                if (txt.mText.Count(i => i != 0) != 0)
                {
                    ++lCountActiveTexts;
                }
            }
            Structures.Text[] lActiveTexts = new Structures.Text[lCountActiveTexts];
            byte lTextsCount = 0;
            foreach (var txt in pTexts)
            {
                if (txt.mText.Count(i => i != 0) != 0)
                {
                    lActiveTexts[lTextsCount] = txt;
                    ++lTextsCount;
                }
            }

            this.Invoke(new Action(() =>
            {
                DisplayTextsInForm(lActiveTexts);
            }));
        }

        /// <summary>
        /// Function displays loaded texts in the form
        /// </summary>

        private void DisplayTextsInForm(Structures.Text[] pTexts)
        {
            // Each text is routed by its mTextType to a text box found by name. The slide mode and
            // speed controls are shared by all texts of one type, so the last text of each type
            // sets them.
            if (pTexts == null) return;
            if (pTexts.Length <= 0) return;

            foreach (var lText in pTexts)
            {
                Configuration.TEXT_TYPE lTextType = (Configuration.TEXT_TYPE)lText.mTextType;
                byte lTextNumber = lText.mTextNumber;
                // Decodes the buffer as ASCII and removes every NUL, so padding inside or after
                // the text disappears.
                string lLoadedText = (System.Text.Encoding.ASCII.GetString(lText.mText).Replace("\0", ""));
                string lTextControlName = "";

                if (lTextType == TEXT_TYPE.ALARM)
                {
                    // Loading any alarm text turns on the override check box.
                    OverrideDWANumbersCheckBox.Checked = true;
                    // Alarm text numbers start at 11 on the device side; number 11 maps to the box
                    // "AlarmText1" and number 12 to "AlarmText2".
                    lTextControlName = "AlarmText" + (lTextNumber - 10);
                    Control lTxtCtrl = FindControlByName(lTextControlName, AlarmTextsGroupBox);
                    if (lTxtCtrl == null)
                        continue;

                    TextBox lTxtBox = lTxtCtrl as TextBox;
                    if (lTxtBox == null) continue;
                    lTxtBox.Text = lLoadedText;
                    // An out-of-range scroll mode or speed makes SelectedIndex or Value throw
                    // ArgumentOutOfRangeException. The text box is already filled at that point;
                    // only the final success log is skipped.
                    try
                    {
                        AlarmSlideModeComboBox.SelectedIndex = lText.mScrollMode;
                        AlarmTextSlideSpeedTrackBar.Value = lText.mScrollSpeed;
                    }
                    catch
                    {
                        Log.AddToDebugLog("DisplayTextsInForm: cannot set AlarmTexts values");
                        continue;
                    }
                }
                else if (lTextType == TEXT_TYPE.INFO)
                {
                    // Info text numbers start at 0; number 0 maps to the box "InfoText1".
                    lTextControlName = "InfoText" + (lTextNumber + 1);
                    Control lTxtCtrl = FindControlByName(lTextControlName, InformationTextsGroupBox);
                    if (lTxtCtrl == null)
                        continue;

                    TextBox lTxtBox = lTxtCtrl as TextBox;
                    if (lTxtBox == null) continue;
                    lTxtBox.Text = lLoadedText;
                    try
                    {
                        InfoSlideModeComboBox.SelectedIndex = lText.mScrollMode;
                        InfoTextSlideSpeedTrackBar.Value = lText.mScrollSpeed;
                        Log.AddToDebugLog("Sucessfully loaded: text " + lLoadedText);
                    }
                    catch
                    {
                        Log.AddToDebugLog("DisplayTextsInForm: cannot set InfoTexts values");
                        continue;
                    }
                }
                else
                {
                    Log.AddToDebugLog("DisplayTextsInForm: unknown text type");
                    continue;
                }
                Log.AddToDebugLog("Sucessfully loaded: text " + lLoadedText);
            }
        }

        /// <summary>
        /// Help function for searching controls. Mostly used in iterations or when higher flexibility is required. 
        /// </summary>

        private Control FindControlByName(string pName, Control pContainerControl)
        {
            // Returns the first control with that name at any depth below the container, because
            // Controls.Find is called with searchAllChildren set to true. An empty container or no
            // match gives null.
            if (pContainerControl.Controls == null) return null;
            if (pContainerControl.Controls.Count <= 0) return null;

            Control[] controls = pContainerControl.Controls.Find(pName, true);
            if (controls == null) return null;

            if (controls.Length <= 0) return null;

            return controls[0];
        }

        /// <summary>
        /// Function used to display time in normal and cycle mode under each control. Updates when the value is changed.
        /// </summary>
        private void RefreshNotifications(object sender, EventArgs e)
        {
            // A duration of 0 shows the preset "no display" text for that screen. Other values are
            // shown as seconds, using quarter-second units through CalculateTimeInSeconds.
            if (ErrorDurationNumeric.Value == 0) NoErrorDisplayNotificationLabel.Text = mNoErrorStr;
            else NoErrorDisplayNotificationLabel.Text = CalculateTimeInSeconds((int)ErrorDurationNumeric.Value, false);


            if (TimeDurationNumeric.Value == 0) NoTimeDisplayNotificationLabel.Text = mNoTimeStr;
            else NoTimeDisplayNotificationLabel.Text = CalculateTimeInSeconds((int)TimeDurationNumeric.Value, false);


            if (DateDurationNumeric.Value == 0) NoDateDisplayNotificationLabel.Text = mNoDateStr;
            else NoDateDisplayNotificationLabel.Text = CalculateTimeInSeconds((int)DateDurationNumeric.Value, false);


            if (TemperatureDurationNumeric.Value == 0) NoTempDisplayNotificationLabel.Text = mNoTemperatureStr;
            else NoTempDisplayNotificationLabel.Text = CalculateTimeInSeconds((int)TemperatureDurationNumeric.Value, false);


            // Blink time is the only value shown as a cycle, split into two equal halves.
            if (BlinkTimeNumeric.Value == 0) NoBlinkingNotificationLabel.Text = mNoBlinkingStr;
            else NoBlinkingNotificationLabel.Text = CalculateTimeInSeconds((int)BlinkTimeNumeric.Value, true);


            // The intensity labels simply mirror the raw track bar values.
            DayLightIntensityValLabel.Text = DayLightIntensityTrackBar.Value.ToString();
            NightLightIntensityValLabel.Text = NightLightIntensityTrackBar.Value.ToString();
        }

        /// <summary>
        /// Supporting function used to calculate time in order to display it to the user
        /// </summary>
        private string CalculateTimeInSeconds(int pValue, bool pReturnCycle)
        {
            // Values are in quarter seconds, so 6 becomes 1.5 s. The decimal places follow
            // divisibility: 8 gives "2", 6 gives "1.5" and 5 gives "1.25", so no needless zeros
            // are shown.
            double temp = pValue * 0.25f;
            string lReturnVal = "";

            // In plain mode the text is the total time, such as "= 1.25s" for 5.
            if (pReturnCycle == false)
            {
                if (pValue % 4 == 0) lReturnVal = String.Format("{0:0}", temp);
                else if (pValue % 2 == 0) lReturnVal = String.Format("{0:0.0}", temp);
                else lReturnVal = String.Format("{0:0.00}", temp);
                return "= " + lReturnVal + "s";
            }

            // In cycle mode the time is halved into two labelled parts with one more decimal
            // place. For example, 6 gives 1.5 s, shown as 0.75 s and 0.75 s; 8 gives 1.0 s and 1.0
            // s.
            if (pValue % 4 == 0)
                lReturnVal = String.Format("{0:0.0} s zał./{1:0.0} s wył.", temp / 2.0d, temp / 2.0d);
            else if (pValue % 2 == 0)
                lReturnVal = String.Format("{0:0.00} s zał./{1:0.00} s wył.", temp / 2.0d, temp / 2.0d);
            else lReturnVal = String.Format("{0:0.000} s zał./{1:0.000} s wył.", temp / 2.0d, temp / 2.0d);
            return "= " + lReturnVal;
        }

        /// <summary>
        /// Supporting function used to calculate overall time of error display
        /// </summary>

        private string CalculateBlinkSequenceTime(int pBlinkTime, int pNumberOfBlinks)
        {
            // Total time is blink time times blink count in quarter seconds. For example, 3 × 4 =
            // 12 gives "= 3s", and 3 × 3 = 9 gives 2.25 s, shown as "= 2.25s". The number of
            // decimals is chosen from the product, as in CalculateTimeInSeconds.
            int lTemp = pBlinkTime * pNumberOfBlinks;
            double lSingleBlinkDuration = (pBlinkTime * pNumberOfBlinks * 0.25f);

            string lReturnVal = "";
            if (lTemp % 4 == 0) lReturnVal = String.Format("{0:0}", lSingleBlinkDuration);
            else if (lTemp % 2 == 0) lReturnVal = String.Format("{0:0.0}", lSingleBlinkDuration);
            else lReturnVal = String.Format("{0:0.00}", lSingleBlinkDuration);
            return "= " + lReturnVal + "s";
        }

        /// <summary>
        /// Function used to enable or disable month data given if the watch is in photo mode or not
        /// </summary>

        private void EnableDisableMonthForm(bool pEnabled)
        {
            // Only enables or disables the controls; the stored monthly values are not changed.
            DayTimePicker.Enabled = pEnabled;
            NightTimePicker.Enabled = pEnabled;
            DayLightIntensityTrackBar.Enabled = pEnabled;
            NightLightIntensityTrackBar.Enabled = pEnabled;
            MonthListBox.Enabled = pEnabled;
        }

        /// <summary>
        /// Event function used to save data inside file
        /// </summary>

        private void SaveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The order matters. Each section is first refreshed from the form and only then
            // copied into mConfig, so the bytes written reflect the current controls rather than
            // older values.
            string lPath = SaveFileDialog.FileName;
            UpdateBasicConfiguration(this, null);
            Configuration.mConfig.mBasicConfig = Configuration.mBasicConfig;
            // The clock written to the file is the time chosen on the form, converted to UTC.
            PrepareDateTimeStruct(out Configuration.mDateTime);
            Configuration.mConfig.mDateTimeConfig = Configuration.mDateTime;
            SetAdvancedConfiguration();
            Configuration.mConfig.mAdvancedConfig = Configuration.mAdvancedConfig;
            // The whole mConfig structure is converted to a byte image and written as one file.
            byte[] lByteWrite= Structures.GetBytes(Configuration.mConfig);
            FileManager.SaveFile(lPath, lByteWrite);
        }

        /// <summary>
        /// Function used when configuration file is selected from OpenFileDialog
        /// </summary>
        private void OpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string lPath = OpenFileDialog.FileName;
            int lDataLength = 0;
            byte[] lData = FileManager.ReadFile(lPath, out lDataLength);
            // The same dialog serves two purposes. Its DefaultExt, set before the dialog was
            // shown, decides whether the file is a configuration or a firmware image.
            if (OpenFileDialog.DefaultExt == DEFAULT_CONFIG_EXT)
            {
                // The file bytes are read back into a Config structure, and its three sections
                // replace the working copies before the form is refreshed from them.
                Configuration.mConfig = Structures.GetStruct<Structures.Config>(lData);
                Configuration.mBasicConfig = Configuration.mConfig.mBasicConfig;
                Configuration.mDateTime = Configuration.mConfig.mDateTimeConfig;
                Configuration.mAdvancedConfig = Configuration.mConfig.mAdvancedConfig;
                FormRefreshBasicConfiguration();
                UpdateDpiDateTime(Configuration.mDateTime);
                GetAdvancedConfiguration();
            }
            else if (OpenFileDialog.DefaultExt == DEFAULT_FIRMWARE_EXT)
            {
                // A new upgrade starts only when none is in progress; while mFirmwareMgr is set,
                // choosing a firmware file does nothing.
                if (mFirmwareMgr == null)
                {
                    // Send restart command
                    if (mConfigurator != null)
                    {
                        // PING and RESET are queued with 750 ms pauses, which block the UI thread,
                        // to give the serial worker time to send them and receive a reply.
                        mConfigurator.AddToQueue((int)Configuration.CMD.PING);
                        Thread.Sleep(750);
                        mConfigurator.AddToQueue((int)Configuration.CMD.RESET_CMD);
                        Thread.Sleep(750);
                        // When the serial port opened but no reset acknowledgement arrived, the
                        // user is asked to restart the device by hand before the upgrade goes on.
                        // When the port did not open, the upgrade is abandoned.
                        if (mConfigurator.mSerialInitializationResult == 0)
                        {
                            if (mConfigurator.mResetAckReceived == false)
                            {
                                System.Windows.Forms.MessageBox.Show("Wykonaj restart urządzenia, po czym kliknij przycisk OK", "Restart", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                mConfigurator.mResetAckReceived = false;
                            }
                        } else
                        {
                            mConfigurator.mResetAckReceived = false;
                            return;   
                        }
                    }
                    int lError = 0;
                    // Without a serial configurator the upgrade goes on with no port to stop and no
                    // firmware version from the device.
                    mFirmwareMgr = new FirmwareManager(this,lPath, mConfigurator != null ? mConfigurator.GetSerial() : null, (string)ComPortNumberComboBox.ComboBox.SelectedItem, out lError, mConfigurator != null && mConfigurator.mReceivedFirmwareVer);
                    // When construction reports an error, the manager is stopped and cleared so a
                    // later firmware selection can try again.
                    if(lError == 0)
                    {
                        mFirmwareMgr.StartUpgrade();
                    } else
                    {
                        mFirmwareMgr.Stop();
                        mFirmwareMgr = null;
                    }
                }
            }
        }

        /// <summary>
        /// Stops and releases the current upgrade, which lets OpenFileDialog_FileOk start another
        /// one.
        /// </summary>
        public void FirmwareUpgradeFinished()
        {
            if (mFirmwareMgr != null)
            {
                mFirmwareMgr.Stop();
            }
            mFirmwareMgr = null;
        }

        /// <summary>
        /// Function used to toggle display of time controls
        /// </summary>

        private void SystemRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two date pickers is enabled, matching the chosen time source that
            // PrepareDateTimeStruct reads.
            ManualDateTimePicker.Enabled = false;
            ActualSystemTimeDatePicker.Enabled = true;
        }
        private void ManualRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ManualDateTimePicker.Enabled = true;
            ActualSystemTimeDatePicker.Enabled = false;
        }

        internal void UpdateFirmwareAndHardwareVer(string pFirmwareVer, string pHardwareVer)
        {
            // BeginInvoke queues the label update on the UI thread without waiting, so a
            // background caller is not blocked.
            this.BeginInvoke(new Action(() =>
            {
                FirmwareVersionLbl.Text = pFirmwareVer;
                HardwareVersionLbl.Text = pHardwareVer;
                if (mAboutWindow != null)
                {
                    mAboutWindow.PassVersionInfo(pFirmwareVer, pHardwareVer);
                }
            }));
        }


        private void KeyDownEvent(object sender, KeyEventArgs e)
        {
            // The hidden commands need Ctrl+Shift+Alt together: D shows the debug form (if one
            // exists), R sends a restart, and Home opens the drawing form.
            if(e.KeyCode == Keys.D && e.Modifiers == (Keys.Shift | Keys.Control | Keys.Alt)
                && mDebugForm != null)
            {
                mDebugForm.Show();
            }
            if(e.Modifiers == (Keys.Shift | Keys.Control | Keys.Alt))
            {
                if(e.KeyCode == Keys.R)
                {
                    SendRestart();
                }
                if(e.KeyCode == Keys.Home)
                {
                    ShowDrawingForm();
                }
            }
            // Every key event that reaches this handler is marked handled, not only the key
            // combinations above.
            e.Handled = true;
        }

        private void ShowDrawingForm()
        {
            // The drawing form is created once and then reused, and it is shown modally each time.
            if(mDrawingForm == null)
            mDrawingForm = new DrawingForm(this);
            mDrawingForm.ShowDialog();
        }

        public void PassScreenToDPI(Structures.DisplayBuffer pDisplayBuffer)
        {
            // The buffer is stored in the shared Configuration before the command is queued. When
            // both connections exist, only the serial one receives it; with neither, nothing is
            // sent.
            Configuration.mDisplayBuffer = pDisplayBuffer;
            if(mConfigurator != null)
            {
                mConfigurator.AddToQueue((int)Configuration.CMD.WRITE_DISPLAY_BUFFER);
            } else if(mIPConfigurator != null)
            {
                mIPConfigurator.AddToQueue((int)Configuration.CMD.WRITE_DISPLAY_BUFFER);
            }
        }

        private void ShowToolTip(string pTitle, string pText, int pDuration, ToolTipIcon pIcon
            , Control pTipLocation)
        {
            this.BeginInvoke(new Action(() =>
            {
                // Every call sets all the balloon settings again, so earlier calls that used
                // different titles or icons leave nothing behind.
                mInfoToolTip.InitialDelay = 3000;
                mInfoToolTip.IsBalloon = true;
                mInfoToolTip.ToolTipTitle = pTitle;
                mInfoToolTip.ToolTipIcon = pIcon;
                mInfoToolTip.UseAnimation = true;
                mInfoToolTip.UseFading = true;

                Point lLocation = pTipLocation.Location;
                // The balloon is placed to the right of the control and one control height above
                // it. The position comes from the control's Location and is passed to Show
                // relative to the form.
                Point lTargetLocation = new Point(lLocation.X + pTipLocation.Width, lLocation.Y - pTipLocation.Height);
                mInfoToolTip.Show(pText, this, lTargetLocation, pDuration);
            }));
        }

        private void HideToolTip()
        {
            this.BeginInvoke(new Action(() =>
            {
                mInfoToolTip.Hide(this);
            }));
        }

        /// <summary>
        /// Reads the first 2048 bytes of the assembly file. The PE header offset is stored at byte
        /// 60. The COFF timestamp sits 8 bytes after the start of the PE signature and holds
        /// seconds since 1970-01-01 UTC. That time is then converted to the given time zone, or to
        /// the local zone.
        /// </summary>
        public static DateTime GetLinkerTime(Assembly assembly, TimeZoneInfo target = null)
        {
            var filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            var tz = target ?? TimeZoneInfo.Local;
            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }

        public void PrepareDateTimeStruct(out Structures.DateTime pDateTime)
        {
            Structures.DateTime lDateTime = new Structures.DateTime();
            DateTime lTempDateTime = new DateTime();
            // The picker value is local time and is converted to UTC. When neither radio button is
            // checked, the default DateTime (year 1, January 1) is used.
            if (SystemRadioButton.Checked)
            {
                lTempDateTime = TimeZoneInfo.ConvertTimeToUtc(ActualSystemTimeDatePicker.Value, TimeZoneInfo.Local);
            }
            else if (ManualRadioButton.Checked)
            {
                lTempDateTime = TimeZoneInfo.ConvertTimeToUtc(ManualDateTimePicker.Value, TimeZoneInfo.Local);
            }
            lDateTime.mYear = (ushort)lTempDateTime.Year;
            lDateTime.mMonth = (byte)lTempDateTime.Month;
            lDateTime.mMonthDay = (byte)lTempDateTime.Day;
            // The weekday follows .NET DayOfWeek numbering, where Sunday is 0 and Saturday is 6.
            lDateTime.mWeekDay = (byte)lTempDateTime.DayOfWeek;
            lDateTime.mHour = (byte)lTempDateTime.Hour;
            lDateTime.mMin = (byte)lTempDateTime.Minute;
            lDateTime.mSec = (byte)lTempDateTime.Second;
            pDateTime = lDateTime;
        }

        /// <summary>
        /// Update actual DPI date data only when requested by transceiver
        /// </summary>
        public void UpdateDpiDateTime(Structures.DateTime pDateTime)
        {
            // Invalid values are rejected before a DateTime is built, because the DateTime
            // constructor would otherwise throw on them.
            bool lRes = ValidateReceivedDateTime(pDateTime.mYear, pDateTime.mMonth, pDateTime.mMonthDay
                , pDateTime.mHour, pDateTime.mMin, pDateTime.mSec);
            if (lRes == false) //data validation failed
            {
                System.Windows.Forms.MessageBox.Show("Błąd danych zawierających datę i czas", "Błąd danych", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // The received fields are treated as UTC and shown in local time. An Unspecified
            // DateTime is accepted by ConvertTimeFromUtc as UTC.
            this.BeginInvoke(new Action(() =>
            {
                DateTime lDateTimeLocal = new DateTime(pDateTime.mYear, pDateTime.mMonth, pDateTime.mMonthDay,
                    pDateTime.mHour, pDateTime.mMin, pDateTime.mSec);
                DateTime lDateToDisp = TimeZoneInfo.ConvertTimeFromUtc(lDateTimeLocal, TimeZoneInfo.Local);
                ActualDPIDateTimePicker.Value = lDateToDisp;
            }));
        }

        private void WriteDateTimeButton_Click(object sender, EventArgs e)
        {
            // ProgrammingMode selects the channel: index 0 is serial, 1 is the line bus and 2 is
            // IP. A command goes out only when that channel's configurator exists.
            if (mConfigurator != null && ProgrammingMode.SelectedIndex == 0)
            {
                mConfigurator.AddToQueue((int)Configuration.CMD.SET_DATETIME);
            }
            if (mLineConfigurator != null && ProgrammingMode.SelectedIndex == 1)
            {
                // On the line bus, the clock sync is wrapped in enter-programming and
                // leave-programming commands. The destination address is the combo index plus one,
                // so the first entry is address 1.
                mLineConfigurator.AddToQueue(new byte[] { LineCommands.CMD_ENTER_PROG, (byte)(DestDeviceAddrComboBox.SelectedIndex + 1) });
                mLineConfigurator.AddToQueue(new byte[] { LineCommands.CMD_SYNC_DATETIME, (byte)(DestDeviceAddrComboBox.SelectedIndex + 1) });
                mLineConfigurator.AddToQueue(new byte[] { LineCommands.CMD_LEAVE_PROG, (byte)(DestDeviceAddrComboBox.SelectedIndex + 1) });
            }
            if (mIPConfigurator != null && ProgrammingMode.SelectedIndex == 2)
            {
                // The IP target and port are reloaded from the tool strip first; a non-zero result
                // cancels the send.
                if (mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text)
                    != 0) return;
                mIPConfigurator.AddToQueue((int)Configuration.CMD.SET_DATETIME);
            }
        }

        private void DateTimeReadButton_Click(object sender, EventArgs e)
        {
            // Unlike the write button, this does not look at ProgrammingMode. Each configurator
            // that exists gets the request, so the serial and IP channels can both be queried.
            if (mConfigurator != null) mConfigurator.AddToQueue((int)Configuration.CMD.GET_DATETIME);
            if (mIPConfigurator != null)
            {
                if (mIPConfigurator.ReloadAddress(DestIPAddressTextBox.Text, ComPortNumberComboBox.Text)
                    != 0) return;
                mIPConfigurator.AddToQueue((int)Configuration.CMD.GET_DATETIME);
            }
        }

        private void EnableComPortsListUpdate()
        {
            // These two methods only set mDoUpdateComList; the port list itself is not touched
            // here.
            mDoUpdateComList = true;
        }

        private void DisableComPortsListUpdate()
        {
            mDoUpdateComList = false;
        }

        private void SetupToolStripForSerialComm()
        {
            DestIPAddressTextBox.Visible = false;
            ComPortNumberComboBox.Text = "";
            // Items can be cleared only when no DataSource is bound, since clearing a data-bound
            // ComboBox throws ArgumentException.
            if (ComPortNumberComboBox.ComboBox.DataSource == null && ComPortNumberComboBox.Items.Count > 0)
            {
                ComPortNumberComboBox.Items.Clear();
            }

            // DropDownList limits the user to picking one of the listed ports.
            ComPortNumberComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ComPortNumberComboBox.Width = PORT_COMBOBOX_SERIAL_WIDTH;
        }

        private void SetupToolStripForIPComm()
        {
            DestIPAddressTextBox.Visible = true;
            // The DataSource is removed first so the items can be cleared and the box can take
            // free text.
            ComPortNumberComboBox.ComboBox.DataSource = null;
            if (ComPortNumberComboBox.Items.Count > 0)
                ComPortNumberComboBox.Items.Clear();
            // In IP mode this box holds the port number. It starts at 4000, and five characters
            // are enough for any port up to 65535.
            ComPortNumberComboBox.DropDownStyle = ComboBoxStyle.Simple;
            ComPortNumberComboBox.Text = "4000";
            ComPortNumberComboBox.Width = PORT_COMBOBOX_IP_WIDTH;
            ComPortNumberComboBox.MaxLength = 5;
        }
    }
}
