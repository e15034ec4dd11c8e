namespace DPIConfigurator
{
    public partial class DPIConfigurator
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DPIConfigurator));
            this.MenuToolStrip = new System.Windows.Forms.ToolStrip();
            this.FileTSButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.NewTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.TransmissionTSButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ReadTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ProgramThroughLineTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.FirmwareUpdateTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ServiceModeTSButton = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutTSButton = new System.Windows.Forms.ToolStripButton();
            this.ComPortNumberComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.ComPortTSLabel = new System.Windows.Forms.ToolStripLabel();
            this.ProgrammingMode = new System.Windows.Forms.ToolStripComboBox();
            this.DestDeviceAddrComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.DestIPAddressTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.PagesControl = new System.Windows.Forms.TabControl();
            this.MainPage = new System.Windows.Forms.TabPage();
            this.NoBlinkingNotificationLabel = new System.Windows.Forms.Label();
            this.DeviceAddrNotificationLabel = new System.Windows.Forms.Label();
            this.DeviceAddrNumeric = new System.Windows.Forms.NumericUpDown();
            this.DeviceAddrLabel = new System.Windows.Forms.Label();
            this.NoDateDisplayNotificationLabel = new System.Windows.Forms.Label();
            this.DateDurationLabel = new System.Windows.Forms.Label();
            this.DateDurationNumeric = new System.Windows.Forms.NumericUpDown();
            this.WorkOnBatteryDispModeCB = new System.Windows.Forms.ComboBox();
            this.WorkOnBatteryDispModeLabel = new System.Windows.Forms.Label();
            this.NoErrorDisplayNotificationLabel = new System.Windows.Forms.Label();
            this.ErrorDurationLabel = new System.Windows.Forms.Label();
            this.ErrorDurationNumeric = new System.Windows.Forms.NumericUpDown();
            this.NoTempDisplayNotificationLabel = new System.Windows.Forms.Label();
            this.NoTimeDisplayNotificationLabel = new System.Windows.Forms.Label();
            this.TemperatureDurationLabel = new System.Windows.Forms.Label();
            this.TemperatureDurationNumeric = new System.Windows.Forms.NumericUpDown();
            this.TimeDurationLabel = new System.Windows.Forms.Label();
            this.TimeDurationNumeric = new System.Windows.Forms.NumericUpDown();
            this.NumberOfBlinksLabel = new System.Windows.Forms.Label();
            this.NumberOfBlinksNumeric = new System.Windows.Forms.NumericUpDown();
            this.BlinkTimeLabel = new System.Windows.Forms.Label();
            this.BlinkTimeNumeric = new System.Windows.Forms.NumericUpDown();
            this.MonthlySettingsPanel = new System.Windows.Forms.Panel();
            this.WorkOnPhotoCheckBox = new System.Windows.Forms.CheckBox();
            this.NightLightIntensityValLabel = new System.Windows.Forms.Label();
            this.DayLightIntensityValLabel = new System.Windows.Forms.Label();
            this.NightIntensityLabel = new System.Windows.Forms.Label();
            this.NightLightIntensityTrackBar = new System.Windows.Forms.TrackBar();
            this.DayLightIntensityLabel = new System.Windows.Forms.Label();
            this.DayLightIntensityTrackBar = new System.Windows.Forms.TrackBar();
            this.NightTimePicker = new System.Windows.Forms.DateTimePicker();
            this.NightTimeStartLabel = new System.Windows.Forms.Label();
            this.DayTimePicker = new System.Windows.Forms.DateTimePicker();
            this.DayTimeStartLabel = new System.Windows.Forms.Label();
            this.MonthLabel = new System.Windows.Forms.Label();
            this.MonthListBox = new System.Windows.Forms.ListBox();
            this.DatePage = new System.Windows.Forms.TabPage();
            this.DateTimePanel = new System.Windows.Forms.Panel();
            this.DateTimeReadButton = new System.Windows.Forms.Button();
            this.WriteDateTimeButton = new System.Windows.Forms.Button();
            this.TimeAreaLabel = new System.Windows.Forms.Label();
            this.TimeAreaComboBox = new System.Windows.Forms.ComboBox();
            this.GPSSyncCheckBox = new System.Windows.Forms.CheckBox();
            this.DateTimeSourceSelectorGroup = new System.Windows.Forms.GroupBox();
            this.ManualRadioButton = new System.Windows.Forms.RadioButton();
            this.SystemRadioButton = new System.Windows.Forms.RadioButton();
            this.ManualDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ManualDateTimeLabel = new System.Windows.Forms.Label();
            this.ActualDPIDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ActualDPITime = new System.Windows.Forms.Label();
            this.ActualSystemTimeLabel = new System.Windows.Forms.Label();
            this.ActualSystemTimeDatePicker = new System.Windows.Forms.DateTimePicker();
            this.DisplayAndAudioPage = new System.Windows.Forms.TabPage();
            this.DisplayAndSoundsPanel = new System.Windows.Forms.Panel();
            this.DateTimeAndTempFontComboBox = new System.Windows.Forms.ComboBox();
            this.BuzzerSoundTypeComboBox = new System.Windows.Forms.ComboBox();
            this.AlarmDisplayFontLabel = new System.Windows.Forms.Label();
            this.DateTimeAndTempFontLabel = new System.Windows.Forms.Label();
            this.AlarmFontComboBox = new System.Windows.Forms.ComboBox();
            this.BuzzerSoundTypeLabel = new System.Windows.Forms.Label();
            this.TextsPage = new System.Windows.Forms.TabPage();
            this.TextPanel = new System.Windows.Forms.Panel();
            this.NotificationOnTextsLabel = new System.Windows.Forms.Label();
            this.AlarmTextsGroupBox = new System.Windows.Forms.GroupBox();
            this.OverrideDWANumbersCheckBox = new System.Windows.Forms.CheckBox();
            this.AlarmTextCount5 = new System.Windows.Forms.Label();
            this.AlarmTextCount4 = new System.Windows.Forms.Label();
            this.AlarmTextCount3 = new System.Windows.Forms.Label();
            this.AlarmTextCount2 = new System.Windows.Forms.Label();
            this.AlarmTextCount1 = new System.Windows.Forms.Label();
            this.AlarmSlideSpeedValueLabel = new System.Windows.Forms.Label();
            this.AlarmTextSlideSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.AlarmSlideVelocityLabel = new System.Windows.Forms.Label();
            this.AlarmSlideModeComboBox = new System.Windows.Forms.ComboBox();
            this.AlarmSlideModeLabel = new System.Windows.Forms.Label();
            this.AlarmText5 = new System.Windows.Forms.TextBox();
            this.AlarmText4 = new System.Windows.Forms.TextBox();
            this.AlarmText3 = new System.Windows.Forms.TextBox();
            this.AlarmText2 = new System.Windows.Forms.TextBox();
            this.AlarmText1 = new System.Windows.Forms.TextBox();
            this.AlarmTextLabel5 = new System.Windows.Forms.Label();
            this.AlarmTextLabel4 = new System.Windows.Forms.Label();
            this.AlarmTextLabel3 = new System.Windows.Forms.Label();
            this.AlarmTextLabel2 = new System.Windows.Forms.Label();
            this.AlarmTextLabel1 = new System.Windows.Forms.Label();
            this.InformationTextsGroupBox = new System.Windows.Forms.GroupBox();
            this.InfoTextCount5 = new System.Windows.Forms.Label();
            this.InfoTextCount4 = new System.Windows.Forms.Label();
            this.InfoTextCount3 = new System.Windows.Forms.Label();
            this.InfoTextCount2 = new System.Windows.Forms.Label();
            this.InfoTextCount1 = new System.Windows.Forms.Label();
            this.InfoSlideSpeedValueLabel = new System.Windows.Forms.Label();
            this.InfoTextSlideSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.SlideSpeedLabel = new System.Windows.Forms.Label();
            this.InfoSlideModeComboBox = new System.Windows.Forms.ComboBox();
            this.SlideModeLabel = new System.Windows.Forms.Label();
            this.InfoText5 = new System.Windows.Forms.TextBox();
            this.InfoText4 = new System.Windows.Forms.TextBox();
            this.InfoText3 = new System.Windows.Forms.TextBox();
            this.InfoText2 = new System.Windows.Forms.TextBox();
            this.InfoText1 = new System.Windows.Forms.TextBox();
            this.FifthTextLabel = new System.Windows.Forms.Label();
            this.FourthTextLabel = new System.Windows.Forms.Label();
            this.ThirdTextLabel = new System.Windows.Forms.Label();
            this.SecondTextLabel = new System.Windows.Forms.Label();
            this.FirstTextLabel = new System.Windows.Forms.Label();
            this.IPPage = new System.Windows.Forms.TabPage();
            this.IPPanel = new System.Windows.Forms.Panel();
            this.IPGroupBox = new System.Windows.Forms.GroupBox();
            this.MACAddressTextBox = new System.Windows.Forms.TextBox();
            this.MACAddressLabel = new System.Windows.Forms.Label();
            this.IPEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.GatewayIPTextBox = new System.Windows.Forms.TextBox();
            this.MyIPAddressLabel = new System.Windows.Forms.Label();
            this.GatewayIPLabel = new System.Windows.Forms.Label();
            this.MyPortLabel = new System.Windows.Forms.Label();
            this.SubnetMaskTextBox = new System.Windows.Forms.TextBox();
            this.IPAdressesGroupBox = new System.Windows.Forms.GroupBox();
            this.FifthIPCheckBox = new System.Windows.Forms.CheckBox();
            this.FifthIPAddressLabel = new System.Windows.Forms.Label();
            this.FifthIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.FourthIPCheckBox = new System.Windows.Forms.CheckBox();
            this.ThirdIPCheckBox = new System.Windows.Forms.CheckBox();
            this.SecondIPCheckBox = new System.Windows.Forms.CheckBox();
            this.FirstIPCheckBox = new System.Windows.Forms.CheckBox();
            this.ReceiveFromListRadioButton = new System.Windows.Forms.RadioButton();
            this.ReceiveAllRadioButton = new System.Windows.Forms.RadioButton();
            this.FourthIPAddressLabel = new System.Windows.Forms.Label();
            this.FourthIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.ThirdIPAddressLabel = new System.Windows.Forms.Label();
            this.ThirdIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.SecondIPAddressLabel = new System.Windows.Forms.Label();
            this.SecondIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.FirstIPAddressLabel = new System.Windows.Forms.Label();
            this.FirstIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.SubnetMaskLabel = new System.Windows.Forms.Label();
            this.MyIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.ListenPortNumeric = new System.Windows.Forms.NumericUpDown();
            this.OtherPage = new System.Windows.Forms.TabPage();
            this.OtherPanel = new System.Windows.Forms.Panel();
            this.ErrorCodes = new System.Windows.Forms.GroupBox();
            this.ErrorCodesDesc2Label = new System.Windows.Forms.Label();
            this.ErrorCodesDescription = new System.Windows.Forms.Label();
            this.FourthErrorCodeDescLabel = new System.Windows.Forms.Label();
            this.ThirdErrorCodeDescLabel = new System.Windows.Forms.Label();
            this.SecondErrorCodeDescLabel = new System.Windows.Forms.Label();
            this.FirstErrorCodeDescLabel = new System.Windows.Forms.Label();
            this.ErrorDescLabel1 = new System.Windows.Forms.Label();
            this.FirmwareHardwareGroupBox = new System.Windows.Forms.GroupBox();
            this.HardwareVersionLbl = new System.Windows.Forms.Label();
            this.FirmwareVersionLbl = new System.Windows.Forms.Label();
            this.HardwareVersionLabel = new System.Windows.Forms.Label();
            this.FirmwareLabel = new System.Windows.Forms.Label();
            this.QuickButtonPanel = new System.Windows.Forms.Panel();
            this.AboutButton = new System.Windows.Forms.Button();
            this.ServiceModeButton = new System.Windows.Forms.Button();
            this.UpdateFirmwareButton = new System.Windows.Forms.Button();
            this.DorberenPictureBox = new System.Windows.Forms.PictureBox();
            this.WriteButton = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.NewButton = new System.Windows.Forms.Button();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.MenuToolStrip.SuspendLayout();
            this.PagesControl.SuspendLayout();
            this.MainPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceAddrNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDurationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorDurationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TemperatureDurationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeDurationNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfBlinksNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlinkTimeNumeric)).BeginInit();
            this.MonthlySettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NightLightIntensityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayLightIntensityTrackBar)).BeginInit();
            this.DatePage.SuspendLayout();
            this.DateTimePanel.SuspendLayout();
            this.DateTimeSourceSelectorGroup.SuspendLayout();
            this.DisplayAndAudioPage.SuspendLayout();
            this.DisplayAndSoundsPanel.SuspendLayout();
            this.TextsPage.SuspendLayout();
            this.TextPanel.SuspendLayout();
            this.AlarmTextsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmTextSlideSpeedTrackBar)).BeginInit();
            this.InformationTextsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InfoTextSlideSpeedTrackBar)).BeginInit();
            this.IPPage.SuspendLayout();
            this.IPPanel.SuspendLayout();
            this.IPGroupBox.SuspendLayout();
            this.IPAdressesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListenPortNumeric)).BeginInit();
            this.OtherPage.SuspendLayout();
            this.OtherPanel.SuspendLayout();
            this.ErrorCodes.SuspendLayout();
            this.FirmwareHardwareGroupBox.SuspendLayout();
            this.QuickButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DorberenPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MenuToolStrip
            // 
            this.MenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileTSButton,
            this.TransmissionTSButton,
            this.AboutTSButton,
            this.ComPortNumberComboBox,
            this.ComPortTSLabel,
            this.ProgrammingMode,
            this.DestDeviceAddrComboBox,
            this.DestIPAddressTextBox});
            this.MenuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuToolStrip.Name = "MenuToolStrip";
            this.MenuToolStrip.Size = new System.Drawing.Size(520, 25);
            this.MenuToolStrip.TabIndex = 1;
            this.MenuToolStrip.Text = "toolStrip1";
            // 
            // FileTSButton
            // 
            this.FileTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FileTSButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewTSButton,
            this.OpenTSButton,
            this.SaveTSButton,
            this.toolStripSeparator1,
            this.ExitTSButton});
            this.FileTSButton.Image = ((System.Drawing.Image)(resources.GetObject("FileTSButton.Image")));
            this.FileTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FileTSButton.Name = "FileTSButton";
            this.FileTSButton.Size = new System.Drawing.Size(39, 22);
            this.FileTSButton.Text = "Plik";
            // 
            // NewTSButton
            // 
            this.NewTSButton.Image = ((System.Drawing.Image)(resources.GetObject("NewTSButton.Image")));
            this.NewTSButton.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(190)))), ((int)(((byte)(188)))));
            this.NewTSButton.Name = "NewTSButton";
            this.NewTSButton.Size = new System.Drawing.Size(114, 22);
            this.NewTSButton.Text = "Nowy";
            this.NewTSButton.Click += new System.EventHandler(this.NewTSButton_Click);
            // 
            // OpenTSButton
            // 
            this.OpenTSButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenTSButton.Image")));
            this.OpenTSButton.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(190)))), ((int)(((byte)(188)))));
            this.OpenTSButton.Name = "OpenTSButton";
            this.OpenTSButton.Size = new System.Drawing.Size(114, 22);
            this.OpenTSButton.Text = "Otwórz";
            this.OpenTSButton.Click += new System.EventHandler(this.OpenTSButton_Click);
            // 
            // SaveTSButton
            // 
            this.SaveTSButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveTSButton.Image")));
            this.SaveTSButton.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(190)))), ((int)(((byte)(188)))));
            this.SaveTSButton.Name = "SaveTSButton";
            this.SaveTSButton.Size = new System.Drawing.Size(114, 22);
            this.SaveTSButton.Text = "Zapisz";
            this.SaveTSButton.Click += new System.EventHandler(this.SaveTSButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
            // 
            // ExitTSButton
            // 
            this.ExitTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitTSButton.Image")));
            this.ExitTSButton.ImageTransparentColor = System.Drawing.Color.Olive;
            this.ExitTSButton.Name = "ExitTSButton";
            this.ExitTSButton.Size = new System.Drawing.Size(114, 22);
            this.ExitTSButton.Text = "Wyjście";
            this.ExitTSButton.Click += new System.EventHandler(this.ExitTSButton_Click);
            // 
            // TransmissionTSButton
            // 
            this.TransmissionTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TransmissionTSButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadTSButton,
            this.WriteTSButton,
            this.Separator1,
            this.ProgramThroughLineTSButton,
            this.Separator2,
            this.FirmwareUpdateTSButton,
            this.ServiceModeTSButton});
            this.TransmissionTSButton.Image = ((System.Drawing.Image)(resources.GetObject("TransmissionTSButton.Image")));
            this.TransmissionTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TransmissionTSButton.Name = "TransmissionTSButton";
            this.TransmissionTSButton.Size = new System.Drawing.Size(77, 22);
            this.TransmissionTSButton.Text = "Transmisja";
            // 
            // ReadTSButton
            // 
            this.ReadTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ReadTSButton.Image")));
            this.ReadTSButton.Name = "ReadTSButton";
            this.ReadTSButton.Size = new System.Drawing.Size(197, 22);
            this.ReadTSButton.Text = "Odczyt";
            this.ReadTSButton.Click += new System.EventHandler(this.ReadTSButton_Click);
            // 
            // WriteTSButton
            // 
            this.WriteTSButton.Image = ((System.Drawing.Image)(resources.GetObject("WriteTSButton.Image")));
            this.WriteTSButton.Name = "WriteTSButton";
            this.WriteTSButton.Size = new System.Drawing.Size(197, 22);
            this.WriteTSButton.Text = "Zapis";
            this.WriteTSButton.Click += new System.EventHandler(this.WriteTSButton_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(194, 6);
            // 
            // ProgramThroughLineTSButton
            // 
            this.ProgramThroughLineTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ProgramThroughLineTSButton.Image")));
            this.ProgramThroughLineTSButton.Name = "ProgramThroughLineTSButton";
            this.ProgramThroughLineTSButton.Size = new System.Drawing.Size(197, 22);
            this.ProgramThroughLineTSButton.Text = "Programowanie po linii";
            this.ProgramThroughLineTSButton.Click += new System.EventHandler(this.ProgramThroughLine_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(194, 6);
            // 
            // FirmwareUpdateTSButton
            // 
            this.FirmwareUpdateTSButton.Image = ((System.Drawing.Image)(resources.GetObject("FirmwareUpdateTSButton.Image")));
            this.FirmwareUpdateTSButton.Name = "FirmwareUpdateTSButton";
            this.FirmwareUpdateTSButton.Size = new System.Drawing.Size(197, 22);
            this.FirmwareUpdateTSButton.Text = "Aktualizuj firmware";
            this.FirmwareUpdateTSButton.Click += new System.EventHandler(this.UpdateFirmwareButton_Click);
            // 
            // ServiceModeTSButton
            // 
            this.ServiceModeTSButton.Image = ((System.Drawing.Image)(resources.GetObject("ServiceModeTSButton.Image")));
            this.ServiceModeTSButton.Name = "ServiceModeTSButton";
            this.ServiceModeTSButton.Size = new System.Drawing.Size(197, 22);
            this.ServiceModeTSButton.Text = "Tryb serwisowy";
            this.ServiceModeTSButton.Click += new System.EventHandler(this.ServiceModeButton_Click);
            // 
            // AboutTSButton
            // 
            this.AboutTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AboutTSButton.Image = ((System.Drawing.Image)(resources.GetObject("AboutTSButton.Image")));
            this.AboutTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AboutTSButton.Name = "AboutTSButton";
            this.AboutTSButton.Size = new System.Drawing.Size(78, 22);
            this.AboutTSButton.Text = "O programie";
            this.AboutTSButton.Click += new System.EventHandler(this.AboutTSButton_Click);
            // 
            // ComPortNumberComboBox
            // 
            this.ComPortNumberComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComPortNumberComboBox.AutoSize = false;
            this.ComPortNumberComboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ComPortNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPortNumberComboBox.DropDownWidth = PORT_COMBOBOX_SERIAL_WIDTH;
            this.ComPortNumberComboBox.Name = "ComPortNumberComboBox";
            this.ComPortNumberComboBox.Size = new System.Drawing.Size(PORT_COMBOBOX_SERIAL_WIDTH, 23);
            // 
            // ComPortTSLabel
            // 
            this.ComPortTSLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComPortTSLabel.Name = "ComPortTSLabel";
            this.ComPortTSLabel.Size = new System.Drawing.Size(32, 22);
            this.ComPortTSLabel.Text = "Port:";
            // 
            // ProgrammingMode
            // 
            this.ProgrammingMode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProgrammingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProgrammingMode.Items.AddRange(new object[] {
            "Prog. bezpośrednie",
            "Prog. po linii, adres:",
            "Prog. po IP, adres IP:"});
            this.ProgrammingMode.Margin = new System.Windows.Forms.Padding(8, 0, 1, 0);
            this.ProgrammingMode.Name = "ProgrammingMode";
            this.ProgrammingMode.Size = new System.Drawing.Size(131, 25);
            this.ProgrammingMode.SelectedIndexChanged += new System.EventHandler(this.ProgrammingModeChanged);
            // 
            // DestDeviceAddrComboBox
            // 
            this.DestDeviceAddrComboBox.AutoSize = false;
            this.DestDeviceAddrComboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DestDeviceAddrComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestDeviceAddrComboBox.Name = "DestDeviceAddrComboBox";
            this.DestDeviceAddrComboBox.Size = new System.Drawing.Size(PORT_COMBOBOX_IP_WIDTH, 23);
            this.DestDeviceAddrComboBox.Visible = false;
            // 
            // DestIPAddressTextBox
            // 
            this.DestIPAddressTextBox.MaxLength = 15;
            this.DestIPAddressTextBox.Name = "DestIPAddressTextBox";
            this.DestIPAddressTextBox.Size = new System.Drawing.Size(90, 23);
            this.DestIPAddressTextBox.Text = "192.168.1.157";
            this.DestIPAddressTextBox.ToolTipText = "Adres IP DPI-210";
            this.DestIPAddressTextBox.Visible = false;
            // 
            // PagesControl
            // 
            this.PagesControl.Controls.Add(this.MainPage);
            this.PagesControl.Controls.Add(this.DatePage);
            this.PagesControl.Controls.Add(this.DisplayAndAudioPage);
            this.PagesControl.Controls.Add(this.TextsPage);
            this.PagesControl.Controls.Add(this.IPPage);
            this.PagesControl.Controls.Add(this.OtherPage);
            this.PagesControl.Location = new System.Drawing.Point(0, 65);
            this.PagesControl.Name = "PagesControl";
            this.PagesControl.SelectedIndex = 0;
            this.PagesControl.Size = new System.Drawing.Size(520, 463);
            this.PagesControl.TabIndex = 2;
            // 
            // MainPage
            // 
            this.MainPage.BackColor = System.Drawing.SystemColors.Menu;
            this.MainPage.Controls.Add(this.NoBlinkingNotificationLabel);
            this.MainPage.Controls.Add(this.DeviceAddrNotificationLabel);
            this.MainPage.Controls.Add(this.DeviceAddrNumeric);
            this.MainPage.Controls.Add(this.DeviceAddrLabel);
            this.MainPage.Controls.Add(this.NoDateDisplayNotificationLabel);
            this.MainPage.Controls.Add(this.DateDurationLabel);
            this.MainPage.Controls.Add(this.DateDurationNumeric);
            this.MainPage.Controls.Add(this.WorkOnBatteryDispModeCB);
            this.MainPage.Controls.Add(this.WorkOnBatteryDispModeLabel);
            this.MainPage.Controls.Add(this.NoErrorDisplayNotificationLabel);
            this.MainPage.Controls.Add(this.ErrorDurationLabel);
            this.MainPage.Controls.Add(this.ErrorDurationNumeric);
            this.MainPage.Controls.Add(this.NoTempDisplayNotificationLabel);
            this.MainPage.Controls.Add(this.NoTimeDisplayNotificationLabel);
            this.MainPage.Controls.Add(this.TemperatureDurationLabel);
            this.MainPage.Controls.Add(this.TemperatureDurationNumeric);
            this.MainPage.Controls.Add(this.TimeDurationLabel);
            this.MainPage.Controls.Add(this.TimeDurationNumeric);
            this.MainPage.Controls.Add(this.NumberOfBlinksLabel);
            this.MainPage.Controls.Add(this.NumberOfBlinksNumeric);
            this.MainPage.Controls.Add(this.BlinkTimeLabel);
            this.MainPage.Controls.Add(this.BlinkTimeNumeric);
            this.MainPage.Controls.Add(this.MonthlySettingsPanel);
            this.MainPage.Location = new System.Drawing.Point(4, 22);
            this.MainPage.Name = "MainPage";
            this.MainPage.Padding = new System.Windows.Forms.Padding(3);
            this.MainPage.Size = new System.Drawing.Size(512, 437);
            this.MainPage.TabIndex = 0;
            this.MainPage.Text = "Główne";
            // 
            // NoBlinkingNotificationLabel
            // 
            this.NoBlinkingNotificationLabel.AutoSize = true;
            this.NoBlinkingNotificationLabel.Location = new System.Drawing.Point(348, 252);
            this.NoBlinkingNotificationLabel.Name = "NoBlinkingNotificationLabel";
            this.NoBlinkingNotificationLabel.Size = new System.Drawing.Size(99, 13);
            this.NoBlinkingNotificationLabel.TabIndex = 24;
            this.NoBlinkingNotificationLabel.Text = "brak migania tekstu";
            // 
            // DeviceAddrNotificationLabel
            // 
            this.DeviceAddrNotificationLabel.AutoSize = true;
            this.DeviceAddrNotificationLabel.Location = new System.Drawing.Point(252, 220);
            this.DeviceAddrNotificationLabel.Name = "DeviceAddrNotificationLabel";
            this.DeviceAddrNotificationLabel.Size = new System.Drawing.Size(231, 13);
            this.DeviceAddrNotificationLabel.TabIndex = 23;
            this.DeviceAddrNotificationLabel.Text = "Aktywne przy programowaniu bezpośrednim i IP";
            this.DeviceAddrNotificationLabel.Visible = false;
            // 
            // DeviceAddrNumeric
            // 
            this.DeviceAddrNumeric.Location = new System.Drawing.Point(190, 218);
            this.DeviceAddrNumeric.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.DeviceAddrNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DeviceAddrNumeric.Name = "DeviceAddrNumeric";
            this.DeviceAddrNumeric.Size = new System.Drawing.Size(56, 20);
            this.DeviceAddrNumeric.TabIndex = 22;
            this.ToolTip.SetToolTip(this.DeviceAddrNumeric, "Adres, który ma zostać przypisany do urządzenia DWA (wykorzystywany do programowa" +
        "nia urządzenia po linii)");
            this.DeviceAddrNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DeviceAddrLabel
            // 
            this.DeviceAddrLabel.AutoSize = true;
            this.DeviceAddrLabel.Location = new System.Drawing.Point(5, 220);
            this.DeviceAddrLabel.Name = "DeviceAddrLabel";
            this.DeviceAddrLabel.Size = new System.Drawing.Size(152, 13);
            this.DeviceAddrLabel.TabIndex = 21;
            this.DeviceAddrLabel.Text = "Adres urządzenia na linii DWA:";
            // 
            // NoDateDisplayNotificationLabel
            // 
            this.NoDateDisplayNotificationLabel.AutoSize = true;
            this.NoDateDisplayNotificationLabel.Location = new System.Drawing.Point(349, 330);
            this.NoDateDisplayNotificationLabel.Name = "NoDateDisplayNotificationLabel";
            this.NoDateDisplayNotificationLabel.Size = new System.Drawing.Size(113, 13);
            this.NoDateDisplayNotificationLabel.TabIndex = 20;
            this.NoDateDisplayNotificationLabel.Text = "brak wyświetlania daty";
            // 
            // DateDurationLabel
            // 
            this.DateDurationLabel.AutoSize = true;
            this.DateDurationLabel.Location = new System.Drawing.Point(5, 330);
            this.DateDurationLabel.Name = "DateDurationLabel";
            this.DateDurationLabel.Size = new System.Drawing.Size(166, 13);
            this.DateDurationLabel.TabIndex = 19;
            this.DateDurationLabel.Text = "Czas wyświetlania daty (x250 ms):";
            // 
            // DateDurationNumeric
            // 
            this.DateDurationNumeric.Location = new System.Drawing.Point(287, 328);
            this.DateDurationNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DateDurationNumeric.Name = "DateDurationNumeric";
            this.DateDurationNumeric.Size = new System.Drawing.Size(56, 20);
            this.DateDurationNumeric.TabIndex = 18;
            this.ToolTip.SetToolTip(this.DateDurationNumeric, "Czas, przez który wyświetlany będzie ekran z aktualną datą");
            this.DateDurationNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.DateDurationNumeric.ValueChanged += new System.EventHandler(this.RefreshNotifications);
            // 
            // WorkOnBatteryDispModeCB
            // 
            this.WorkOnBatteryDispModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkOnBatteryDispModeCB.FormattingEnabled = true;
            this.WorkOnBatteryDispModeCB.Items.AddRange(new object[] {
            "standardowy",
            "ikona baterii",
            "tylko alarmy"});
            this.WorkOnBatteryDispModeCB.Location = new System.Drawing.Point(285, 410);
            this.WorkOnBatteryDispModeCB.Name = "WorkOnBatteryDispModeCB";
            this.WorkOnBatteryDispModeCB.Size = new System.Drawing.Size(86, 21);
            this.WorkOnBatteryDispModeCB.TabIndex = 17;
            this.ToolTip.SetToolTip(this.WorkOnBatteryDispModeCB, "Określa co będzie wyświetlane na ekranie podczas gdy urządzenie pracuje w trybie " +
        "zasilania awaryjnego (na wbudowanych akumulatorach)");
            // 
            // WorkOnBatteryDispModeLabel
            // 
            this.WorkOnBatteryDispModeLabel.AutoSize = true;
            this.WorkOnBatteryDispModeLabel.Location = new System.Drawing.Point(5, 413);
            this.WorkOnBatteryDispModeLabel.Name = "WorkOnBatteryDispModeLabel";
            this.WorkOnBatteryDispModeLabel.Size = new System.Drawing.Size(278, 13);
            this.WorkOnBatteryDispModeLabel.TabIndex = 16;
            this.WorkOnBatteryDispModeLabel.Text = "Tryb wyświetlania podczas pracy na zasilaniu awaryjnym: ";
            // 
            // NoErrorDisplayNotificationLabel
            // 
            this.NoErrorDisplayNotificationLabel.AutoSize = true;
            this.NoErrorDisplayNotificationLabel.Location = new System.Drawing.Point(349, 382);
            this.NoErrorDisplayNotificationLabel.Name = "NoErrorDisplayNotificationLabel";
            this.NoErrorDisplayNotificationLabel.Size = new System.Drawing.Size(121, 13);
            this.NoErrorDisplayNotificationLabel.TabIndex = 15;
            this.NoErrorDisplayNotificationLabel.Text = "brak wyświetlania błędu";
            // 
            // ErrorDurationLabel
            // 
            this.ErrorDurationLabel.AutoSize = true;
            this.ErrorDurationLabel.Location = new System.Drawing.Point(5, 381);
            this.ErrorDurationLabel.Name = "ErrorDurationLabel";
            this.ErrorDurationLabel.Size = new System.Drawing.Size(174, 13);
            this.ErrorDurationLabel.TabIndex = 14;
            this.ErrorDurationLabel.Text = "Czas wyświetlania błędu (x250 ms):";
            // 
            // ErrorDurationNumeric
            // 
            this.ErrorDurationNumeric.Location = new System.Drawing.Point(287, 380);
            this.ErrorDurationNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ErrorDurationNumeric.Name = "ErrorDurationNumeric";
            this.ErrorDurationNumeric.Size = new System.Drawing.Size(56, 20);
            this.ErrorDurationNumeric.TabIndex = 13;
            this.ToolTip.SetToolTip(this.ErrorDurationNumeric, "Czas, przez który wyświetlany będzie komunikat o błędnej pracy urządzenia DPI");
            this.ErrorDurationNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.ErrorDurationNumeric.ValueChanged += new System.EventHandler(this.RefreshNotifications);
            // 
            // NoTempDisplayNotificationLabel
            // 
            this.NoTempDisplayNotificationLabel.AutoSize = true;
            this.NoTempDisplayNotificationLabel.Location = new System.Drawing.Point(348, 356);
            this.NoTempDisplayNotificationLabel.Name = "NoTempDisplayNotificationLabel";
            this.NoTempDisplayNotificationLabel.Size = new System.Drawing.Size(148, 13);
            this.NoTempDisplayNotificationLabel.TabIndex = 12;
            this.NoTempDisplayNotificationLabel.Text = "brak wyświetlania temperatury";
            // 
            // NoTimeDisplayNotificationLabel
            // 
            this.NoTimeDisplayNotificationLabel.AutoSize = true;
            this.NoTimeDisplayNotificationLabel.Location = new System.Drawing.Point(349, 304);
            this.NoTimeDisplayNotificationLabel.Name = "NoTimeDisplayNotificationLabel";
            this.NoTimeDisplayNotificationLabel.Size = new System.Drawing.Size(121, 13);
            this.NoTimeDisplayNotificationLabel.TabIndex = 11;
            this.NoTimeDisplayNotificationLabel.Text = "brak wyświetlania czasu";
            // 
            // TemperatureDurationLabel
            // 
            this.TemperatureDurationLabel.AutoSize = true;
            this.TemperatureDurationLabel.Location = new System.Drawing.Point(5, 356);
            this.TemperatureDurationLabel.Name = "TemperatureDurationLabel";
            this.TemperatureDurationLabel.Size = new System.Drawing.Size(201, 13);
            this.TemperatureDurationLabel.TabIndex = 10;
            this.TemperatureDurationLabel.Text = "Czas wyświetlania temperatury (x250 ms):";
            // 
            // TemperatureDurationNumeric
            // 
            this.TemperatureDurationNumeric.Location = new System.Drawing.Point(287, 354);
            this.TemperatureDurationNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.TemperatureDurationNumeric.Name = "TemperatureDurationNumeric";
            this.TemperatureDurationNumeric.Size = new System.Drawing.Size(56, 20);
            this.TemperatureDurationNumeric.TabIndex = 9;
            this.ToolTip.SetToolTip(this.TemperatureDurationNumeric, "Czas, przez który będzie wyświetlana aktualna temperatura powietrza");
            this.TemperatureDurationNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.TemperatureDurationNumeric.ValueChanged += new System.EventHandler(this.RefreshNotifications);
            // 
            // TimeDurationLabel
            // 
            this.TimeDurationLabel.AutoSize = true;
            this.TimeDurationLabel.Location = new System.Drawing.Point(5, 304);
            this.TimeDurationLabel.Name = "TimeDurationLabel";
            this.TimeDurationLabel.Size = new System.Drawing.Size(174, 13);
            this.TimeDurationLabel.TabIndex = 8;
            this.TimeDurationLabel.Text = "Czas wyświetlania czasu (x250 ms):";
            // 
            // TimeDurationNumeric
            // 
            this.TimeDurationNumeric.Location = new System.Drawing.Point(287, 302);
            this.TimeDurationNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.TimeDurationNumeric.Name = "TimeDurationNumeric";
            this.TimeDurationNumeric.Size = new System.Drawing.Size(56, 20);
            this.TimeDurationNumeric.TabIndex = 7;
            this.ToolTip.SetToolTip(this.TimeDurationNumeric, "Czas, przez który pokazywany będzie ekran z aktualną godziną i minutą");
            this.TimeDurationNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.TimeDurationNumeric.ValueChanged += new System.EventHandler(this.RefreshNotifications);
            // 
            // NumberOfBlinksLabel
            // 
            this.NumberOfBlinksLabel.AutoSize = true;
            this.NumberOfBlinksLabel.Location = new System.Drawing.Point(6, 278);
            this.NumberOfBlinksLabel.Name = "NumberOfBlinksLabel";
            this.NumberOfBlinksLabel.Size = new System.Drawing.Size(103, 13);
            this.NumberOfBlinksLabel.TabIndex = 6;
            this.NumberOfBlinksLabel.Text = "Ilość mignięć tekstu:";
            // 
            // NumberOfBlinksNumeric
            // 
            this.NumberOfBlinksNumeric.Location = new System.Drawing.Point(287, 276);
            this.NumberOfBlinksNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumberOfBlinksNumeric.Name = "NumberOfBlinksNumeric";
            this.NumberOfBlinksNumeric.Size = new System.Drawing.Size(56, 20);
            this.NumberOfBlinksNumeric.TabIndex = 5;
            this.ToolTip.SetToolTip(this.NumberOfBlinksNumeric, "Liczba mignięć tekstu przy aktywnym alarmie DWA. 0 - brak migania tekstu");
            this.NumberOfBlinksNumeric.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // BlinkTimeLabel
            // 
            this.BlinkTimeLabel.AutoSize = true;
            this.BlinkTimeLabel.Location = new System.Drawing.Point(6, 252);
            this.BlinkTimeLabel.Name = "BlinkTimeLabel";
            this.BlinkTimeLabel.Size = new System.Drawing.Size(165, 13);
            this.BlinkTimeLabel.TabIndex = 4;
            this.BlinkTimeLabel.Text = "Czas trwania mignięcia (x250 ms):";
            // 
            // BlinkTimeNumeric
            // 
            this.BlinkTimeNumeric.Location = new System.Drawing.Point(287, 250);
            this.BlinkTimeNumeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.BlinkTimeNumeric.Name = "BlinkTimeNumeric";
            this.BlinkTimeNumeric.Size = new System.Drawing.Size(56, 20);
            this.BlinkTimeNumeric.TabIndex = 3;
            this.ToolTip.SetToolTip(this.BlinkTimeNumeric, "Czas trwania mignięcia ekranu podczas aktywnego alarmu DWA");
            this.BlinkTimeNumeric.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.BlinkTimeNumeric.ValueChanged += new System.EventHandler(this.RefreshNotifications);
            // 
            // MonthlySettingsPanel
            // 
            this.MonthlySettingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MonthlySettingsPanel.Controls.Add(this.WorkOnPhotoCheckBox);
            this.MonthlySettingsPanel.Controls.Add(this.NightLightIntensityValLabel);
            this.MonthlySettingsPanel.Controls.Add(this.DayLightIntensityValLabel);
            this.MonthlySettingsPanel.Controls.Add(this.NightIntensityLabel);
            this.MonthlySettingsPanel.Controls.Add(this.NightLightIntensityTrackBar);
            this.MonthlySettingsPanel.Controls.Add(this.DayLightIntensityLabel);
            this.MonthlySettingsPanel.Controls.Add(this.DayLightIntensityTrackBar);
            this.MonthlySettingsPanel.Controls.Add(this.NightTimePicker);
            this.MonthlySettingsPanel.Controls.Add(this.NightTimeStartLabel);
            this.MonthlySettingsPanel.Controls.Add(this.DayTimePicker);
            this.MonthlySettingsPanel.Controls.Add(this.DayTimeStartLabel);
            this.MonthlySettingsPanel.Controls.Add(this.MonthLabel);
            this.MonthlySettingsPanel.Controls.Add(this.MonthListBox);
            this.MonthlySettingsPanel.Location = new System.Drawing.Point(3, 0);
            this.MonthlySettingsPanel.Name = "MonthlySettingsPanel";
            this.MonthlySettingsPanel.Size = new System.Drawing.Size(506, 217);
            this.MonthlySettingsPanel.TabIndex = 2;
            // 
            // WorkOnPhotoCheckBox
            // 
            this.WorkOnPhotoCheckBox.AutoSize = true;
            this.WorkOnPhotoCheckBox.Location = new System.Drawing.Point(4, 3);
            this.WorkOnPhotoCheckBox.Name = "WorkOnPhotoCheckBox";
            this.WorkOnPhotoCheckBox.Size = new System.Drawing.Size(375, 17);
            this.WorkOnPhotoCheckBox.TabIndex = 21;
            this.WorkOnPhotoCheckBox.Text = "Sterowanie jasnością wyświetlacza na podstawie informacji z fotorezystora";
            this.WorkOnPhotoCheckBox.UseVisualStyleBackColor = true;
            this.WorkOnPhotoCheckBox.CheckedChanged += new System.EventHandler(this.WorkOnPhotoCheckBox_CheckedChanged);
            // 
            // NightLightIntensityValLabel
            // 
            this.NightLightIntensityValLabel.AutoSize = true;
            this.NightLightIntensityValLabel.Location = new System.Drawing.Point(291, 143);
            this.NightLightIntensityValLabel.Name = "NightLightIntensityValLabel";
            this.NightLightIntensityValLabel.Size = new System.Drawing.Size(25, 13);
            this.NightLightIntensityValLabel.TabIndex = 13;
            this.NightLightIntensityValLabel.Text = "192";
            // 
            // DayLightIntensityValLabel
            // 
            this.DayLightIntensityValLabel.AutoSize = true;
            this.DayLightIntensityValLabel.Location = new System.Drawing.Point(288, 57);
            this.DayLightIntensityValLabel.Name = "DayLightIntensityValLabel";
            this.DayLightIntensityValLabel.Size = new System.Drawing.Size(25, 13);
            this.DayLightIntensityValLabel.TabIndex = 12;
            this.DayLightIntensityValLabel.Text = "192";
            // 
            // NightIntensityLabel
            // 
            this.NightIntensityLabel.AutoSize = true;
            this.NightIntensityLabel.Location = new System.Drawing.Point(105, 143);
            this.NightIntensityLabel.Name = "NightIntensityLabel";
            this.NightIntensityLabel.Size = new System.Drawing.Size(180, 13);
            this.NightIntensityLabel.TabIndex = 11;
            this.NightIntensityLabel.Text = "Jasność wyświetlacza w ciągu nocy:";
            // 
            // NightLightIntensityTrackBar
            // 
            this.NightLightIntensityTrackBar.LargeChange = 15;
            this.NightLightIntensityTrackBar.Location = new System.Drawing.Point(99, 159);
            this.NightLightIntensityTrackBar.Maximum = 255;
            this.NightLightIntensityTrackBar.Name = "NightLightIntensityTrackBar";
            this.NightLightIntensityTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NightLightIntensityTrackBar.Size = new System.Drawing.Size(379, 45);
            this.NightLightIntensityTrackBar.TabIndex = 10;
            this.NightLightIntensityTrackBar.TickFrequency = 5;
            this.ToolTip.SetToolTip(this.NightLightIntensityTrackBar, "Jasność wyświetlacza w ciągu nocy");
            this.NightLightIntensityTrackBar.Value = 16;
            this.NightLightIntensityTrackBar.ValueChanged += new System.EventHandler(this.UpdateSingleMonthData);
            // 
            // DayLightIntensityLabel
            // 
            this.DayLightIntensityLabel.AutoSize = true;
            this.DayLightIntensityLabel.Location = new System.Drawing.Point(105, 57);
            this.DayLightIntensityLabel.Name = "DayLightIntensityLabel";
            this.DayLightIntensityLabel.Size = new System.Drawing.Size(177, 13);
            this.DayLightIntensityLabel.TabIndex = 9;
            this.DayLightIntensityLabel.Text = "Jasność wyświetlacza w ciągu dnia:";
            // 
            // DayLightIntensityTrackBar
            // 
            this.DayLightIntensityTrackBar.LargeChange = 15;
            this.DayLightIntensityTrackBar.Location = new System.Drawing.Point(99, 71);
            this.DayLightIntensityTrackBar.Maximum = 255;
            this.DayLightIntensityTrackBar.Name = "DayLightIntensityTrackBar";
            this.DayLightIntensityTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DayLightIntensityTrackBar.Size = new System.Drawing.Size(379, 45);
            this.DayLightIntensityTrackBar.TabIndex = 8;
            this.DayLightIntensityTrackBar.TickFrequency = 5;
            this.ToolTip.SetToolTip(this.DayLightIntensityTrackBar, "Jasność wyświetlacza w ciągu dnia");
            this.DayLightIntensityTrackBar.Value = 192;
            this.DayLightIntensityTrackBar.ValueChanged += new System.EventHandler(this.UpdateSingleMonthData);
            // 
            // NightTimePicker
            // 
            this.NightTimePicker.CustomFormat = "HH:mm";
            this.NightTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NightTimePicker.Location = new System.Drawing.Point(189, 114);
            this.NightTimePicker.Name = "NightTimePicker";
            this.NightTimePicker.ShowUpDown = true;
            this.NightTimePicker.Size = new System.Drawing.Size(52, 20);
            this.NightTimePicker.TabIndex = 7;
            this.ToolTip.SetToolTip(this.NightTimePicker, "Godzina rozpoczęcia trybu nocnego pracy wyświetlacza");
            this.NightTimePicker.Value = new System.DateTime(2015, 9, 28, 20, 0, 0, 0);
            this.NightTimePicker.ValueChanged += new System.EventHandler(this.UpdateSingleMonthData);
            // 
            // NightTimeStartLabel
            // 
            this.NightTimeStartLabel.AutoSize = true;
            this.NightTimeStartLabel.Location = new System.Drawing.Point(105, 120);
            this.NightTimeStartLabel.Name = "NightTimeStartLabel";
            this.NightTimeStartLabel.Size = new System.Drawing.Size(78, 13);
            this.NightTimeStartLabel.TabIndex = 6;
            this.NightTimeStartLabel.Text = "Tryb nocny od:";
            // 
            // DayTimePicker
            // 
            this.DayTimePicker.CustomFormat = "HH:mm";
            this.DayTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DayTimePicker.Location = new System.Drawing.Point(196, 25);
            this.DayTimePicker.Name = "DayTimePicker";
            this.DayTimePicker.ShowUpDown = true;
            this.DayTimePicker.Size = new System.Drawing.Size(52, 20);
            this.DayTimePicker.TabIndex = 5;
            this.ToolTip.SetToolTip(this.DayTimePicker, "Godzina rozpoczęcia trybu dziennego pracy wyświetlacza");
            this.DayTimePicker.Value = new System.DateTime(2015, 9, 28, 8, 0, 0, 0);
            this.DayTimePicker.ValueChanged += new System.EventHandler(this.UpdateSingleMonthData);
            // 
            // DayTimeStartLabel
            // 
            this.DayTimeStartLabel.AutoSize = true;
            this.DayTimeStartLabel.Location = new System.Drawing.Point(105, 31);
            this.DayTimeStartLabel.Name = "DayTimeStartLabel";
            this.DayTimeStartLabel.Size = new System.Drawing.Size(85, 13);
            this.DayTimeStartLabel.TabIndex = 4;
            this.DayTimeStartLabel.Text = "Tryb dzienny od:";
            // 
            // MonthLabel
            // 
            this.MonthLabel.AutoSize = true;
            this.MonthLabel.Location = new System.Drawing.Point(3, 28);
            this.MonthLabel.Name = "MonthLabel";
            this.MonthLabel.Size = new System.Drawing.Size(46, 13);
            this.MonthLabel.TabIndex = 3;
            this.MonthLabel.Text = "Miesiąc:";
            // 
            // MonthListBox
            // 
            this.MonthListBox.FormattingEnabled = true;
            this.MonthListBox.Location = new System.Drawing.Point(3, 44);
            this.MonthListBox.Name = "MonthListBox";
            this.MonthListBox.Size = new System.Drawing.Size(77, 160);
            this.MonthListBox.TabIndex = 0;
            this.ToolTip.SetToolTip(this.MonthListBox, "Miesiąc, dla którego ustawiane są pory dnia i nocy oraz odpowiadające im jasności" +
        " wyświetlacza");
            this.MonthListBox.SelectedIndexChanged += new System.EventHandler(this.FormRefreshMonthData);
            // 
            // DatePage
            // 
            this.DatePage.BackColor = System.Drawing.SystemColors.Menu;
            this.DatePage.Controls.Add(this.DateTimePanel);
            this.DatePage.Location = new System.Drawing.Point(4, 22);
            this.DatePage.Name = "DatePage";
            this.DatePage.Padding = new System.Windows.Forms.Padding(3);
            this.DatePage.Size = new System.Drawing.Size(512, 437);
            this.DatePage.TabIndex = 1;
            this.DatePage.Text = "Data";
            // 
            // DateTimePanel
            // 
            this.DateTimePanel.BackColor = System.Drawing.SystemColors.Menu;
            this.DateTimePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateTimePanel.Controls.Add(this.DateTimeReadButton);
            this.DateTimePanel.Controls.Add(this.WriteDateTimeButton);
            this.DateTimePanel.Controls.Add(this.TimeAreaLabel);
            this.DateTimePanel.Controls.Add(this.TimeAreaComboBox);
            this.DateTimePanel.Controls.Add(this.GPSSyncCheckBox);
            this.DateTimePanel.Controls.Add(this.DateTimeSourceSelectorGroup);
            this.DateTimePanel.Controls.Add(this.ManualDateTimePicker);
            this.DateTimePanel.Controls.Add(this.ManualDateTimeLabel);
            this.DateTimePanel.Controls.Add(this.ActualDPIDateTimePicker);
            this.DateTimePanel.Controls.Add(this.ActualDPITime);
            this.DateTimePanel.Controls.Add(this.ActualSystemTimeLabel);
            this.DateTimePanel.Controls.Add(this.ActualSystemTimeDatePicker);
            this.DateTimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateTimePanel.Location = new System.Drawing.Point(3, 3);
            this.DateTimePanel.Name = "DateTimePanel";
            this.DateTimePanel.Size = new System.Drawing.Size(506, 431);
            this.DateTimePanel.TabIndex = 0;
            // 
            // DateTimeReadButton
            // 
            this.DateTimeReadButton.Location = new System.Drawing.Point(179, 217);
            this.DateTimeReadButton.Name = "DateTimeReadButton";
            this.DateTimeReadButton.Size = new System.Drawing.Size(127, 23);
            this.DateTimeReadButton.TabIndex = 11;
            this.DateTimeReadButton.Text = "Odczyt czasu";
            this.ToolTip.SetToolTip(this.DateTimeReadButton, "Odczytuje czas ustawiony w urządzeniu i wyświetla go w powyższej ramce");
            this.DateTimeReadButton.UseVisualStyleBackColor = true;
            this.DateTimeReadButton.Click += new System.EventHandler(this.DateTimeReadButton_Click);
            // 
            // WriteDateTimeButton
            // 
            this.WriteDateTimeButton.Location = new System.Drawing.Point(179, 142);
            this.WriteDateTimeButton.Name = "WriteDateTimeButton";
            this.WriteDateTimeButton.Size = new System.Drawing.Size(127, 23);
            this.WriteDateTimeButton.TabIndex = 10;
            this.WriteDateTimeButton.Text = "Zapis czasu";
            this.ToolTip.SetToolTip(this.WriteDateTimeButton, "Zapisuje w urządzeniu czas systemowy lub ustawiony ręcznie ");
            this.WriteDateTimeButton.UseVisualStyleBackColor = true;
            this.WriteDateTimeButton.Click += new System.EventHandler(this.WriteDateTimeButton_Click);
            // 
            // TimeAreaLabel
            // 
            this.TimeAreaLabel.AutoSize = true;
            this.TimeAreaLabel.Location = new System.Drawing.Point(126, 293);
            this.TimeAreaLabel.Name = "TimeAreaLabel";
            this.TimeAreaLabel.Size = new System.Drawing.Size(83, 13);
            this.TimeAreaLabel.TabIndex = 9;
            this.TimeAreaLabel.Text = "Strefa czasowa:";
            // 
            // TimeAreaComboBox
            // 
            this.TimeAreaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeAreaComboBox.FormattingEnabled = true;
            this.TimeAreaComboBox.Location = new System.Drawing.Point(224, 290);
            this.TimeAreaComboBox.Name = "TimeAreaComboBox";
            this.TimeAreaComboBox.Size = new System.Drawing.Size(107, 21);
            this.TimeAreaComboBox.TabIndex = 8;
            this.ToolTip.SetToolTip(this.TimeAreaComboBox, "Pozwala zmienić strefę czasową w urządzeniu. Dla Polski strefa to UTC + 1");
            // 
            // GPSSyncCheckBox
            // 
            this.GPSSyncCheckBox.AutoSize = true;
            this.GPSSyncCheckBox.Checked = true;
            this.GPSSyncCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GPSSyncCheckBox.Location = new System.Drawing.Point(129, 267);
            this.GPSSyncCheckBox.Name = "GPSSyncCheckBox";
            this.GPSSyncCheckBox.Size = new System.Drawing.Size(210, 17);
            this.GPSSyncCheckBox.TabIndex = 7;
            this.GPSSyncCheckBox.Text = "Synchronizuj czas przez odbiornik GPS";
            this.ToolTip.SetToolTip(this.GPSSyncCheckBox, "Określa czy urządzenie ma automatycznie ustawiać czas na podstawie sygnału GPS");
            this.GPSSyncCheckBox.UseVisualStyleBackColor = true;
            // 
            // DateTimeSourceSelectorGroup
            // 
            this.DateTimeSourceSelectorGroup.Controls.Add(this.ManualRadioButton);
            this.DateTimeSourceSelectorGroup.Controls.Add(this.SystemRadioButton);
            this.DateTimeSourceSelectorGroup.Location = new System.Drawing.Point(129, 73);
            this.DateTimeSourceSelectorGroup.Name = "DateTimeSourceSelectorGroup";
            this.DateTimeSourceSelectorGroup.Size = new System.Drawing.Size(223, 63);
            this.DateTimeSourceSelectorGroup.TabIndex = 6;
            this.DateTimeSourceSelectorGroup.TabStop = false;
            this.DateTimeSourceSelectorGroup.Text = "Ustaw czas:";
            // 
            // ManualRadioButton
            // 
            this.ManualRadioButton.AutoSize = true;
            this.ManualRadioButton.Location = new System.Drawing.Point(152, 29);
            this.ManualRadioButton.Name = "ManualRadioButton";
            this.ManualRadioButton.Size = new System.Drawing.Size(59, 17);
            this.ManualRadioButton.TabIndex = 1;
            this.ManualRadioButton.TabStop = true;
            this.ManualRadioButton.Text = "ręcznie";
            this.ManualRadioButton.UseVisualStyleBackColor = true;
            this.ManualRadioButton.CheckedChanged += new System.EventHandler(this.ManualRadioButton_CheckedChanged);
            // 
            // SystemRadioButton
            // 
            this.SystemRadioButton.AutoSize = true;
            this.SystemRadioButton.Location = new System.Drawing.Point(9, 29);
            this.SystemRadioButton.Name = "SystemRadioButton";
            this.SystemRadioButton.Size = new System.Drawing.Size(76, 17);
            this.SystemRadioButton.TabIndex = 0;
            this.SystemRadioButton.TabStop = true;
            this.SystemRadioButton.Text = "systemowy";
            this.SystemRadioButton.UseVisualStyleBackColor = true;
            this.SystemRadioButton.CheckedChanged += new System.EventHandler(this.SystemRadioButton_CheckedChanged);
            // 
            // ManualDateTimePicker
            // 
            this.ManualDateTimePicker.CustomFormat = "yyyy-MM-dd          HH:mm:ss";
            this.ManualDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ManualDateTimePicker.Location = new System.Drawing.Point(227, 47);
            this.ManualDateTimePicker.Name = "ManualDateTimePicker";
            this.ManualDateTimePicker.Size = new System.Drawing.Size(175, 20);
            this.ManualDateTimePicker.TabIndex = 5;
            this.ToolTip.SetToolTip(this.ManualDateTimePicker, "Pole do ręcznego ustawiania daty i czasu");
            // 
            // ManualDateTimeLabel
            // 
            this.ManualDateTimeLabel.AutoSize = true;
            this.ManualDateTimeLabel.Location = new System.Drawing.Point(99, 54);
            this.ManualDateTimeLabel.Name = "ManualDateTimeLabel";
            this.ManualDateTimeLabel.Size = new System.Drawing.Size(97, 13);
            this.ManualDateTimeLabel.TabIndex = 4;
            this.ManualDateTimeLabel.Text = "Ustawienie ręczne:";
            // 
            // ActualDPIDateTimePicker
            // 
            this.ActualDPIDateTimePicker.CustomFormat = "yyyy-MM-dd          HH:mm:ss";
            this.ActualDPIDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ActualDPIDateTimePicker.Location = new System.Drawing.Point(228, 191);
            this.ActualDPIDateTimePicker.Name = "ActualDPIDateTimePicker";
            this.ActualDPIDateTimePicker.Size = new System.Drawing.Size(175, 20);
            this.ActualDPIDateTimePicker.TabIndex = 3;
            // 
            // ActualDPITime
            // 
            this.ActualDPITime.AutoSize = true;
            this.ActualDPITime.Location = new System.Drawing.Point(89, 197);
            this.ActualDPITime.Name = "ActualDPITime";
            this.ActualDPITime.Size = new System.Drawing.Size(108, 13);
            this.ActualDPITime.TabIndex = 2;
            this.ActualDPITime.Text = "Aktualny czas w DPI:";
            // 
            // ActualSystemTimeLabel
            // 
            this.ActualSystemTimeLabel.AutoSize = true;
            this.ActualSystemTimeLabel.Location = new System.Drawing.Point(66, 24);
            this.ActualSystemTimeLabel.Name = "ActualSystemTimeLabel";
            this.ActualSystemTimeLabel.Size = new System.Drawing.Size(130, 13);
            this.ActualSystemTimeLabel.TabIndex = 1;
            this.ActualSystemTimeLabel.Text = "Aktualny czas systemowy:";
            // 
            // ActualSystemTimeDatePicker
            // 
            this.ActualSystemTimeDatePicker.CustomFormat = "yyyy-MM-dd          HH:mm:ss";
            this.ActualSystemTimeDatePicker.Enabled = false;
            this.ActualSystemTimeDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ActualSystemTimeDatePicker.Location = new System.Drawing.Point(227, 18);
            this.ActualSystemTimeDatePicker.Name = "ActualSystemTimeDatePicker";
            this.ActualSystemTimeDatePicker.Size = new System.Drawing.Size(175, 20);
            this.ActualSystemTimeDatePicker.TabIndex = 0;
            this.ToolTip.SetToolTip(this.ActualSystemTimeDatePicker, "Aktualny czas komputera, na którym uruchomiony jest program konfiguracyjny");
            // 
            // DisplayAndAudioPage
            // 
            this.DisplayAndAudioPage.BackColor = System.Drawing.SystemColors.Menu;
            this.DisplayAndAudioPage.Controls.Add(this.DisplayAndSoundsPanel);
            this.DisplayAndAudioPage.Location = new System.Drawing.Point(4, 22);
            this.DisplayAndAudioPage.Name = "DisplayAndAudioPage";
            this.DisplayAndAudioPage.Size = new System.Drawing.Size(512, 437);
            this.DisplayAndAudioPage.TabIndex = 3;
            this.DisplayAndAudioPage.Text = "Czcionki i dźwięki";
            // 
            // DisplayAndSoundsPanel
            // 
            this.DisplayAndSoundsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DisplayAndSoundsPanel.Controls.Add(this.DateTimeAndTempFontComboBox);
            this.DisplayAndSoundsPanel.Controls.Add(this.BuzzerSoundTypeComboBox);
            this.DisplayAndSoundsPanel.Controls.Add(this.AlarmDisplayFontLabel);
            this.DisplayAndSoundsPanel.Controls.Add(this.DateTimeAndTempFontLabel);
            this.DisplayAndSoundsPanel.Controls.Add(this.AlarmFontComboBox);
            this.DisplayAndSoundsPanel.Controls.Add(this.BuzzerSoundTypeLabel);
            this.DisplayAndSoundsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayAndSoundsPanel.Location = new System.Drawing.Point(0, 0);
            this.DisplayAndSoundsPanel.Name = "DisplayAndSoundsPanel";
            this.DisplayAndSoundsPanel.Padding = new System.Windows.Forms.Padding(3);
            this.DisplayAndSoundsPanel.Size = new System.Drawing.Size(512, 437);
            this.DisplayAndSoundsPanel.TabIndex = 6;
            // 
            // DateTimeAndTempFontComboBox
            // 
            this.DateTimeAndTempFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateTimeAndTempFontComboBox.FormattingEnabled = true;
            this.DateTimeAndTempFontComboBox.Items.AddRange(new object[] {
            "01",
            "02"});
            this.DateTimeAndTempFontComboBox.Location = new System.Drawing.Point(345, 34);
            this.DateTimeAndTempFontComboBox.Name = "DateTimeAndTempFontComboBox";
            this.DateTimeAndTempFontComboBox.Size = new System.Drawing.Size(88, 21);
            this.DateTimeAndTempFontComboBox.TabIndex = 4;
            this.ToolTip.SetToolTip(this.DateTimeAndTempFontComboBox, "Rodzaj czcionki używany do przedstawiania informacji o czasie i temperaturze");
            // 
            // BuzzerSoundTypeComboBox
            // 
            this.BuzzerSoundTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BuzzerSoundTypeComboBox.FormattingEnabled = true;
            this.BuzzerSoundTypeComboBox.Items.AddRange(new object[] {
            "0,5 sekundy",
            "0,2 sekundy",
            "1,2 sekundy"});
            this.BuzzerSoundTypeComboBox.Location = new System.Drawing.Point(345, 82);
            this.BuzzerSoundTypeComboBox.Name = "BuzzerSoundTypeComboBox";
            this.BuzzerSoundTypeComboBox.Size = new System.Drawing.Size(88, 21);
            this.BuzzerSoundTypeComboBox.TabIndex = 5;
            this.ToolTip.SetToolTip(this.BuzzerSoundTypeComboBox, "Tryb pracy brzęczyka piezoelektrycznego");
            // 
            // AlarmDisplayFontLabel
            // 
            this.AlarmDisplayFontLabel.AutoSize = true;
            this.AlarmDisplayFontLabel.Location = new System.Drawing.Point(9, 15);
            this.AlarmDisplayFontLabel.Name = "AlarmDisplayFontLabel";
            this.AlarmDisplayFontLabel.Size = new System.Drawing.Size(211, 13);
            this.AlarmDisplayFontLabel.TabIndex = 0;
            this.AlarmDisplayFontLabel.Text = "Czcionka dla wyświetlania ekranu alarmów:";
            // 
            // DateTimeAndTempFontLabel
            // 
            this.DateTimeAndTempFontLabel.AutoSize = true;
            this.DateTimeAndTempFontLabel.Location = new System.Drawing.Point(9, 43);
            this.DateTimeAndTempFontLabel.Name = "DateTimeAndTempFontLabel";
            this.DateTimeAndTempFontLabel.Size = new System.Drawing.Size(250, 13);
            this.DateTimeAndTempFontLabel.TabIndex = 1;
            this.DateTimeAndTempFontLabel.Text = "Czcionka dla wyświetlania ekranów informacyjnych:";
            // 
            // AlarmFontComboBox
            // 
            this.AlarmFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlarmFontComboBox.FormattingEnabled = true;
            this.AlarmFontComboBox.Items.AddRange(new object[] {
            "01",
            "02",
            "03"});
            this.AlarmFontComboBox.Location = new System.Drawing.Point(345, 7);
            this.AlarmFontComboBox.Name = "AlarmFontComboBox";
            this.AlarmFontComboBox.Size = new System.Drawing.Size(88, 21);
            this.AlarmFontComboBox.TabIndex = 3;
            this.ToolTip.SetToolTip(this.AlarmFontComboBox, "Rodzaj czcionki wykorzystywanej do wyświetlania ekranu alarmów");
            // 
            // BuzzerSoundTypeLabel
            // 
            this.BuzzerSoundTypeLabel.AutoSize = true;
            this.BuzzerSoundTypeLabel.Location = new System.Drawing.Point(9, 90);
            this.BuzzerSoundTypeLabel.Name = "BuzzerSoundTypeLabel";
            this.BuzzerSoundTypeLabel.Size = new System.Drawing.Size(145, 13);
            this.BuzzerSoundTypeLabel.TabIndex = 2;
            this.BuzzerSoundTypeLabel.Text = "Rodzaj alarmu dźwiękowego:";
            // 
            // TextsPage
            // 
            this.TextsPage.BackColor = System.Drawing.SystemColors.Menu;
            this.TextsPage.Controls.Add(this.TextPanel);
            this.TextsPage.Location = new System.Drawing.Point(4, 22);
            this.TextsPage.Name = "TextsPage";
            this.TextsPage.Padding = new System.Windows.Forms.Padding(3);
            this.TextsPage.Size = new System.Drawing.Size(512, 437);
            this.TextsPage.TabIndex = 4;
            this.TextsPage.Text = "Teksty";
            // 
            // TextPanel
            // 
            this.TextPanel.BackColor = System.Drawing.SystemColors.Menu;
            this.TextPanel.Controls.Add(this.NotificationOnTextsLabel);
            this.TextPanel.Controls.Add(this.AlarmTextsGroupBox);
            this.TextPanel.Controls.Add(this.InformationTextsGroupBox);
            this.TextPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextPanel.Location = new System.Drawing.Point(3, 3);
            this.TextPanel.Name = "TextPanel";
            this.TextPanel.Size = new System.Drawing.Size(506, 431);
            this.TextPanel.TabIndex = 0;
            // 
            // NotificationOnTextsLabel
            // 
            this.NotificationOnTextsLabel.AutoSize = true;
            this.NotificationOnTextsLabel.Location = new System.Drawing.Point(5, 375);
            this.NotificationOnTextsLabel.Name = "NotificationOnTextsLabel";
            this.NotificationOnTextsLabel.Size = new System.Drawing.Size(451, 13);
            this.NotificationOnTextsLabel.TabIndex = 2;
            this.NotificationOnTextsLabel.Text = "Uwaga! Dany tekst będzie wyświetlany, gdy liczba znaków w danym polu będzie więks" +
    "za od 0";
            // 
            // AlarmTextsGroupBox
            // 
            this.AlarmTextsGroupBox.Controls.Add(this.OverrideDWANumbersCheckBox);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextCount5);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextCount4);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextCount3);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextCount2);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextCount1);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmSlideSpeedValueLabel);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextSlideSpeedTrackBar);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmSlideVelocityLabel);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmSlideModeComboBox);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmSlideModeLabel);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmText5);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmText4);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmText3);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmText2);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmText1);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextLabel5);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextLabel4);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextLabel3);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextLabel2);
            this.AlarmTextsGroupBox.Controls.Add(this.AlarmTextLabel1);
            this.AlarmTextsGroupBox.Location = new System.Drawing.Point(3, 178);
            this.AlarmTextsGroupBox.Name = "AlarmTextsGroupBox";
            this.AlarmTextsGroupBox.Size = new System.Drawing.Size(498, 194);
            this.AlarmTextsGroupBox.TabIndex = 1;
            this.AlarmTextsGroupBox.TabStop = false;
            this.AlarmTextsGroupBox.Text = "Teksty alarmowe";
            // 
            // OverrideDWANumbersCheckBox
            // 
            this.OverrideDWANumbersCheckBox.AutoSize = true;
            this.OverrideDWANumbersCheckBox.Location = new System.Drawing.Point(11, 19);
            this.OverrideDWANumbersCheckBox.Name = "OverrideDWANumbersCheckBox";
            this.OverrideDWANumbersCheckBox.Size = new System.Drawing.Size(156, 17);
            this.OverrideDWANumbersCheckBox.TabIndex = 20;
            this.OverrideDWANumbersCheckBox.Text = "Teksty zamiast liczb 11 - 15\r\n";
            this.OverrideDWANumbersCheckBox.UseVisualStyleBackColor = true;
            this.OverrideDWANumbersCheckBox.CheckedChanged += new System.EventHandler(this.OverrideDWANumbersCheckBox_CheckedChanged);
            // 
            // AlarmTextCount5
            // 
            this.AlarmTextCount5.AutoSize = true;
            this.AlarmTextCount5.Enabled = false;
            this.AlarmTextCount5.Location = new System.Drawing.Point(224, 168);
            this.AlarmTextCount5.Name = "AlarmTextCount5";
            this.AlarmTextCount5.Size = new System.Drawing.Size(24, 13);
            this.AlarmTextCount5.TabIndex = 19;
            this.AlarmTextCount5.Text = "0/0";
            // 
            // AlarmTextCount4
            // 
            this.AlarmTextCount4.AutoSize = true;
            this.AlarmTextCount4.Enabled = false;
            this.AlarmTextCount4.Location = new System.Drawing.Point(224, 145);
            this.AlarmTextCount4.Name = "AlarmTextCount4";
            this.AlarmTextCount4.Size = new System.Drawing.Size(24, 13);
            this.AlarmTextCount4.TabIndex = 18;
            this.AlarmTextCount4.Text = "0/0";
            // 
            // AlarmTextCount3
            // 
            this.AlarmTextCount3.AutoSize = true;
            this.AlarmTextCount3.Enabled = false;
            this.AlarmTextCount3.Location = new System.Drawing.Point(224, 123);
            this.AlarmTextCount3.Name = "AlarmTextCount3";
            this.AlarmTextCount3.Size = new System.Drawing.Size(24, 13);
            this.AlarmTextCount3.TabIndex = 17;
            this.AlarmTextCount3.Text = "0/0";
            // 
            // AlarmTextCount2
            // 
            this.AlarmTextCount2.AutoSize = true;
            this.AlarmTextCount2.Enabled = false;
            this.AlarmTextCount2.Location = new System.Drawing.Point(224, 101);
            this.AlarmTextCount2.Name = "AlarmTextCount2";
            this.AlarmTextCount2.Size = new System.Drawing.Size(24, 13);
            this.AlarmTextCount2.TabIndex = 16;
            this.AlarmTextCount2.Text = "0/0";
            // 
            // AlarmTextCount1
            // 
            this.AlarmTextCount1.AutoSize = true;
            this.AlarmTextCount1.Enabled = false;
            this.AlarmTextCount1.Location = new System.Drawing.Point(224, 79);
            this.AlarmTextCount1.Name = "AlarmTextCount1";
            this.AlarmTextCount1.Size = new System.Drawing.Size(24, 13);
            this.AlarmTextCount1.TabIndex = 15;
            this.AlarmTextCount1.Text = "0/0";
            // 
            // AlarmSlideSpeedValueLabel
            // 
            this.AlarmSlideSpeedValueLabel.AutoSize = true;
            this.AlarmSlideSpeedValueLabel.Enabled = false;
            this.AlarmSlideSpeedValueLabel.Location = new System.Drawing.Point(459, 42);
            this.AlarmSlideSpeedValueLabel.Name = "AlarmSlideSpeedValueLabel";
            this.AlarmSlideSpeedValueLabel.Size = new System.Drawing.Size(13, 13);
            this.AlarmSlideSpeedValueLabel.TabIndex = 14;
            this.AlarmSlideSpeedValueLabel.Text = "1";
            // 
            // AlarmTextSlideSpeedTrackBar
            // 
            this.AlarmTextSlideSpeedTrackBar.Enabled = false;
            this.AlarmTextSlideSpeedTrackBar.Location = new System.Drawing.Point(349, 36);
            this.AlarmTextSlideSpeedTrackBar.Maximum = 100;
            this.AlarmTextSlideSpeedTrackBar.Minimum = 1;
            this.AlarmTextSlideSpeedTrackBar.Name = "AlarmTextSlideSpeedTrackBar";
            this.AlarmTextSlideSpeedTrackBar.Size = new System.Drawing.Size(104, 45);
            this.AlarmTextSlideSpeedTrackBar.TabIndex = 13;
            this.AlarmTextSlideSpeedTrackBar.TickFrequency = 10;
            this.AlarmTextSlideSpeedTrackBar.Value = 51;
            this.AlarmTextSlideSpeedTrackBar.ValueChanged += new System.EventHandler(this.SlideSpeedChanged);
            // 
            // AlarmSlideVelocityLabel
            // 
            this.AlarmSlideVelocityLabel.AutoSize = true;
            this.AlarmSlideVelocityLabel.Enabled = false;
            this.AlarmSlideVelocityLabel.Location = new System.Drawing.Point(234, 42);
            this.AlarmSlideVelocityLabel.Name = "AlarmSlideVelocityLabel";
            this.AlarmSlideVelocityLabel.Size = new System.Drawing.Size(100, 13);
            this.AlarmSlideVelocityLabel.TabIndex = 12;
            this.AlarmSlideVelocityLabel.Text = "Prędkość przesuwu";
            // 
            // AlarmSlideModeComboBox
            // 
            this.AlarmSlideModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlarmSlideModeComboBox.Enabled = false;
            this.AlarmSlideModeComboBox.FormattingEnabled = true;
            this.AlarmSlideModeComboBox.Items.AddRange(new object[] {
            "płynny",
            "znak po znaku",
            "całe ekrany"});
            this.AlarmSlideModeComboBox.Location = new System.Drawing.Point(90, 45);
            this.AlarmSlideModeComboBox.Name = "AlarmSlideModeComboBox";
            this.AlarmSlideModeComboBox.Size = new System.Drawing.Size(98, 21);
            this.AlarmSlideModeComboBox.TabIndex = 11;
            // 
            // AlarmSlideModeLabel
            // 
            this.AlarmSlideModeLabel.AutoSize = true;
            this.AlarmSlideModeLabel.Enabled = false;
            this.AlarmSlideModeLabel.Location = new System.Drawing.Point(8, 48);
            this.AlarmSlideModeLabel.Name = "AlarmSlideModeLabel";
            this.AlarmSlideModeLabel.Size = new System.Drawing.Size(76, 13);
            this.AlarmSlideModeLabel.TabIndex = 10;
            this.AlarmSlideModeLabel.Text = "Tryb przesuwu";
            // 
            // AlarmText5
            // 
            this.AlarmText5.Enabled = false;
            this.AlarmText5.Location = new System.Drawing.Point(30, 165);
            this.AlarmText5.MaxLength = 30;
            this.AlarmText5.Name = "AlarmText5";
            this.AlarmText5.Size = new System.Drawing.Size(188, 20);
            this.AlarmText5.TabIndex = 9;
            this.AlarmText5.TextChanged += new System.EventHandler(this.AlarmText_TextChanged);
            this.AlarmText5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AlarmText_PreviewKeyDown);
            // 
            // AlarmText4
            // 
            this.AlarmText4.Enabled = false;
            this.AlarmText4.Location = new System.Drawing.Point(30, 142);
            this.AlarmText4.MaxLength = 30;
            this.AlarmText4.Name = "AlarmText4";
            this.AlarmText4.Size = new System.Drawing.Size(188, 20);
            this.AlarmText4.TabIndex = 8;
            this.AlarmText4.TextChanged += new System.EventHandler(this.AlarmText_TextChanged);
            this.AlarmText4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AlarmText_PreviewKeyDown);
            // 
            // AlarmText3
            // 
            this.AlarmText3.Enabled = false;
            this.AlarmText3.Location = new System.Drawing.Point(30, 120);
            this.AlarmText3.MaxLength = 30;
            this.AlarmText3.Name = "AlarmText3";
            this.AlarmText3.Size = new System.Drawing.Size(188, 20);
            this.AlarmText3.TabIndex = 7;
            this.AlarmText3.TextChanged += new System.EventHandler(this.AlarmText_TextChanged);
            this.AlarmText3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AlarmText_PreviewKeyDown);
            // 
            // AlarmText2
            // 
            this.AlarmText2.Enabled = false;
            this.AlarmText2.Location = new System.Drawing.Point(30, 98);
            this.AlarmText2.MaxLength = 30;
            this.AlarmText2.Name = "AlarmText2";
            this.AlarmText2.Size = new System.Drawing.Size(188, 20);
            this.AlarmText2.TabIndex = 6;
            this.AlarmText2.TextChanged += new System.EventHandler(this.AlarmText_TextChanged);
            this.AlarmText2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AlarmText_PreviewKeyDown);
            // 
            // AlarmText1
            // 
            this.AlarmText1.Enabled = false;
            this.AlarmText1.Location = new System.Drawing.Point(30, 76);
            this.AlarmText1.MaxLength = 30;
            this.AlarmText1.Name = "AlarmText1";
            this.AlarmText1.Size = new System.Drawing.Size(188, 20);
            this.AlarmText1.TabIndex = 5;
            this.AlarmText1.TextChanged += new System.EventHandler(this.AlarmText_TextChanged);
            this.AlarmText1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AlarmText_PreviewKeyDown);
            // 
            // AlarmTextLabel5
            // 
            this.AlarmTextLabel5.AutoSize = true;
            this.AlarmTextLabel5.Enabled = false;
            this.AlarmTextLabel5.Location = new System.Drawing.Point(8, 168);
            this.AlarmTextLabel5.Name = "AlarmTextLabel5";
            this.AlarmTextLabel5.Size = new System.Drawing.Size(22, 13);
            this.AlarmTextLabel5.TabIndex = 4;
            this.AlarmTextLabel5.Text = "15.";
            // 
            // AlarmTextLabel4
            // 
            this.AlarmTextLabel4.AutoSize = true;
            this.AlarmTextLabel4.Enabled = false;
            this.AlarmTextLabel4.Location = new System.Drawing.Point(8, 145);
            this.AlarmTextLabel4.Name = "AlarmTextLabel4";
            this.AlarmTextLabel4.Size = new System.Drawing.Size(22, 13);
            this.AlarmTextLabel4.TabIndex = 3;
            this.AlarmTextLabel4.Text = "14.";
            // 
            // AlarmTextLabel3
            // 
            this.AlarmTextLabel3.AutoSize = true;
            this.AlarmTextLabel3.Enabled = false;
            this.AlarmTextLabel3.Location = new System.Drawing.Point(8, 123);
            this.AlarmTextLabel3.Name = "AlarmTextLabel3";
            this.AlarmTextLabel3.Size = new System.Drawing.Size(22, 13);
            this.AlarmTextLabel3.TabIndex = 2;
            this.AlarmTextLabel3.Text = "13.";
            // 
            // AlarmTextLabel2
            // 
            this.AlarmTextLabel2.AutoSize = true;
            this.AlarmTextLabel2.Enabled = false;
            this.AlarmTextLabel2.Location = new System.Drawing.Point(8, 101);
            this.AlarmTextLabel2.Name = "AlarmTextLabel2";
            this.AlarmTextLabel2.Size = new System.Drawing.Size(22, 13);
            this.AlarmTextLabel2.TabIndex = 1;
            this.AlarmTextLabel2.Text = "12.";
            // 
            // AlarmTextLabel1
            // 
            this.AlarmTextLabel1.AutoSize = true;
            this.AlarmTextLabel1.Enabled = false;
            this.AlarmTextLabel1.Location = new System.Drawing.Point(8, 79);
            this.AlarmTextLabel1.Name = "AlarmTextLabel1";
            this.AlarmTextLabel1.Size = new System.Drawing.Size(22, 13);
            this.AlarmTextLabel1.TabIndex = 0;
            this.AlarmTextLabel1.Text = "11.";
            // 
            // InformationTextsGroupBox
            // 
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextCount5);
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextCount4);
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextCount3);
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextCount2);
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextCount1);
            this.InformationTextsGroupBox.Controls.Add(this.InfoSlideSpeedValueLabel);
            this.InformationTextsGroupBox.Controls.Add(this.InfoTextSlideSpeedTrackBar);
            this.InformationTextsGroupBox.Controls.Add(this.SlideSpeedLabel);
            this.InformationTextsGroupBox.Controls.Add(this.InfoSlideModeComboBox);
            this.InformationTextsGroupBox.Controls.Add(this.SlideModeLabel);
            this.InformationTextsGroupBox.Controls.Add(this.InfoText5);
            this.InformationTextsGroupBox.Controls.Add(this.InfoText4);
            this.InformationTextsGroupBox.Controls.Add(this.InfoText3);
            this.InformationTextsGroupBox.Controls.Add(this.InfoText2);
            this.InformationTextsGroupBox.Controls.Add(this.InfoText1);
            this.InformationTextsGroupBox.Controls.Add(this.FifthTextLabel);
            this.InformationTextsGroupBox.Controls.Add(this.FourthTextLabel);
            this.InformationTextsGroupBox.Controls.Add(this.ThirdTextLabel);
            this.InformationTextsGroupBox.Controls.Add(this.SecondTextLabel);
            this.InformationTextsGroupBox.Controls.Add(this.FirstTextLabel);
            this.InformationTextsGroupBox.Enabled = false;
            this.InformationTextsGroupBox.Location = new System.Drawing.Point(5, 3);
            this.InformationTextsGroupBox.Name = "InformationTextsGroupBox";
            this.InformationTextsGroupBox.Size = new System.Drawing.Size(496, 169);
            this.InformationTextsGroupBox.TabIndex = 0;
            this.InformationTextsGroupBox.TabStop = false;
            this.InformationTextsGroupBox.Text = "Teksty informacyjne";
            // 
            // InfoTextCount5
            // 
            this.InfoTextCount5.AutoSize = true;
            this.InfoTextCount5.Location = new System.Drawing.Point(213, 145);
            this.InfoTextCount5.Name = "InfoTextCount5";
            this.InfoTextCount5.Size = new System.Drawing.Size(24, 13);
            this.InfoTextCount5.TabIndex = 19;
            this.InfoTextCount5.Text = "0/0";
            // 
            // InfoTextCount4
            // 
            this.InfoTextCount4.AutoSize = true;
            this.InfoTextCount4.Location = new System.Drawing.Point(213, 122);
            this.InfoTextCount4.Name = "InfoTextCount4";
            this.InfoTextCount4.Size = new System.Drawing.Size(24, 13);
            this.InfoTextCount4.TabIndex = 18;
            this.InfoTextCount4.Text = "0/0";
            // 
            // InfoTextCount3
            // 
            this.InfoTextCount3.AutoSize = true;
            this.InfoTextCount3.Location = new System.Drawing.Point(213, 100);
            this.InfoTextCount3.Name = "InfoTextCount3";
            this.InfoTextCount3.Size = new System.Drawing.Size(24, 13);
            this.InfoTextCount3.TabIndex = 17;
            this.InfoTextCount3.Text = "0/0";
            // 
            // InfoTextCount2
            // 
            this.InfoTextCount2.AutoSize = true;
            this.InfoTextCount2.Location = new System.Drawing.Point(213, 78);
            this.InfoTextCount2.Name = "InfoTextCount2";
            this.InfoTextCount2.Size = new System.Drawing.Size(24, 13);
            this.InfoTextCount2.TabIndex = 16;
            this.InfoTextCount2.Text = "0/0";
            // 
            // InfoTextCount1
            // 
            this.InfoTextCount1.AutoSize = true;
            this.InfoTextCount1.Location = new System.Drawing.Point(213, 56);
            this.InfoTextCount1.Name = "InfoTextCount1";
            this.InfoTextCount1.Size = new System.Drawing.Size(24, 13);
            this.InfoTextCount1.TabIndex = 15;
            this.InfoTextCount1.Text = "0/0";
            // 
            // InfoSlideSpeedValueLabel
            // 
            this.InfoSlideSpeedValueLabel.AutoSize = true;
            this.InfoSlideSpeedValueLabel.Location = new System.Drawing.Point(457, 25);
            this.InfoSlideSpeedValueLabel.Name = "InfoSlideSpeedValueLabel";
            this.InfoSlideSpeedValueLabel.Size = new System.Drawing.Size(13, 13);
            this.InfoSlideSpeedValueLabel.TabIndex = 14;
            this.InfoSlideSpeedValueLabel.Text = "1";
            // 
            // InfoTextSlideSpeedTrackBar
            // 
            this.InfoTextSlideSpeedTrackBar.Location = new System.Drawing.Point(347, 19);
            this.InfoTextSlideSpeedTrackBar.Maximum = 100;
            this.InfoTextSlideSpeedTrackBar.Minimum = 1;
            this.InfoTextSlideSpeedTrackBar.Name = "InfoTextSlideSpeedTrackBar";
            this.InfoTextSlideSpeedTrackBar.Size = new System.Drawing.Size(104, 45);
            this.InfoTextSlideSpeedTrackBar.TabIndex = 13;
            this.InfoTextSlideSpeedTrackBar.TickFrequency = 10;
            this.InfoTextSlideSpeedTrackBar.Value = 51;
            this.InfoTextSlideSpeedTrackBar.ValueChanged += new System.EventHandler(this.SlideSpeedChanged);
            // 
            // SlideSpeedLabel
            // 
            this.SlideSpeedLabel.AutoSize = true;
            this.SlideSpeedLabel.Location = new System.Drawing.Point(232, 25);
            this.SlideSpeedLabel.Name = "SlideSpeedLabel";
            this.SlideSpeedLabel.Size = new System.Drawing.Size(100, 13);
            this.SlideSpeedLabel.TabIndex = 12;
            this.SlideSpeedLabel.Text = "Prędkość przesuwu";
            // 
            // InfoSlideModeComboBox
            // 
            this.InfoSlideModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InfoSlideModeComboBox.FormattingEnabled = true;
            this.InfoSlideModeComboBox.Items.AddRange(new object[] {
            "płynny",
            "znak po znaku",
            "całe ekrany"});
            this.InfoSlideModeComboBox.Location = new System.Drawing.Point(88, 22);
            this.InfoSlideModeComboBox.Name = "InfoSlideModeComboBox";
            this.InfoSlideModeComboBox.Size = new System.Drawing.Size(98, 21);
            this.InfoSlideModeComboBox.TabIndex = 11;
            // 
            // SlideModeLabel
            // 
            this.SlideModeLabel.AutoSize = true;
            this.SlideModeLabel.Location = new System.Drawing.Point(6, 25);
            this.SlideModeLabel.Name = "SlideModeLabel";
            this.SlideModeLabel.Size = new System.Drawing.Size(76, 13);
            this.SlideModeLabel.TabIndex = 10;
            this.SlideModeLabel.Text = "Tryb przesuwu";
            // 
            // InfoText5
            // 
            this.InfoText5.Location = new System.Drawing.Point(19, 142);
            this.InfoText5.MaxLength = 30;
            this.InfoText5.Name = "InfoText5";
            this.InfoText5.Size = new System.Drawing.Size(188, 20);
            this.InfoText5.TabIndex = 9;
            this.InfoText5.TextChanged += new System.EventHandler(this.InfoText_TextChanged);
            this.InfoText5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InfoText_PreviewKeyDown);
            // 
            // InfoText4
            // 
            this.InfoText4.Location = new System.Drawing.Point(19, 119);
            this.InfoText4.MaxLength = 30;
            this.InfoText4.Name = "InfoText4";
            this.InfoText4.Size = new System.Drawing.Size(188, 20);
            this.InfoText4.TabIndex = 8;
            this.InfoText4.TextChanged += new System.EventHandler(this.InfoText_TextChanged);
            this.InfoText4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InfoText_PreviewKeyDown);
            // 
            // InfoText3
            // 
            this.InfoText3.Location = new System.Drawing.Point(19, 97);
            this.InfoText3.MaxLength = 30;
            this.InfoText3.Name = "InfoText3";
            this.InfoText3.Size = new System.Drawing.Size(188, 20);
            this.InfoText3.TabIndex = 7;
            this.InfoText3.TextChanged += new System.EventHandler(this.InfoText_TextChanged);
            this.InfoText3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InfoText_PreviewKeyDown);
            // 
            // InfoText2
            // 
            this.InfoText2.Location = new System.Drawing.Point(19, 75);
            this.InfoText2.MaxLength = 30;
            this.InfoText2.Name = "InfoText2";
            this.InfoText2.Size = new System.Drawing.Size(188, 20);
            this.InfoText2.TabIndex = 6;
            this.InfoText2.TextChanged += new System.EventHandler(this.InfoText_TextChanged);
            this.InfoText2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InfoText_PreviewKeyDown);
            // 
            // InfoText1
            // 
            this.InfoText1.Location = new System.Drawing.Point(19, 53);
            this.InfoText1.MaxLength = 30;
            this.InfoText1.Name = "InfoText1";
            this.InfoText1.Size = new System.Drawing.Size(188, 20);
            this.InfoText1.TabIndex = 5;
            this.InfoText1.TextChanged += new System.EventHandler(this.InfoText_TextChanged);
            this.InfoText1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.InfoText_PreviewKeyDown);
            // 
            // FifthTextLabel
            // 
            this.FifthTextLabel.AutoSize = true;
            this.FifthTextLabel.Location = new System.Drawing.Point(6, 145);
            this.FifthTextLabel.Name = "FifthTextLabel";
            this.FifthTextLabel.Size = new System.Drawing.Size(16, 13);
            this.FifthTextLabel.TabIndex = 4;
            this.FifthTextLabel.Text = "5.";
            // 
            // FourthTextLabel
            // 
            this.FourthTextLabel.AutoSize = true;
            this.FourthTextLabel.Location = new System.Drawing.Point(6, 122);
            this.FourthTextLabel.Name = "FourthTextLabel";
            this.FourthTextLabel.Size = new System.Drawing.Size(16, 13);
            this.FourthTextLabel.TabIndex = 3;
            this.FourthTextLabel.Text = "4.";
            // 
            // ThirdTextLabel
            // 
            this.ThirdTextLabel.AutoSize = true;
            this.ThirdTextLabel.Location = new System.Drawing.Point(6, 100);
            this.ThirdTextLabel.Name = "ThirdTextLabel";
            this.ThirdTextLabel.Size = new System.Drawing.Size(16, 13);
            this.ThirdTextLabel.TabIndex = 2;
            this.ThirdTextLabel.Text = "3.";
            // 
            // SecondTextLabel
            // 
            this.SecondTextLabel.AutoSize = true;
            this.SecondTextLabel.Location = new System.Drawing.Point(6, 78);
            this.SecondTextLabel.Name = "SecondTextLabel";
            this.SecondTextLabel.Size = new System.Drawing.Size(16, 13);
            this.SecondTextLabel.TabIndex = 1;
            this.SecondTextLabel.Text = "2.";
            // 
            // FirstTextLabel
            // 
            this.FirstTextLabel.AutoSize = true;
            this.FirstTextLabel.Location = new System.Drawing.Point(6, 56);
            this.FirstTextLabel.Name = "FirstTextLabel";
            this.FirstTextLabel.Size = new System.Drawing.Size(16, 13);
            this.FirstTextLabel.TabIndex = 0;
            this.FirstTextLabel.Text = "1.";
            // 
            // IPPage
            // 
            this.IPPage.Controls.Add(this.IPPanel);
            this.IPPage.Location = new System.Drawing.Point(4, 22);
            this.IPPage.Name = "IPPage";
            this.IPPage.Size = new System.Drawing.Size(512, 437);
            this.IPPage.TabIndex = 5;
            this.IPPage.Text = "IP";
            this.IPPage.UseVisualStyleBackColor = true;
            // 
            // IPPanel
            // 
            this.IPPanel.BackColor = System.Drawing.SystemColors.Menu;
            this.IPPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPPanel.Controls.Add(this.IPGroupBox);
            this.IPPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IPPanel.Location = new System.Drawing.Point(0, 0);
            this.IPPanel.Name = "IPPanel";
            this.IPPanel.Size = new System.Drawing.Size(512, 437);
            this.IPPanel.TabIndex = 0;
            // 
            // IPGroupBox
            // 
            this.IPGroupBox.Controls.Add(this.MACAddressTextBox);
            this.IPGroupBox.Controls.Add(this.MACAddressLabel);
            this.IPGroupBox.Controls.Add(this.IPEnabledCheckBox);
            this.IPGroupBox.Controls.Add(this.GatewayIPTextBox);
            this.IPGroupBox.Controls.Add(this.MyIPAddressLabel);
            this.IPGroupBox.Controls.Add(this.GatewayIPLabel);
            this.IPGroupBox.Controls.Add(this.MyPortLabel);
            this.IPGroupBox.Controls.Add(this.SubnetMaskTextBox);
            this.IPGroupBox.Controls.Add(this.IPAdressesGroupBox);
            this.IPGroupBox.Controls.Add(this.SubnetMaskLabel);
            this.IPGroupBox.Controls.Add(this.MyIPAddressTextBox);
            this.IPGroupBox.Controls.Add(this.ListenPortNumeric);
            this.IPGroupBox.Location = new System.Drawing.Point(3, 3);
            this.IPGroupBox.Name = "IPGroupBox";
            this.IPGroupBox.Size = new System.Drawing.Size(502, 386);
            this.IPGroupBox.TabIndex = 10;
            this.IPGroupBox.TabStop = false;
            this.IPGroupBox.Text = "                         ";
            // 
            // MACAddressTextBox
            // 
            this.MACAddressTextBox.Enabled = false;
            this.MACAddressTextBox.Location = new System.Drawing.Point(128, 133);
            this.MACAddressTextBox.MaxLength = 17;
            this.MACAddressTextBox.Name = "MACAddressTextBox";
            this.MACAddressTextBox.Size = new System.Drawing.Size(104, 20);
            this.MACAddressTextBox.TabIndex = 12;
            this.MACAddressTextBox.Text = "E0:FA:EC:00:00:00";
            // 
            // MACAddressLabel
            // 
            this.MACAddressLabel.AutoSize = true;
            this.MACAddressLabel.Enabled = false;
            this.MACAddressLabel.Location = new System.Drawing.Point(8, 136);
            this.MACAddressLabel.Name = "MACAddressLabel";
            this.MACAddressLabel.Size = new System.Drawing.Size(63, 13);
            this.MACAddressLabel.TabIndex = 11;
            this.MACAddressLabel.Text = "Adres MAC:";
            // 
            // IPEnabledCheckBox
            // 
            this.IPEnabledCheckBox.AutoSize = true;
            this.IPEnabledCheckBox.Location = new System.Drawing.Point(10, 0);
            this.IPEnabledCheckBox.Name = "IPEnabledCheckBox";
            this.IPEnabledCheckBox.Size = new System.Drawing.Size(134, 17);
            this.IPEnabledCheckBox.TabIndex = 10;
            this.IPEnabledCheckBox.Text = "Włącz komunikację IP";
            this.IPEnabledCheckBox.UseVisualStyleBackColor = true;
            this.IPEnabledCheckBox.CheckedChanged += new System.EventHandler(this.IPEnabledCheckBox_CheckedChanged);
            // 
            // GatewayIPTextBox
            // 
            this.GatewayIPTextBox.Enabled = false;
            this.GatewayIPTextBox.Location = new System.Drawing.Point(128, 71);
            this.GatewayIPTextBox.Name = "GatewayIPTextBox";
            this.GatewayIPTextBox.Size = new System.Drawing.Size(104, 20);
            this.GatewayIPTextBox.TabIndex = 9;
            this.GatewayIPTextBox.Text = "192.168.0.1";
            // 
            // MyIPAddressLabel
            // 
            this.MyIPAddressLabel.AutoSize = true;
            this.MyIPAddressLabel.Enabled = false;
            this.MyIPAddressLabel.Location = new System.Drawing.Point(8, 22);
            this.MyIPAddressLabel.Name = "MyIPAddressLabel";
            this.MyIPAddressLabel.Size = new System.Drawing.Size(114, 13);
            this.MyIPAddressLabel.TabIndex = 0;
            this.MyIPAddressLabel.Text = "Adres IP własny (DPI):";
            // 
            // GatewayIPLabel
            // 
            this.GatewayIPLabel.AutoSize = true;
            this.GatewayIPLabel.Enabled = false;
            this.GatewayIPLabel.Location = new System.Drawing.Point(7, 74);
            this.GatewayIPLabel.Name = "GatewayIPLabel";
            this.GatewayIPLabel.Size = new System.Drawing.Size(87, 13);
            this.GatewayIPLabel.TabIndex = 8;
            this.GatewayIPLabel.Text = "Brama domyślna:";
            // 
            // MyPortLabel
            // 
            this.MyPortLabel.AutoSize = true;
            this.MyPortLabel.Enabled = false;
            this.MyPortLabel.Location = new System.Drawing.Point(8, 106);
            this.MyPortLabel.Name = "MyPortLabel";
            this.MyPortLabel.Size = new System.Drawing.Size(77, 13);
            this.MyPortLabel.TabIndex = 1;
            this.MyPortLabel.Text = "Port nasłuchu:";
            // 
            // SubnetMaskTextBox
            // 
            this.SubnetMaskTextBox.Enabled = false;
            this.SubnetMaskTextBox.Location = new System.Drawing.Point(128, 45);
            this.SubnetMaskTextBox.Name = "SubnetMaskTextBox";
            this.SubnetMaskTextBox.Size = new System.Drawing.Size(104, 20);
            this.SubnetMaskTextBox.TabIndex = 7;
            this.SubnetMaskTextBox.Text = "255.255.255.0";
            // 
            // IPAdressesGroupBox
            // 
            this.IPAdressesGroupBox.Controls.Add(this.FifthIPCheckBox);
            this.IPAdressesGroupBox.Controls.Add(this.FifthIPAddressLabel);
            this.IPAdressesGroupBox.Controls.Add(this.FifthIPAddressTextBox);
            this.IPAdressesGroupBox.Controls.Add(this.FourthIPCheckBox);
            this.IPAdressesGroupBox.Controls.Add(this.ThirdIPCheckBox);
            this.IPAdressesGroupBox.Controls.Add(this.SecondIPCheckBox);
            this.IPAdressesGroupBox.Controls.Add(this.FirstIPCheckBox);
            this.IPAdressesGroupBox.Controls.Add(this.ReceiveFromListRadioButton);
            this.IPAdressesGroupBox.Controls.Add(this.ReceiveAllRadioButton);
            this.IPAdressesGroupBox.Controls.Add(this.FourthIPAddressLabel);
            this.IPAdressesGroupBox.Controls.Add(this.FourthIPAddressTextBox);
            this.IPAdressesGroupBox.Controls.Add(this.ThirdIPAddressLabel);
            this.IPAdressesGroupBox.Controls.Add(this.ThirdIPAddressTextBox);
            this.IPAdressesGroupBox.Controls.Add(this.SecondIPAddressLabel);
            this.IPAdressesGroupBox.Controls.Add(this.SecondIPAddressTextBox);
            this.IPAdressesGroupBox.Controls.Add(this.FirstIPAddressLabel);
            this.IPAdressesGroupBox.Controls.Add(this.FirstIPAddressTextBox);
            this.IPAdressesGroupBox.Enabled = false;
            this.IPAdressesGroupBox.Location = new System.Drawing.Point(6, 167);
            this.IPAdressesGroupBox.Name = "IPAdressesGroupBox";
            this.IPAdressesGroupBox.Size = new System.Drawing.Size(490, 213);
            this.IPAdressesGroupBox.TabIndex = 2;
            this.IPAdressesGroupBox.TabStop = false;
            this.IPAdressesGroupBox.Text = "Opcje nasłuchu";
            // 
            // FifthIPCheckBox
            // 
            this.FifthIPCheckBox.AutoSize = true;
            this.FifthIPCheckBox.Location = new System.Drawing.Point(32, 184);
            this.FifthIPCheckBox.Name = "FifthIPCheckBox";
            this.FifthIPCheckBox.Size = new System.Drawing.Size(15, 14);
            this.FifthIPCheckBox.TabIndex = 19;
            this.FifthIPCheckBox.UseVisualStyleBackColor = true;
            // 
            // FifthIPAddressLabel
            // 
            this.FifthIPAddressLabel.AutoSize = true;
            this.FifthIPAddressLabel.Location = new System.Drawing.Point(10, 184);
            this.FifthIPAddressLabel.Name = "FifthIPAddressLabel";
            this.FifthIPAddressLabel.Size = new System.Drawing.Size(16, 13);
            this.FifthIPAddressLabel.TabIndex = 18;
            this.FifthIPAddressLabel.Text = "5.";
            // 
            // FifthIPAddressTextBox
            // 
            this.FifthIPAddressTextBox.Location = new System.Drawing.Point(61, 181);
            this.FifthIPAddressTextBox.Name = "FifthIPAddressTextBox";
            this.FifthIPAddressTextBox.Size = new System.Drawing.Size(105, 20);
            this.FifthIPAddressTextBox.TabIndex = 17;
            this.FifthIPAddressTextBox.Text = "0.0.0.0";
            // 
            // FourthIPCheckBox
            // 
            this.FourthIPCheckBox.AutoSize = true;
            this.FourthIPCheckBox.Location = new System.Drawing.Point(32, 158);
            this.FourthIPCheckBox.Name = "FourthIPCheckBox";
            this.FourthIPCheckBox.Size = new System.Drawing.Size(15, 14);
            this.FourthIPCheckBox.TabIndex = 16;
            this.FourthIPCheckBox.UseVisualStyleBackColor = true;
            // 
            // ThirdIPCheckBox
            // 
            this.ThirdIPCheckBox.AutoSize = true;
            this.ThirdIPCheckBox.Location = new System.Drawing.Point(32, 132);
            this.ThirdIPCheckBox.Name = "ThirdIPCheckBox";
            this.ThirdIPCheckBox.Size = new System.Drawing.Size(15, 14);
            this.ThirdIPCheckBox.TabIndex = 15;
            this.ThirdIPCheckBox.UseVisualStyleBackColor = true;
            // 
            // SecondIPCheckBox
            // 
            this.SecondIPCheckBox.AutoSize = true;
            this.SecondIPCheckBox.Location = new System.Drawing.Point(32, 106);
            this.SecondIPCheckBox.Name = "SecondIPCheckBox";
            this.SecondIPCheckBox.Size = new System.Drawing.Size(15, 14);
            this.SecondIPCheckBox.TabIndex = 14;
            this.SecondIPCheckBox.UseVisualStyleBackColor = true;
            // 
            // FirstIPCheckBox
            // 
            this.FirstIPCheckBox.AutoSize = true;
            this.FirstIPCheckBox.Location = new System.Drawing.Point(32, 80);
            this.FirstIPCheckBox.Name = "FirstIPCheckBox";
            this.FirstIPCheckBox.Size = new System.Drawing.Size(15, 14);
            this.FirstIPCheckBox.TabIndex = 13;
            this.FirstIPCheckBox.UseVisualStyleBackColor = true;
            // 
            // ReceiveFromListRadioButton
            // 
            this.ReceiveFromListRadioButton.AutoSize = true;
            this.ReceiveFromListRadioButton.Location = new System.Drawing.Point(13, 42);
            this.ReceiveFromListRadioButton.Name = "ReceiveFromListRadioButton";
            this.ReceiveFromListRadioButton.Size = new System.Drawing.Size(201, 17);
            this.ReceiveFromListRadioButton.TabIndex = 12;
            this.ReceiveFromListRadioButton.TabStop = true;
            this.ReceiveFromListRadioButton.Text = "Odbieraj ramki z poniższych adresów:";
            this.ReceiveFromListRadioButton.UseVisualStyleBackColor = true;
            // 
            // ReceiveAllRadioButton
            // 
            this.ReceiveAllRadioButton.AutoSize = true;
            this.ReceiveAllRadioButton.Location = new System.Drawing.Point(13, 19);
            this.ReceiveAllRadioButton.Name = "ReceiveAllRadioButton";
            this.ReceiveAllRadioButton.Size = new System.Drawing.Size(190, 17);
            this.ReceiveAllRadioButton.TabIndex = 11;
            this.ReceiveAllRadioButton.TabStop = true;
            this.ReceiveAllRadioButton.Text = "Odbieraj ramki z dowolnego adresu";
            this.ReceiveAllRadioButton.UseVisualStyleBackColor = true;
            this.ReceiveAllRadioButton.CheckedChanged += new System.EventHandler(this.ReceiveAllRadioButton_CheckedChanged);
            // 
            // FourthIPAddressLabel
            // 
            this.FourthIPAddressLabel.AutoSize = true;
            this.FourthIPAddressLabel.Location = new System.Drawing.Point(10, 158);
            this.FourthIPAddressLabel.Name = "FourthIPAddressLabel";
            this.FourthIPAddressLabel.Size = new System.Drawing.Size(16, 13);
            this.FourthIPAddressLabel.TabIndex = 10;
            this.FourthIPAddressLabel.Text = "4.";
            // 
            // FourthIPAddressTextBox
            // 
            this.FourthIPAddressTextBox.Location = new System.Drawing.Point(61, 155);
            this.FourthIPAddressTextBox.Name = "FourthIPAddressTextBox";
            this.FourthIPAddressTextBox.Size = new System.Drawing.Size(105, 20);
            this.FourthIPAddressTextBox.TabIndex = 9;
            this.FourthIPAddressTextBox.Text = "0.0.0.0";
            // 
            // ThirdIPAddressLabel
            // 
            this.ThirdIPAddressLabel.AutoSize = true;
            this.ThirdIPAddressLabel.Location = new System.Drawing.Point(10, 132);
            this.ThirdIPAddressLabel.Name = "ThirdIPAddressLabel";
            this.ThirdIPAddressLabel.Size = new System.Drawing.Size(16, 13);
            this.ThirdIPAddressLabel.TabIndex = 8;
            this.ThirdIPAddressLabel.Text = "3.";
            // 
            // ThirdIPAddressTextBox
            // 
            this.ThirdIPAddressTextBox.Location = new System.Drawing.Point(61, 129);
            this.ThirdIPAddressTextBox.Name = "ThirdIPAddressTextBox";
            this.ThirdIPAddressTextBox.Size = new System.Drawing.Size(105, 20);
            this.ThirdIPAddressTextBox.TabIndex = 7;
            this.ThirdIPAddressTextBox.Text = "0.0.0.0";
            // 
            // SecondIPAddressLabel
            // 
            this.SecondIPAddressLabel.AutoSize = true;
            this.SecondIPAddressLabel.Location = new System.Drawing.Point(10, 106);
            this.SecondIPAddressLabel.Name = "SecondIPAddressLabel";
            this.SecondIPAddressLabel.Size = new System.Drawing.Size(16, 13);
            this.SecondIPAddressLabel.TabIndex = 6;
            this.SecondIPAddressLabel.Text = "2.";
            // 
            // SecondIPAddressTextBox
            // 
            this.SecondIPAddressTextBox.Location = new System.Drawing.Point(61, 103);
            this.SecondIPAddressTextBox.Name = "SecondIPAddressTextBox";
            this.SecondIPAddressTextBox.Size = new System.Drawing.Size(105, 20);
            this.SecondIPAddressTextBox.TabIndex = 5;
            this.SecondIPAddressTextBox.Text = "0.0.0.0";
            // 
            // FirstIPAddressLabel
            // 
            this.FirstIPAddressLabel.AutoSize = true;
            this.FirstIPAddressLabel.Location = new System.Drawing.Point(10, 80);
            this.FirstIPAddressLabel.Name = "FirstIPAddressLabel";
            this.FirstIPAddressLabel.Size = new System.Drawing.Size(16, 13);
            this.FirstIPAddressLabel.TabIndex = 4;
            this.FirstIPAddressLabel.Text = "1.";
            // 
            // FirstIPAddressTextBox
            // 
            this.FirstIPAddressTextBox.Location = new System.Drawing.Point(61, 77);
            this.FirstIPAddressTextBox.Name = "FirstIPAddressTextBox";
            this.FirstIPAddressTextBox.Size = new System.Drawing.Size(105, 20);
            this.FirstIPAddressTextBox.TabIndex = 3;
            this.FirstIPAddressTextBox.Text = "0.0.0.0";
            // 
            // SubnetMaskLabel
            // 
            this.SubnetMaskLabel.AutoSize = true;
            this.SubnetMaskLabel.Enabled = false;
            this.SubnetMaskLabel.Location = new System.Drawing.Point(8, 48);
            this.SubnetMaskLabel.Name = "SubnetMaskLabel";
            this.SubnetMaskLabel.Size = new System.Drawing.Size(84, 13);
            this.SubnetMaskLabel.TabIndex = 6;
            this.SubnetMaskLabel.Text = "Maska podsieci:";
            // 
            // MyIPAddressTextBox
            // 
            this.MyIPAddressTextBox.Enabled = false;
            this.MyIPAddressTextBox.Location = new System.Drawing.Point(128, 19);
            this.MyIPAddressTextBox.Name = "MyIPAddressTextBox";
            this.MyIPAddressTextBox.Size = new System.Drawing.Size(104, 20);
            this.MyIPAddressTextBox.TabIndex = 4;
            this.MyIPAddressTextBox.Text = "192.168.0.210";
            // 
            // ListenPortNumeric
            // 
            this.ListenPortNumeric.Enabled = false;
            this.ListenPortNumeric.Location = new System.Drawing.Point(128, 104);
            this.ListenPortNumeric.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ListenPortNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ListenPortNumeric.Name = "ListenPortNumeric";
            this.ListenPortNumeric.Size = new System.Drawing.Size(50, 20);
            this.ListenPortNumeric.TabIndex = 5;
            this.ListenPortNumeric.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            // 
            // OtherPage
            // 
            this.OtherPage.Controls.Add(this.OtherPanel);
            this.OtherPage.Location = new System.Drawing.Point(4, 22);
            this.OtherPage.Name = "OtherPage";
            this.OtherPage.Size = new System.Drawing.Size(512, 437);
            this.OtherPage.TabIndex = 2;
            this.OtherPage.Text = "Inne";
            this.OtherPage.UseVisualStyleBackColor = true;
            // 
            // OtherPanel
            // 
            this.OtherPanel.BackColor = System.Drawing.SystemColors.Menu;
            this.OtherPanel.Controls.Add(this.ErrorCodes);
            this.OtherPanel.Controls.Add(this.FirmwareHardwareGroupBox);
            this.OtherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OtherPanel.Location = new System.Drawing.Point(0, 0);
            this.OtherPanel.Name = "OtherPanel";
            this.OtherPanel.Size = new System.Drawing.Size(512, 437);
            this.OtherPanel.TabIndex = 0;
            // 
            // ErrorCodes
            // 
            this.ErrorCodes.Controls.Add(this.ErrorCodesDesc2Label);
            this.ErrorCodes.Controls.Add(this.ErrorCodesDescription);
            this.ErrorCodes.Controls.Add(this.FourthErrorCodeDescLabel);
            this.ErrorCodes.Controls.Add(this.ThirdErrorCodeDescLabel);
            this.ErrorCodes.Controls.Add(this.SecondErrorCodeDescLabel);
            this.ErrorCodes.Controls.Add(this.FirstErrorCodeDescLabel);
            this.ErrorCodes.Controls.Add(this.ErrorDescLabel1);
            this.ErrorCodes.Location = new System.Drawing.Point(15, 104);
            this.ErrorCodes.Name = "ErrorCodes";
            this.ErrorCodes.Size = new System.Drawing.Size(489, 205);
            this.ErrorCodes.TabIndex = 1;
            this.ErrorCodes.TabStop = false;
            this.ErrorCodes.Text = "Kody i opisy błędów";
            // 
            // ErrorCodesDesc2Label
            // 
            this.ErrorCodesDesc2Label.AutoSize = true;
            this.ErrorCodesDesc2Label.Location = new System.Drawing.Point(6, 158);
            this.ErrorCodesDesc2Label.MaximumSize = new System.Drawing.Size(360, 0);
            this.ErrorCodesDesc2Label.Name = "ErrorCodesDesc2Label";
            this.ErrorCodesDesc2Label.Size = new System.Drawing.Size(360, 26);
            this.ErrorCodesDesc2Label.TabIndex = 7;
            this.ErrorCodesDesc2Label.Text = "Przykładowo: kod błędu 7 oznacza niski stan naładowania akumulatorów, pracę na z" +
    "asilaniu awaryjnym oraz awarię linii (1 + 2 + 4 = 7)";
            // 
            // ErrorCodesDescription
            // 
            this.ErrorCodesDescription.AutoSize = true;
            this.ErrorCodesDescription.Location = new System.Drawing.Point(6, 136);
            this.ErrorCodesDescription.Name = "ErrorCodesDescription";
            this.ErrorCodesDescription.Size = new System.Drawing.Size(346, 13);
            this.ErrorCodesDescription.TabIndex = 5;
            this.ErrorCodesDescription.Text = "Powyższe wartości sumują się, jeśli urządzenie wykryje więcej niż 1 błąd";
            // 
            // FourthErrorCodeDescLabel
            // 
            this.FourthErrorCodeDescLabel.AutoSize = true;
            this.FourthErrorCodeDescLabel.Location = new System.Drawing.Point(6, 113);
            this.FourthErrorCodeDescLabel.Name = "FourthErrorCodeDescLabel";
            this.FourthErrorCodeDescLabel.Size = new System.Drawing.Size(117, 13);
            this.FourthErrorCodeDescLabel.TabIndex = 4;
            this.FourthErrorCodeDescLabel.Text = "8 - awaria modułu GPS";
            // 
            // ThirdErrorCodeDescLabel
            // 
            this.ThirdErrorCodeDescLabel.AutoSize = true;
            this.ThirdErrorCodeDescLabel.Location = new System.Drawing.Point(6, 90);
            this.ThirdErrorCodeDescLabel.Name = "ThirdErrorCodeDescLabel";
            this.ThirdErrorCodeDescLabel.Size = new System.Drawing.Size(186, 13);
            this.ThirdErrorCodeDescLabel.TabIndex = 3;
            this.ThirdErrorCodeDescLabel.Text = "4 - brak podłączonej linii lub jej awaria";
            // 
            // SecondErrorCodeDescLabel
            // 
            this.SecondErrorCodeDescLabel.AutoSize = true;
            this.SecondErrorCodeDescLabel.Location = new System.Drawing.Point(6, 67);
            this.SecondErrorCodeDescLabel.Name = "SecondErrorCodeDescLabel";
            this.SecondErrorCodeDescLabel.Size = new System.Drawing.Size(168, 13);
            this.SecondErrorCodeDescLabel.TabIndex = 2;
            this.SecondErrorCodeDescLabel.Text = "2 - praca na zasilaniu rezerwowym";
            // 
            // FirstErrorCodeDescLabel
            // 
            this.FirstErrorCodeDescLabel.AutoSize = true;
            this.FirstErrorCodeDescLabel.Location = new System.Drawing.Point(6, 45);
            this.FirstErrorCodeDescLabel.Name = "FirstErrorCodeDescLabel";
            this.FirstErrorCodeDescLabel.Size = new System.Drawing.Size(200, 13);
            this.FirstErrorCodeDescLabel.TabIndex = 1;
            this.FirstErrorCodeDescLabel.Text = "1 - niski stan naładowania akumulatorów";
            // 
            // ErrorDescLabel1
            // 
            this.ErrorDescLabel1.AutoSize = true;
            this.ErrorDescLabel1.Location = new System.Drawing.Point(6, 23);
            this.ErrorDescLabel1.Name = "ErrorDescLabel1";
            this.ErrorDescLabel1.Size = new System.Drawing.Size(267, 13);
            this.ErrorDescLabel1.TabIndex = 0;
            this.ErrorDescLabel1.Text = "Do kodów błędów przypisane są wartości numeryczne:";
            // 
            // FirmwareHardwareGroupBox
            // 
            this.FirmwareHardwareGroupBox.Controls.Add(this.HardwareVersionLbl);
            this.FirmwareHardwareGroupBox.Controls.Add(this.FirmwareVersionLbl);
            this.FirmwareHardwareGroupBox.Controls.Add(this.HardwareVersionLabel);
            this.FirmwareHardwareGroupBox.Controls.Add(this.FirmwareLabel);
            this.FirmwareHardwareGroupBox.Location = new System.Drawing.Point(15, 18);
            this.FirmwareHardwareGroupBox.Name = "FirmwareHardwareGroupBox";
            this.FirmwareHardwareGroupBox.Size = new System.Drawing.Size(489, 80);
            this.FirmwareHardwareGroupBox.TabIndex = 0;
            this.FirmwareHardwareGroupBox.TabStop = false;
            this.FirmwareHardwareGroupBox.Text = "Hardware i firmware";
            this.ToolTip.SetToolTip(this.FirmwareHardwareGroupBox, "Aktualnie wgrana wersja firmware i aktualny hardware urządzenia");
            // 
            // HardwareVersionLbl
            // 
            this.HardwareVersionLbl.AutoSize = true;
            this.HardwareVersionLbl.Location = new System.Drawing.Point(123, 47);
            this.HardwareVersionLbl.Name = "HardwareVersionLbl";
            this.HardwareVersionLbl.Size = new System.Drawing.Size(65, 13);
            this.HardwareVersionLbl.TabIndex = 3;
            this.HardwareVersionLbl.Text = "niedostępne";
            // 
            // FirmwareVersionLbl
            // 
            this.FirmwareVersionLbl.AutoSize = true;
            this.FirmwareVersionLbl.Location = new System.Drawing.Point(123, 25);
            this.FirmwareVersionLbl.Name = "FirmwareVersionLbl";
            this.FirmwareVersionLbl.Size = new System.Drawing.Size(65, 13);
            this.FirmwareVersionLbl.TabIndex = 2;
            this.FirmwareVersionLbl.Text = "niedostępne";
            // 
            // HardwareVersionLabel
            // 
            this.HardwareVersionLabel.AutoSize = true;
            this.HardwareVersionLabel.Location = new System.Drawing.Point(18, 47);
            this.HardwareVersionLabel.Name = "HardwareVersionLabel";
            this.HardwareVersionLabel.Size = new System.Drawing.Size(90, 13);
            this.HardwareVersionLabel.TabIndex = 1;
            this.HardwareVersionLabel.Text = "Wersja hardware:";
            // 
            // FirmwareLabel
            // 
            this.FirmwareLabel.AutoSize = true;
            this.FirmwareLabel.Location = new System.Drawing.Point(18, 25);
            this.FirmwareLabel.Name = "FirmwareLabel";
            this.FirmwareLabel.Size = new System.Drawing.Size(85, 13);
            this.FirmwareLabel.TabIndex = 0;
            this.FirmwareLabel.Text = "Wersja firmware:";
            // 
            // QuickButtonPanel
            // 
            this.QuickButtonPanel.Controls.Add(this.AboutButton);
            this.QuickButtonPanel.Controls.Add(this.ServiceModeButton);
            this.QuickButtonPanel.Controls.Add(this.UpdateFirmwareButton);
            this.QuickButtonPanel.Controls.Add(this.DorberenPictureBox);
            this.QuickButtonPanel.Controls.Add(this.WriteButton);
            this.QuickButtonPanel.Controls.Add(this.ReadButton);
            this.QuickButtonPanel.Controls.Add(this.SaveButton);
            this.QuickButtonPanel.Controls.Add(this.OpenButton);
            this.QuickButtonPanel.Controls.Add(this.NewButton);
            this.QuickButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.QuickButtonPanel.Location = new System.Drawing.Point(0, 25);
            this.QuickButtonPanel.Name = "QuickButtonPanel";
            this.QuickButtonPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.QuickButtonPanel.Size = new System.Drawing.Size(520, 38);
            this.QuickButtonPanel.TabIndex = 3;
            // 
            // AboutButton
            // 
            this.AboutButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AboutButton.BackgroundImage")));
            this.AboutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AboutButton.Location = new System.Drawing.Point(255, 3);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(32, 32);
            this.AboutButton.TabIndex = 12;
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // ServiceModeButton
            // 
            this.ServiceModeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ServiceModeButton.BackgroundImage")));
            this.ServiceModeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ServiceModeButton.Location = new System.Drawing.Point(370, 3);
            this.ServiceModeButton.Name = "ServiceModeButton";
            this.ServiceModeButton.Size = new System.Drawing.Size(32, 32);
            this.ServiceModeButton.TabIndex = 7;
            this.ToolTip.SetToolTip(this.ServiceModeButton, "Przełączanie między normalnym działaniem a trybem serwisowym");
            this.ServiceModeButton.UseVisualStyleBackColor = true;
            this.ServiceModeButton.Click += new System.EventHandler(this.ServiceModeButton_Click);
            // 
            // UpdateFirmwareButton
            // 
            this.UpdateFirmwareButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UpdateFirmwareButton.BackgroundImage")));
            this.UpdateFirmwareButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UpdateFirmwareButton.Location = new System.Drawing.Point(316, 3);
            this.UpdateFirmwareButton.Name = "UpdateFirmwareButton";
            this.UpdateFirmwareButton.Size = new System.Drawing.Size(32, 32);
            this.UpdateFirmwareButton.TabIndex = 6;
            this.ToolTip.SetToolTip(this.UpdateFirmwareButton, "Aktualizacja firmware");
            this.UpdateFirmwareButton.UseVisualStyleBackColor = true;
            this.UpdateFirmwareButton.Click += new System.EventHandler(this.UpdateFirmwareButton_Click);
            // 
            // DorberenPictureBox
            // 
            this.DorberenPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.DorberenPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DorberenPictureBox.Image")));
            this.DorberenPictureBox.Location = new System.Drawing.Point(425, 3);
            this.DorberenPictureBox.Name = "DorberenPictureBox";
            this.DorberenPictureBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.DorberenPictureBox.Size = new System.Drawing.Size(95, 35);
            this.DorberenPictureBox.TabIndex = 5;
            this.DorberenPictureBox.TabStop = false;
            // 
            // WriteButton
            // 
            this.WriteButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WriteButton.BackgroundImage")));
            this.WriteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.WriteButton.Location = new System.Drawing.Point(187, 3);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(32, 32);
            this.WriteButton.TabIndex = 4;
            this.ToolTip.SetToolTip(this.WriteButton, "Zapis konfiguracji");
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteTSButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReadButton.BackgroundImage")));
            this.ReadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReadButton.Location = new System.Drawing.Point(149, 3);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(32, 32);
            this.ReadButton.TabIndex = 3;
            this.ToolTip.SetToolTip(this.ReadButton, "Odczyt konfiguracji");
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadTSButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.Location = new System.Drawing.Point(73, 3);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(32, 32);
            this.SaveButton.TabIndex = 2;
            this.ToolTip.SetToolTip(this.SaveButton, "Zapis konfiguracji na dysk");
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveTSButton_Click);
            // 
            // OpenButton
            // 
            this.OpenButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OpenButton.BackgroundImage")));
            this.OpenButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OpenButton.Location = new System.Drawing.Point(PORT_COMBOBOX_IP_WIDTH, 3);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(32, 32);
            this.OpenButton.TabIndex = 1;
            this.ToolTip.SetToolTip(this.OpenButton, "Odczyt konfiguracji z dysku");
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenTSButton_Click);
            // 
            // NewButton
            // 
            this.NewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewButton.BackgroundImage")));
            this.NewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NewButton.Location = new System.Drawing.Point(7, 3);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(32, 32);
            this.NewButton.TabIndex = 0;
            this.ToolTip.SetToolTip(this.NewButton, "Tworzy nową, domyślną konfigurację");
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewTSButton_Click);
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog_FileOk);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
            // 
            // ToolTip
            // 
            this.ToolTip.AutomaticDelay = 200;
            this.ToolTip.AutoPopDelay = 32767;
            this.ToolTip.InitialDelay = 200;
            this.ToolTip.ReshowDelay = PORT_COMBOBOX_IP_WIDTH;
            // 
            // DPIConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 529);
            this.Controls.Add(this.QuickButtonPanel);
            this.Controls.Add(this.PagesControl);
            this.Controls.Add(this.MenuToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DPIConfigurator";
            this.Text = "Konfigurator DPI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEvent);
            this.Shown += new System.EventHandler(this.OnShow);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this.MenuToolStrip.ResumeLayout(false);
            this.MenuToolStrip.PerformLayout();
            this.PagesControl.ResumeLayout(false);
            this.MainPage.ResumeLayout(false);
            this.MainPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceAddrNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateDurationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorDurationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TemperatureDurationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeDurationNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfBlinksNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlinkTimeNumeric)).EndInit();
            this.MonthlySettingsPanel.ResumeLayout(false);
            this.MonthlySettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NightLightIntensityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayLightIntensityTrackBar)).EndInit();
            this.DatePage.ResumeLayout(false);
            this.DateTimePanel.ResumeLayout(false);
            this.DateTimePanel.PerformLayout();
            this.DateTimeSourceSelectorGroup.ResumeLayout(false);
            this.DateTimeSourceSelectorGroup.PerformLayout();
            this.DisplayAndAudioPage.ResumeLayout(false);
            this.DisplayAndSoundsPanel.ResumeLayout(false);
            this.DisplayAndSoundsPanel.PerformLayout();
            this.TextsPage.ResumeLayout(false);
            this.TextPanel.ResumeLayout(false);
            this.TextPanel.PerformLayout();
            this.AlarmTextsGroupBox.ResumeLayout(false);
            this.AlarmTextsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmTextSlideSpeedTrackBar)).EndInit();
            this.InformationTextsGroupBox.ResumeLayout(false);
            this.InformationTextsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InfoTextSlideSpeedTrackBar)).EndInit();
            this.IPPage.ResumeLayout(false);
            this.IPPanel.ResumeLayout(false);
            this.IPGroupBox.ResumeLayout(false);
            this.IPGroupBox.PerformLayout();
            this.IPAdressesGroupBox.ResumeLayout(false);
            this.IPAdressesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListenPortNumeric)).EndInit();
            this.OtherPage.ResumeLayout(false);
            this.OtherPanel.ResumeLayout(false);
            this.ErrorCodes.ResumeLayout(false);
            this.ErrorCodes.PerformLayout();
            this.FirmwareHardwareGroupBox.ResumeLayout(false);
            this.FirmwareHardwareGroupBox.PerformLayout();
            this.QuickButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DorberenPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
