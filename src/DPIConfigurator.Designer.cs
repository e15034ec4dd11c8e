namespace DPIConfigurator
{
    public partial class DPIConfigurator : System.Windows.Forms.Form
    {
        private const bool DO_DEBUG = true;
        private const string mApplicationVersion = "1.08";
        private const int PORT_COMBOBOX_SERIAL_WIDTH = 64;
        private const int PORT_COMBOBOX_IP_WIDTH = 40;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip MenuToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton FileTSButton;
        private System.Windows.Forms.ToolStripMenuItem NewTSButton;
        private System.Windows.Forms.ToolStripMenuItem OpenTSButton;
        private System.Windows.Forms.ToolStripMenuItem SaveTSButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExitTSButton;
        private System.Windows.Forms.ToolStripDropDownButton TransmissionTSButton;
        private System.Windows.Forms.ToolStripMenuItem ReadTSButton;
        private System.Windows.Forms.ToolStripMenuItem WriteTSButton;
        private System.Windows.Forms.ToolStripButton AboutTSButton;
        private System.Windows.Forms.ToolStripComboBox ComPortNumberComboBox;
        private System.Windows.Forms.ToolStripLabel ComPortTSLabel;
        private System.Windows.Forms.TabControl PagesControl;
        private System.Windows.Forms.TabPage MainPage;
        private System.Windows.Forms.TabPage DatePage;
        private System.Windows.Forms.Panel MonthlySettingsPanel;
        private System.Windows.Forms.ListBox MonthListBox;
        private System.Windows.Forms.Label MonthLabel;
        private System.Windows.Forms.Label DayTimeStartLabel;
        private System.Windows.Forms.DateTimePicker DayTimePicker;
        private System.Windows.Forms.Label NightIntensityLabel;
        private System.Windows.Forms.TrackBar NightLightIntensityTrackBar;
        private System.Windows.Forms.Label DayLightIntensityLabel;
        private System.Windows.Forms.TrackBar DayLightIntensityTrackBar;
        private System.Windows.Forms.DateTimePicker NightTimePicker;
        private System.Windows.Forms.Label NightTimeStartLabel;
        private System.Windows.Forms.Label BlinkTimeLabel;
        private System.Windows.Forms.NumericUpDown BlinkTimeNumeric;
        private System.Windows.Forms.Label NumberOfBlinksLabel;
        private System.Windows.Forms.NumericUpDown NumberOfBlinksNumeric;
        private System.Windows.Forms.Label TimeDurationLabel;
        private System.Windows.Forms.NumericUpDown TimeDurationNumeric;
        private System.Windows.Forms.Label TemperatureDurationLabel;
        private System.Windows.Forms.NumericUpDown TemperatureDurationNumeric;
        private System.Windows.Forms.Panel QuickButtonPanel;
        private System.Windows.Forms.Button WriteButton;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.Button NewButton;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.Panel DateTimePanel;
        private System.Windows.Forms.DateTimePicker ActualSystemTimeDatePicker;
        private System.Windows.Forms.Label ActualSystemTimeLabel;
        private System.Windows.Forms.DateTimePicker ActualDPIDateTimePicker;
        private System.Windows.Forms.Label ActualDPITime;
        private System.Windows.Forms.GroupBox DateTimeSourceSelectorGroup;
        private System.Windows.Forms.RadioButton ManualRadioButton;
        private System.Windows.Forms.RadioButton SystemRadioButton;
        private System.Windows.Forms.DateTimePicker ManualDateTimePicker;
        private System.Windows.Forms.Label ManualDateTimeLabel;
        private System.Windows.Forms.TabPage OtherPage;
        private System.Windows.Forms.Panel OtherPanel;
        private System.Windows.Forms.GroupBox FirmwareHardwareGroupBox;
        private System.Windows.Forms.Label HardwareVersionLbl;
        private System.Windows.Forms.Label FirmwareVersionLbl;
        private System.Windows.Forms.Label HardwareVersionLabel;
        private System.Windows.Forms.Label FirmwareLabel;
        private System.Windows.Forms.Label TimeAreaLabel;
        private System.Windows.Forms.ComboBox TimeAreaComboBox;
        private System.Windows.Forms.CheckBox GPSSyncCheckBox;
        private System.Windows.Forms.Label NoTempDisplayNotificationLabel;
        private System.Windows.Forms.Label NoTimeDisplayNotificationLabel;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Button DateTimeReadButton;
        private System.Windows.Forms.Button WriteDateTimeButton;
        private System.Windows.Forms.Label NoErrorDisplayNotificationLabel;
        private System.Windows.Forms.Label ErrorDurationLabel;
        private System.Windows.Forms.NumericUpDown ErrorDurationNumeric;
        private System.Windows.Forms.Label WorkOnBatteryDispModeLabel;
        private System.Windows.Forms.ComboBox WorkOnBatteryDispModeCB;
        private System.Windows.Forms.TabPage DisplayAndAudioPage;
        private System.Windows.Forms.Label AlarmDisplayFontLabel;
        private System.Windows.Forms.ComboBox BuzzerSoundTypeComboBox;
        private System.Windows.Forms.ComboBox DateTimeAndTempFontComboBox;
        private System.Windows.Forms.ComboBox AlarmFontComboBox;
        private System.Windows.Forms.Label BuzzerSoundTypeLabel;
        private System.Windows.Forms.Label DateTimeAndTempFontLabel;
        private System.Windows.Forms.Panel DisplayAndSoundsPanel;
        private System.Windows.Forms.Label NoDateDisplayNotificationLabel;
        private System.Windows.Forms.Label DateDurationLabel;
        private System.Windows.Forms.NumericUpDown DateDurationNumeric;
        private System.Windows.Forms.Label NightLightIntensityValLabel;
        private System.Windows.Forms.Label DayLightIntensityValLabel;
        private System.Windows.Forms.CheckBox WorkOnPhotoCheckBox;
        private System.Windows.Forms.PictureBox DorberenPictureBox;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private System.Windows.Forms.ToolStripMenuItem ProgramThroughLineTSButton;
        private System.Windows.Forms.ToolStripComboBox ProgrammingMode;
        private System.Windows.Forms.NumericUpDown DeviceAddrNumeric;
        private System.Windows.Forms.Label DeviceAddrLabel;
        private System.Windows.Forms.Label DeviceAddrNotificationLabel;
        private System.Windows.Forms.ToolStripComboBox DestDeviceAddrComboBox;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripMenuItem FirmwareUpdateTSButton;
        private System.Windows.Forms.Button UpdateFirmwareButton;
        private System.Windows.Forms.Button ServiceModeButton;
        private System.Windows.Forms.Label NoBlinkingNotificationLabel;
        private System.Windows.Forms.ToolStripMenuItem ServiceModeTSButton;
        private System.Windows.Forms.GroupBox ErrorCodes;
        private System.Windows.Forms.Label FirstErrorCodeDescLabel;
        private System.Windows.Forms.Label ErrorDescLabel1;
        private System.Windows.Forms.Label ErrorCodesDescription;
        private System.Windows.Forms.Label FourthErrorCodeDescLabel;
        private System.Windows.Forms.Label ThirdErrorCodeDescLabel;
        private System.Windows.Forms.Label SecondErrorCodeDescLabel;
        private System.Windows.Forms.Label ErrorCodesDesc2Label;
        private System.Windows.Forms.Button AboutButton;
        private System.Windows.Forms.TabPage TextsPage;
        private System.Windows.Forms.Panel TextPanel;
        private System.Windows.Forms.GroupBox InformationTextsGroupBox;
        private System.Windows.Forms.TextBox InfoText5;
        private System.Windows.Forms.TextBox InfoText4;
        private System.Windows.Forms.TextBox InfoText3;
        private System.Windows.Forms.TextBox InfoText2;
        private System.Windows.Forms.TextBox InfoText1;
        private System.Windows.Forms.Label FifthTextLabel;
        private System.Windows.Forms.Label FourthTextLabel;
        private System.Windows.Forms.Label ThirdTextLabel;
        private System.Windows.Forms.Label SecondTextLabel;
        private System.Windows.Forms.Label FirstTextLabel;
        private System.Windows.Forms.ComboBox InfoSlideModeComboBox;
        private System.Windows.Forms.Label SlideModeLabel;
        private System.Windows.Forms.Label InfoSlideSpeedValueLabel;
        private System.Windows.Forms.TrackBar InfoTextSlideSpeedTrackBar;
        private System.Windows.Forms.Label SlideSpeedLabel;
        private System.Windows.Forms.Label InfoTextCount5;
        private System.Windows.Forms.Label InfoTextCount4;
        private System.Windows.Forms.Label InfoTextCount3;
        private System.Windows.Forms.Label InfoTextCount2;
        private System.Windows.Forms.Label InfoTextCount1;
        private System.Windows.Forms.GroupBox AlarmTextsGroupBox;
        private System.Windows.Forms.CheckBox OverrideDWANumbersCheckBox;
        private System.Windows.Forms.Label AlarmTextCount5;
        private System.Windows.Forms.Label AlarmTextCount4;
        private System.Windows.Forms.Label AlarmTextCount3;
        private System.Windows.Forms.Label AlarmTextCount2;
        private System.Windows.Forms.Label AlarmTextCount1;
        private System.Windows.Forms.Label AlarmSlideSpeedValueLabel;
        private System.Windows.Forms.TrackBar AlarmTextSlideSpeedTrackBar;
        private System.Windows.Forms.Label AlarmSlideVelocityLabel;
        private System.Windows.Forms.ComboBox AlarmSlideModeComboBox;
        private System.Windows.Forms.Label AlarmSlideModeLabel;
        private System.Windows.Forms.TextBox AlarmText5;
        private System.Windows.Forms.TextBox AlarmText4;
        private System.Windows.Forms.TextBox AlarmText3;
        private System.Windows.Forms.TextBox AlarmText2;
        private System.Windows.Forms.TextBox AlarmText1;
        private System.Windows.Forms.Label AlarmTextLabel5;
        private System.Windows.Forms.Label AlarmTextLabel4;
        private System.Windows.Forms.Label AlarmTextLabel3;
        private System.Windows.Forms.Label AlarmTextLabel2;
        private System.Windows.Forms.Label AlarmTextLabel1;
        private System.Windows.Forms.Label NotificationOnTextsLabel;
        private System.Windows.Forms.TabPage IPPage;
        private System.Windows.Forms.Panel IPPanel;
        private System.Windows.Forms.GroupBox IPAdressesGroupBox;
        private System.Windows.Forms.Label MyPortLabel;
        private System.Windows.Forms.Label MyIPAddressLabel;
        private System.Windows.Forms.NumericUpDown ListenPortNumeric;
        private System.Windows.Forms.TextBox MyIPAddressTextBox;
        private System.Windows.Forms.Label FourthIPAddressLabel;
        private System.Windows.Forms.TextBox FourthIPAddressTextBox;
        private System.Windows.Forms.Label ThirdIPAddressLabel;
        private System.Windows.Forms.TextBox ThirdIPAddressTextBox;
        private System.Windows.Forms.Label SecondIPAddressLabel;
        private System.Windows.Forms.TextBox SecondIPAddressTextBox;
        private System.Windows.Forms.Label FirstIPAddressLabel;
        private System.Windows.Forms.TextBox FirstIPAddressTextBox;
        private System.Windows.Forms.TextBox GatewayIPTextBox;
        private System.Windows.Forms.Label GatewayIPLabel;
        private System.Windows.Forms.TextBox SubnetMaskTextBox;
        private System.Windows.Forms.Label SubnetMaskLabel;
        private System.Windows.Forms.CheckBox FourthIPCheckBox;
        private System.Windows.Forms.CheckBox ThirdIPCheckBox;
        private System.Windows.Forms.CheckBox SecondIPCheckBox;
        private System.Windows.Forms.CheckBox FirstIPCheckBox;
        private System.Windows.Forms.RadioButton ReceiveFromListRadioButton;
        private System.Windows.Forms.RadioButton ReceiveAllRadioButton;
        private System.Windows.Forms.CheckBox FifthIPCheckBox;
        private System.Windows.Forms.Label FifthIPAddressLabel;
        private System.Windows.Forms.TextBox FifthIPAddressTextBox;
        private System.Windows.Forms.GroupBox IPGroupBox;
        private System.Windows.Forms.CheckBox IPEnabledCheckBox;
        private System.Windows.Forms.TextBox MACAddressTextBox;
        private System.Windows.Forms.Label MACAddressLabel;
        private System.Windows.Forms.ToolStripTextBox DestIPAddressTextBox;

        private Configurator mConfigurator;
        private ProgramInfo mAboutWindow;
        private MMTimer mGuiTimer;
        private DebugForm mDebugForm;
        private DrawingForm mDrawingForm;
        private System.Windows.Forms.ToolTip mInfoToolTip;
        public FirmwareManager mFirmwareMgr;
        public LineConfigurator mLineConfigurator;
        public global::DPIConfigurator.IP.IPConfigurator mIPConfigurator;
        private byte mServiceModeState;
        private bool mDisableEvents;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
