/*
 * Switches the form between serial (index 0), line (1) and IP (2) programming:
 * SetupProgrammingInterface enables the matching controls, and ProgrammingModeChanged stops and
 * clears the configurators the new mode does not use, then creates the one it needs if none
 * exists. The text-box handlers work on numbered InfoText and AlarmText boxes, found by name
 * suffix. They move focus between boxes when one fills to 32 characters or empties, and keep a
 * matching count label up to date. GetTextsCollection first sizes its result with
 * CheckNumberOfConfiguredTexts and then fills it with the same filters. It reads control values
 * through Invoke, so it can be called from a non-UI thread. The remaining handlers only enable or
 * disable groups of controls from a checkbox or radio button.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using DPIConfigurator.IP;

namespace DPIConfigurator
{
    public partial class DPIConfigurator : Form
    {
        /// <summary>
        /// Sets up program interface depending on used programming mode
        /// </summary>
        /// <param name="pProgrammingMode">programming mode</param>
        private void SetupProgrammingInterface(int pProgrammingMode)
        {
            // Setup for serial comm programming
            if (pProgrammingMode == 0)
            {
                // Serial and line modes share the same tool strip setup and COM port list refresh;
                // they differ only in which buttons are usable below.
                SetupToolStripForSerialComm();
                EnableComPortsListUpdate();

                ReadButton.Enabled = true;
                ReadTSButton.Enabled = true;
                WriteTSButton.Enabled = true;
                DeviceAddrNumeric.Enabled = true;
                DeviceAddrNotificationLabel.Visible = false;
                DestDeviceAddrComboBox.Visible = false;
                // Programming through the line is offered only in line mode, where the destination
                // device is picked from DestDeviceAddrComboBox instead of DeviceAddrNumeric.
                ProgramThroughLineTSButton.Enabled = false;
                FirmwareUpdateTSButton.Enabled = true;
                UpdateFirmwareButton.Enabled = true;
                AboutButton.Enabled = true;
            }
            // Setup for line programming
            else if (pProgrammingMode == 1)
            {
                SetupToolStripForSerialComm();
                EnableComPortsListUpdate();
                
                // In line mode, reading, direct writing, firmware update and About are all
                // disabled.
                ReadTSButton.Enabled = false;
                ReadButton.Enabled = false;
                WriteTSButton.Enabled = false;
                DeviceAddrNumeric.Enabled = false;
                DeviceAddrNotificationLabel.Visible = true;
                DestDeviceAddrComboBox.Visible = true;
                ProgramThroughLineTSButton.Enabled = true;
                FirmwareUpdateTSButton.Enabled = false;
                UpdateFirmwareButton.Enabled = false;
                AboutButton.Enabled = false;
            }
            // Setup for IP programming
            else if (pProgrammingMode == 2)
            {
                // IP mode stops the COM port list refresh before switching the tool strip, the
                // reverse of the serial and line branches.
                DisableComPortsListUpdate();
                SetupToolStripForIPComm();

                // This branch never sets FirmwareUpdateTSButton, so it keeps the state the
                // previous mode left: enabled after serial mode, disabled after line mode.
                ReadTSButton.Enabled = true;
                ReadButton.Enabled = true;
                WriteTSButton.Enabled = true;
                DeviceAddrNumeric.Enabled = true;
                DeviceAddrNotificationLabel.Visible = false;
                DestDeviceAddrComboBox.Visible = false;
                ProgramThroughLineTSButton.Enabled = false;
                UpdateFirmwareButton.Enabled = false;
                AboutButton.Enabled = true;
            }
        }

        /// <summary>
        /// Called when programming mode is changed
        /// </summary>
        private void ProgrammingModeChanged(object sender, EventArgs e)
        {
            // The interface is rearranged before the configurators are swapped. An index outside 0
            // to 2 changes neither.
            SetupProgrammingInterface(ProgrammingMode.SelectedIndex);
            // Serial -> 0
            if(ProgrammingMode.SelectedIndex == 0)
            {
                // Each configurator the new mode does not use is stopped before its reference is
                // dropped, so its Stop runs while it is still reachable.
                if (mLineConfigurator != null)
                {
                    mLineConfigurator.Stop();
                    mLineConfigurator = null;
                }
                if (mIPConfigurator != null)
                {
                    mIPConfigurator.Stop();
                    mIPConfigurator = null;
                }

                // An existing serial configurator is kept rather than recreated; one is created
                // only when the field is null.
                if (mConfigurator == null)
                {
                    mConfigurator = new Configurator(this);
                }
            }
            // Line -> 1
            else if(ProgrammingMode.SelectedIndex == 1)
            {
                if (mConfigurator != null)
                {
                    mConfigurator.Stop();
                    mConfigurator = null;
                }
                if (mIPConfigurator != null)
                {
                    mIPConfigurator.Stop();
                    mIPConfigurator = null;
                }

                // Selecting line mode again while a LineConfigurator exists reuses it.
                if (mLineConfigurator == null)
                {
                    mLineConfigurator = new LineConfigurator(this);
                }
            }
            // Ethernet -> 2
            else if (ProgrammingMode.SelectedIndex == 2)
            {
                // Only the serial configurator is stopped before the IP one is created; the line
                // configurator is stopped afterwards, at the end of this branch.
                if (mConfigurator != null)
                {
                    mConfigurator.Stop();
                    mConfigurator = null;
                }

                if (mIPConfigurator == null)
                {
                    IPAddress lDPIAddress;

                    bool lDPIIPInvalid = false, lPCIPsInvalid = false;
                    lDPIIPInvalid = IPAddress.TryParse(DestIPAddressTextBox.Text, out lDPIAddress) == false;

                    // The device port is always the default from IPFunctionality; nothing on the
                    // form overrides it.
                    UInt16 lDevicePort = IPFunctionality.DEFAULT_IP_PORT;

                    if (lDPIIPInvalid || lPCIPsInvalid)
                    {
                        // On an invalid address, mIPConfigurator stays null, and the serial and
                        // line configurators are still stopped below, so no configurator is active
                        // after this call.
                        ShowIPConfigurationError(lDPIIPInvalid, lPCIPsInvalid);
                    }
                    else
                    {
                        // The original text is passed rather than the parsed lDPIAddress.
                        mIPConfigurator = new IPConfigurator(this,
                                                                DestIPAddressTextBox.Text,
                                                                lDevicePort);
                    }
                }

                if (mLineConfigurator != null)
                {
                    mLineConfigurator.Stop();
                    mLineConfigurator = null;
                }
            }
        }

        /// <summary>
        /// Called after scroll speed change
        /// </summary>
        private void SlideSpeedChanged(object sender, EventArgs e)
        {
            // The trackbar value is inverted for display: a value of 1 shows 100, and 51 shows 50.
            // GetTextsCollection sends the raw trackbar value, not this displayed number.
            InfoSlideSpeedValueLabel.Text = (101 - InfoTextSlideSpeedTrackBar.Value).ToString();
            AlarmSlideSpeedValueLabel.Text = (101 - AlarmTextSlideSpeedTrackBar.Value).ToString();
        }

        /// <summary>
        /// Called when key in Textbox is pressed
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments</param>
        private void InfoText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TextBox lSenderTextBox = sender as TextBox;
            if (lSenderTextBox == null)
                return;

            // Obtain textbox number
            string lSenderName = lSenderTextBox.Name;
            // The box number comes from the control name, so "InfoText3" gives 3. A box using this
            // handler under another name makes Convert.ToInt32 throw a FormatException.
            string lSenderNumberString = lSenderName.Replace("InfoText", "");
            int lNumber = Convert.ToInt32(lSenderNumberString);

            // InfoScroll can scroll texts in straight order
            // So if textbox is full and backspace / delete is not pressed
            // Then go to next textbox
            if (lSenderTextBox.Text.Length == 32 || lSenderTextBox.Text.Length == 0)
            {
                // Focus moves forward only from boxes 1 to 4, when the box is full at 32
                // characters and the key is not Back or Delete. It moves back only from box 2 or
                // higher, when the box is empty and Back or Delete is pressed. For example, a
                // letter typed in a full InfoText3 moves focus to InfoText4, while Back in an
                // empty InfoText3 moves it to InfoText2. Any other case returns without changing
                // focus.
                if ((lNumber < 5) && ((lSenderTextBox.Text.Length) == 32) && (e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Delete))
                    lNumber++;
                else if ((lNumber > 1) && (lSenderTextBox.Text.Length == 0) && ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete)))
                    lNumber--;
                else
                    return;

                // Variable lNumber was changed
                string lNextName = "InfoText" + lNumber.ToString();
                // The search includes nested controls. If no control has the target name, or it is
                // not a TextBox, focus stays where it is.
                Control[] lControls = this.InformationTextsGroupBox.Controls.Find(lNextName, true);
                if (lControls == null)
                    return;
                if (lControls.Length <= 0)
                    return;
                Control lControl = lControls[0];
                TextBox lCNTextBox = lControl as TextBox;
                if (lCNTextBox == null)
                    return;
                lCNTextBox.Focus();
            }
        }

        /// <summary>
        /// Called after text change in Textbox
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments</param>
        private void InfoText_TextChanged(object sender, EventArgs e)
        {
            TextBox lSenderTextBox = sender as TextBox;
            if (lSenderTextBox == null)
                return;

            // Obtain textbox number
            string lSenderName = lSenderTextBox.Name;
            string lSenderNumberString = lSenderName.Replace("InfoText", "");
            int lNumber = Convert.ToInt32(lSenderNumberString);

            // The count label is paired by number, so InfoText2 updates InfoTextCount2 with text
            // such as "12/32".
            string lCountLabelName = "InfoTextCount" + lNumber.ToString();
            Control[] lControls = this.InformationTextsGroupBox.Controls.Find(lCountLabelName, true);
            if (lControls != null && lControls.Length > 0)
            {
                Label lControl = lControls[0] as Label;
                if (lControl != null)
                {
                    lControl.Text = lSenderTextBox.Text.Length.ToString() + "/" + 32.ToString();
                }
            }
        }

        /// <summary>
        /// Called when key in Textbox is pressed
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments</param>
        private void AlarmText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Alarm boxes follow the same numbering and focus rules as the info boxes, but the
            // search is limited to AlarmTextsGroupBox.
            TextBox lSenderTextBox = sender as TextBox;
            if (lSenderTextBox == null)
                return;

            // Obtain textbox number
            string lSenderName = lSenderTextBox.Name;
            string lSenderNumberString = lSenderName.Replace("AlarmText", "");
            int lNumber = Convert.ToInt32(lSenderNumberString);

            // InfoScroll can scroll texts in straight order
            // So if textbox is full and backspace / delete is not pressed
            // Then go to next textbox
            if (lSenderTextBox.Text.Length == 32 || lSenderTextBox.Text.Length == 0)
            {
                // The same 1 to 5 bounds and 32-character limit as the info boxes apply.
                if ((lNumber < 5) && ((lSenderTextBox.Text.Length) == 32) && (e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Delete))
                    lNumber++;
                else if ((lNumber > 1) && (lSenderTextBox.Text.Length == 0) && ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete)))
                    lNumber--;
                else
                    return;

                // Variable lNumber was changed
                string lNextName = "AlarmText" + lNumber.ToString();
                Control[] lControls = this.AlarmTextsGroupBox.Controls.Find(lNextName, true);
                if (lControls == null)
                    return;
                if (lControls.Length <= 0)
                    return;
                Control lControl = lControls[0];
                TextBox lCNTextBox = lControl as TextBox;
                if (lCNTextBox == null)
                    return;
                lCNTextBox.Focus();
            }
        }

        /// <summary>
        /// Called after text change in Textbox
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments</param>
        private void AlarmText_TextChanged(object sender, EventArgs e)
        {
            TextBox lSenderTextBox = sender as TextBox;
            if (lSenderTextBox == null)
                return;

            // Obtain textbox number
            string lSenderName = lSenderTextBox.Name;
            string lSenderNumberString = lSenderName.Replace("AlarmText", "");
            int lNumber = Convert.ToInt32(lSenderNumberString);

            // A missing count label or a control that is not a Label is ignored silently.
            string lCountLabelName = "AlarmTextCount" + lNumber.ToString();
            Control[] lControls = this.AlarmTextsGroupBox.Controls.Find(lCountLabelName, true);
            if (lControls != null && lControls.Length > 0)
            {
                Label lControl = lControls[0] as Label;
                if (lControl != null)
                {
                    lControl.Text = lSenderTextBox.Text.Length.ToString() + "/" + 32.ToString();
                }
            }
        }

        /// <summary>
        /// Gets number of configured texts in DPI
        /// </summary>
        /// <returns></returns>
        public byte CheckNumberOfConfiguredTexts()
        {
            // The count decides the array size in GetTextsCollection, so the filters here must
            // match the ones used there.
            byte lTextsAmount = 0;

            // Alarm texts count only while OverrideDWANumbersCheckBox is checked; otherwise only
            // info texts are counted.
            if (this.OverrideDWANumbersCheckBox.Checked)
            {
                // foreach over Controls visits direct children only, so text boxes nested inside
                // further containers are not counted. Empty boxes are skipped.
                foreach (Control lControl in AlarmTextsGroupBox.Controls)
                {
                    TextBox lTextBox = lControl as TextBox;
                    if (lTextBox != null && lTextBox.Text != "")
                    {
                        lTextsAmount++;
                    }
                }
            }

            foreach (Control lControl in InformationTextsGroupBox.Controls)
            {
                TextBox lTextBox = lControl as TextBox;
                if (lTextBox != null && lTextBox.Text != "")
                {
                    lTextsAmount++;
                }
            }
            return lTextsAmount;
        }

        /// <summary>
        /// Collects information from form text boxes and puts it into Structures.Text array
        /// </summary>
        /// <returns>Result texts array or null if error occured</returns>
        public Structures.Text[] GetTextsCollection()
        {
            // A zero count returns null rather than an empty array, so callers must test for null.
            byte lTextsAmount = CheckNumberOfConfiguredTexts();

            if (lTextsAmount == 0)
                return null;

            // Alarm texts fill the array first, followed by info texts, each in the order their
            // group's Controls collection lists them.
            Structures.Text[] lTextStructs = new Structures.Text[lTextsAmount];
            byte lTextCounter = 0;

            foreach (Control lControl in AlarmTextsGroupBox.Controls)
            {
                TextBox lTextBox = lControl as TextBox;
                if (lTextBox != null && OverrideDWANumbersCheckBox.Checked)
                {
                    if (lTextBox.Text != "")
                    {
                        lTextStructs[lTextCounter] = new Structures.Text(0);

                        // The initial one-byte array only gives the variable a value before the
                        // lambda. Invoke waits for the delegate to finish, so the encoded text is
                        // in place by the length check below.
                        byte[] lTextBytes = new byte[1];
                        // called on main thread, by delegate
                        this.Invoke(new Action(() =>
                        {
                            // Brightness is always sent as 255. The scroll settings are the alarm
                            // controls' raw values.
                            lTextStructs[lTextCounter].mBrightness = 255;
                            lTextStructs[lTextCounter].mScrollMode = (byte)AlarmSlideModeComboBox.SelectedIndex;
                            lTextStructs[lTextCounter].mScrollSpeed = (byte)AlarmTextSlideSpeedTrackBar.Value;
                            // Alarm numbers are shifted by 10, so AlarmText1 is sent as 11 and
                            // AlarmText5 as 15.
                            lTextStructs[lTextCounter].mTextNumber = (byte)(Convert.ToByte(lTextBox.Name.Replace("AlarmText", "")) + 10);
                            // Encoding.ASCII writes one byte per character, replacing non-ASCII
                            // characters with '?', so the byte length equals the text length.
                            lTextBytes = Encoding.ASCII.GetBytes(lTextBox.Text);
                        }));

                        // save data to structure
                        lTextStructs[lTextCounter].mTextType = (byte)Configuration.TEXT_TYPE.ALARM;

                        // A text over 32 bytes is only logged. lTextCounter is not advanced, so
                        // the next text overwrites this slot, and the last entry of the array
                        // stays as created by the constructor.
                        if (lTextBytes.Length < 0 || lTextBytes.Length > 32)
                        {
                            Log.AddToDebugLog("Error during alarm text conversion: len out of range");
                        }
                        else
                        {
                            // Only the text's own bytes are copied into mText; bytes beyond that
                            // length are not written here.
                            Buffer.BlockCopy(lTextBytes, 0, lTextStructs[lTextCounter].mText, 0, lTextBytes.Length);
                            lTextCounter++;
                        }
                    }
                }
            }

            // Info boxes are collected whether or not the override checkbox is checked.
            foreach (Control lControl in InformationTextsGroupBox.Controls)
            {
                TextBox lTextBox = lControl as TextBox;
                if (lTextBox != null)
                {
                    if (lTextBox.Text != "")
                    {
                        lTextStructs[lTextCounter] = new Structures.Text(0);

                        byte[] lTextBytes = new byte[1];
                        // called on main thread, by delegate
                        this.Invoke(new Action(() =>
                        {
                            lTextStructs[lTextCounter].mBrightness = 255;
                            lTextStructs[lTextCounter].mScrollMode = (byte)InfoSlideModeComboBox.SelectedIndex;
                            lTextStructs[lTextCounter].mScrollSpeed = (byte)InfoTextSlideSpeedTrackBar.Value;
                            // Info numbers are zero-based: InfoText1 is sent as 0 and InfoText5 as
                            // 4.
                            lTextStructs[lTextCounter].mTextNumber = (byte)(Convert.ToByte(lTextBox.Name.Replace("InfoText", "")) - 1);
                            lTextBytes = Encoding.ASCII.GetBytes(lTextBox.Text);
                        }));

                        lTextStructs[lTextCounter].mTextType = (byte)Configuration.TEXT_TYPE.INFO;
                        
                        if (lTextBytes.Length < 0 || lTextBytes.Length > 32)
                        {
                            Log.AddToDebugLog("Error during info text conversion: len out of range");
                        }
                        else
                        {
                            Buffer.BlockCopy(lTextBytes, 0, lTextStructs[lTextCounter].mText, 0, lTextBytes.Length);
                            lTextCounter++;
                        }
                    }
                }
            }
            return lTextStructs;
        }

        /// <summary>
        /// Enables alarm texts group when checkbox was checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverrideDWANumbersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every child of the alarm group, including labels and combo boxes, follows the
            // checkbox state.
            foreach (Control lControl in AlarmTextsGroupBox.Controls)
            {
                lControl.Enabled = OverrideDWANumbersCheckBox.Checked;
            }

            // If the checkbox sits inside AlarmTextsGroupBox, the loop above disables it on
            // uncheck. Re-enabling it here keeps it clickable so it can be checked again.
            OverrideDWANumbersCheckBox.Enabled = true;
        }

        /// <summary>
        /// Called when "receive from all" radio button is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiveAllRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing to receive from all senders greys out all five address rows, each with its
            // label, text box and checkbox. Unchecking the radio button enables them again.
            FirstIPAddressLabel.Enabled = !ReceiveAllRadioButton.Checked;
            FirstIPAddressTextBox.Enabled = !ReceiveAllRadioButton.Checked;
            FirstIPCheckBox.Enabled = !ReceiveAllRadioButton.Checked;

            SecondIPAddressLabel.Enabled = !ReceiveAllRadioButton.Checked;
            SecondIPAddressTextBox.Enabled = !ReceiveAllRadioButton.Checked;
            SecondIPCheckBox.Enabled = !ReceiveAllRadioButton.Checked;

            ThirdIPAddressLabel.Enabled = !ReceiveAllRadioButton.Checked;
            ThirdIPAddressTextBox.Enabled = !ReceiveAllRadioButton.Checked;
            ThirdIPCheckBox.Enabled = !ReceiveAllRadioButton.Checked;

            FourthIPAddressLabel.Enabled = !ReceiveAllRadioButton.Checked;
            FourthIPAddressTextBox.Enabled = !ReceiveAllRadioButton.Checked;
            FourthIPCheckBox.Enabled = !ReceiveAllRadioButton.Checked;

            FifthIPAddressLabel.Enabled = !ReceiveAllRadioButton.Checked;
            FifthIPAddressTextBox.Enabled = !ReceiveAllRadioButton.Checked;
            FifthIPCheckBox.Enabled = !ReceiveAllRadioButton.Checked;
        }

        /// <summary>
        /// When IP enabled in advanced tab is checked
        /// </summary>
        private void IPEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every control in IPGroupBox follows the checkbox except the sender. This keeps the
            // checkbox usable when it sits inside the same group.
            foreach (Control lControl in IPGroupBox.Controls)
            {
                if (lControl != null && lControl != (Control)sender)
                {
                    lControl.Enabled = IPEnabledCheckBox.Checked;
                }   
            }
        }

        /// <summary>
        /// When "Work on photo" is checked
        /// </summary>
        private void WorkOnPhotoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The month settings are usable only while the photo option is unchecked.
            EnableDisableMonthForm(!WorkOnPhotoCheckBox.Checked);
        }
    }
}
