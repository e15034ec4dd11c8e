namespace DPIConfigurator
{
    partial class DrawingForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.DisplayPanel = new System.Windows.Forms.Panel();
            this.LedPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MenuPanel = new System.Windows.Forms.Panel();
            this.SendPeriodicallyScreenBufferToDPI = new System.Windows.Forms.CheckBox();
            this.MoveTextRightButton = new System.Windows.Forms.Button();
            this.MoveTextLeftButton = new System.Windows.Forms.Button();
            this.MoveTextDownButton = new System.Windows.Forms.Button();
            this.MoveTextUpButton = new System.Windows.Forms.Button();
            this.PlaceTextButton = new System.Windows.Forms.Button();
            this.FontSizeLabel = new System.Windows.Forms.Label();
            this.FontSizeNumeric = new System.Windows.Forms.NumericUpDown();
            this.FontSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.TextToDrawBox = new System.Windows.Forms.TextBox();
            this.SetLedsButton = new System.Windows.Forms.Button();
            this.ClearLedsButton = new System.Windows.Forms.Button();
            this.LedPositionLabel = new System.Windows.Forms.Label();
            this.MousePosLabel = new System.Windows.Forms.Label();
            this.LEDSizeLabel = new System.Windows.Forms.Label();
            this.LedSizeNumeric = new System.Windows.Forms.NumericUpDown();
            this.DisplayBrightnessTrackBar = new System.Windows.Forms.TrackBar();
            this.DisplayBrightnessLabel = new System.Windows.Forms.Label();
            this.DisplayBrightnessValLabel = new System.Windows.Forms.Label();
            this.DisplayPanel.SuspendLayout();
            this.MenuPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontSizeNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LedSizeNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisplayBrightnessTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // DisplayPanel
            // 
            this.DisplayPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplayPanel.Controls.Add(this.LedPanel);
            this.DisplayPanel.Location = new System.Drawing.Point(1, 0);
            this.DisplayPanel.Name = "DisplayPanel";
            this.DisplayPanel.Size = new System.Drawing.Size(1142, 292);
            this.DisplayPanel.TabIndex = 0;
            // 
            // LedPanel
            // 
            this.LedPanel.ColumnCount = 2;
            this.LedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.LedPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.LedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LedPanel.Location = new System.Drawing.Point(0, 0);
            this.LedPanel.Name = "LedPanel";
            this.LedPanel.RowCount = 2;
            this.LedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.LedPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.LedPanel.Size = new System.Drawing.Size(1142, 292);
            this.LedPanel.TabIndex = 0;
            // 
            // MenuPanel
            // 
            this.MenuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MenuPanel.Controls.Add(this.DisplayBrightnessValLabel);
            this.MenuPanel.Controls.Add(this.DisplayBrightnessLabel);
            this.MenuPanel.Controls.Add(this.DisplayBrightnessTrackBar);
            this.MenuPanel.Controls.Add(this.SendPeriodicallyScreenBufferToDPI);
            this.MenuPanel.Controls.Add(this.MoveTextRightButton);
            this.MenuPanel.Controls.Add(this.MoveTextLeftButton);
            this.MenuPanel.Controls.Add(this.MoveTextDownButton);
            this.MenuPanel.Controls.Add(this.MoveTextUpButton);
            this.MenuPanel.Controls.Add(this.PlaceTextButton);
            this.MenuPanel.Controls.Add(this.FontSizeLabel);
            this.MenuPanel.Controls.Add(this.FontSizeNumeric);
            this.MenuPanel.Controls.Add(this.FontSelectionComboBox);
            this.MenuPanel.Controls.Add(this.TextToDrawBox);
            this.MenuPanel.Controls.Add(this.SetLedsButton);
            this.MenuPanel.Controls.Add(this.ClearLedsButton);
            this.MenuPanel.Controls.Add(this.LedPositionLabel);
            this.MenuPanel.Controls.Add(this.MousePosLabel);
            this.MenuPanel.Controls.Add(this.LEDSizeLabel);
            this.MenuPanel.Controls.Add(this.LedSizeNumeric);
            this.MenuPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MenuPanel.Location = new System.Drawing.Point(0, 233);
            this.MenuPanel.Name = "MenuPanel";
            this.MenuPanel.Size = new System.Drawing.Size(1143, 140);
            this.MenuPanel.TabIndex = 1;
            // 
            // SendPeriodicallyScreenBufferToDPI
            // 
            this.SendPeriodicallyScreenBufferToDPI.AutoSize = true;
            this.SendPeriodicallyScreenBufferToDPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.SendPeriodicallyScreenBufferToDPI.Location = new System.Drawing.Point(663, 110);
            this.SendPeriodicallyScreenBufferToDPI.Name = "SendPeriodicallyScreenBufferToDPI";
            this.SendPeriodicallyScreenBufferToDPI.Size = new System.Drawing.Size(190, 17);
            this.SendPeriodicallyScreenBufferToDPI.TabIndex = 15;
            this.SendPeriodicallyScreenBufferToDPI.Text = "Wysyłaj bufor ekranu do DPI";
            this.SendPeriodicallyScreenBufferToDPI.UseVisualStyleBackColor = true;
            this.SendPeriodicallyScreenBufferToDPI.CheckedChanged += new System.EventHandler(this.SendPeriodicallyScreenBufferToDPI_CheckedChanged);
            // 
            // MoveTextRightButton
            // 
            this.MoveTextRightButton.Location = new System.Drawing.Point(1070, 24);
            this.MoveTextRightButton.Name = "MoveTextRightButton";
            this.MoveTextRightButton.Size = new System.Drawing.Size(60, 23);
            this.MoveTextRightButton.TabIndex = 14;
            this.MoveTextRightButton.Text = "W prawo";
            this.MoveTextRightButton.UseVisualStyleBackColor = true;
            this.MoveTextRightButton.Click += new System.EventHandler(this.MoveTextRightButton_Click);
            // 
            // MoveTextLeftButton
            // 
            this.MoveTextLeftButton.Location = new System.Drawing.Point(924, 24);
            this.MoveTextLeftButton.Name = "MoveTextLeftButton";
            this.MoveTextLeftButton.Size = new System.Drawing.Size(60, 23);
            this.MoveTextLeftButton.TabIndex = 13;
            this.MoveTextLeftButton.Text = "W lewo";
            this.MoveTextLeftButton.UseVisualStyleBackColor = true;
            this.MoveTextLeftButton.Click += new System.EventHandler(this.MoveTextLeftButton_Click);
            // 
            // MoveTextDownButton
            // 
            this.MoveTextDownButton.Location = new System.Drawing.Point(990, 46);
            this.MoveTextDownButton.Name = "MoveTextDownButton";
            this.MoveTextDownButton.Size = new System.Drawing.Size(75, 23);
            this.MoveTextDownButton.TabIndex = 12;
            this.MoveTextDownButton.Text = "W dół";
            this.MoveTextDownButton.UseVisualStyleBackColor = true;
            this.MoveTextDownButton.Click += new System.EventHandler(this.MoveTextDownButton_Click);
            // 
            // MoveTextUpButton
            // 
            this.MoveTextUpButton.Location = new System.Drawing.Point(990, 5);
            this.MoveTextUpButton.Name = "MoveTextUpButton";
            this.MoveTextUpButton.Size = new System.Drawing.Size(75, 23);
            this.MoveTextUpButton.TabIndex = 11;
            this.MoveTextUpButton.Text = "Do góry";
            this.MoveTextUpButton.UseVisualStyleBackColor = true;
            this.MoveTextUpButton.Click += new System.EventHandler(this.MoveTextUpButton_Click);
            // 
            // PlaceTextButton
            // 
            this.PlaceTextButton.Location = new System.Drawing.Point(663, 29);
            this.PlaceTextButton.Name = "PlaceTextButton";
            this.PlaceTextButton.Size = new System.Drawing.Size(103, 23);
            this.PlaceTextButton.TabIndex = 10;
            this.PlaceTextButton.Text = "Wstaw tekst";
            this.PlaceTextButton.UseVisualStyleBackColor = true;
            this.PlaceTextButton.Click += new System.EventHandler(this.PlaceTextButton_Click);
            // 
            // FontSizeLabel
            // 
            this.FontSizeLabel.AutoSize = true;
            this.FontSizeLabel.Location = new System.Drawing.Point(550, 34);
            this.FontSizeLabel.Name = "FontSizeLabel";
            this.FontSizeLabel.Size = new System.Drawing.Size(48, 13);
            this.FontSizeLabel.TabIndex = 9;
            this.FontSizeLabel.Text = "Rozmiar:";
            // 
            // FontSizeNumeric
            // 
            this.FontSizeNumeric.DecimalPlaces = 2;
            this.FontSizeNumeric.Location = new System.Drawing.Point(604, 32);
            this.FontSizeNumeric.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.FontSizeNumeric.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.FontSizeNumeric.Name = "FontSizeNumeric";
            this.FontSizeNumeric.Size = new System.Drawing.Size(52, 20);
            this.FontSizeNumeric.TabIndex = 8;
            this.FontSizeNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // FontSelectionComboBox
            // 
            this.FontSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontSelectionComboBox.FormattingEnabled = true;
            this.FontSelectionComboBox.Location = new System.Drawing.Point(549, 5);
            this.FontSelectionComboBox.Name = "FontSelectionComboBox";
            this.FontSelectionComboBox.Size = new System.Drawing.Size(175, 21);
            this.FontSelectionComboBox.TabIndex = 7;
            // 
            // TextToDrawBox
            // 
            this.TextToDrawBox.Location = new System.Drawing.Point(730, 5);
            this.TextToDrawBox.MaxLength = 64;
            this.TextToDrawBox.Name = "TextToDrawBox";
            this.TextToDrawBox.Size = new System.Drawing.Size(188, 20);
            this.TextToDrawBox.TabIndex = 6;
            // 
            // SetLedsButton
            // 
            this.SetLedsButton.Location = new System.Drawing.Point(390, 3);
            this.SetLedsButton.Name = "SetLedsButton";
            this.SetLedsButton.Size = new System.Drawing.Size(99, 23);
            this.SetLedsButton.TabIndex = 5;
            this.SetLedsButton.Text = "Zaświeć diody";
            this.SetLedsButton.UseVisualStyleBackColor = true;
            this.SetLedsButton.Click += new System.EventHandler(this.SetLedsButton_Click);
            // 
            // ClearLedsButton
            // 
            this.ClearLedsButton.Location = new System.Drawing.Point(285, 3);
            this.ClearLedsButton.Name = "ClearLedsButton";
            this.ClearLedsButton.Size = new System.Drawing.Size(99, 23);
            this.ClearLedsButton.TabIndex = 4;
            this.ClearLedsButton.Text = "Wygaś diody";
            this.ClearLedsButton.UseVisualStyleBackColor = true;
            this.ClearLedsButton.Click += new System.EventHandler(this.ClearLedsButton_Click);
            // 
            // LedPositionLabel
            // 
            this.LedPositionLabel.AutoSize = true;
            this.LedPositionLabel.Location = new System.Drawing.Point(3, 56);
            this.LedPositionLabel.Name = "LedPositionLabel";
            this.LedPositionLabel.Size = new System.Drawing.Size(59, 13);
            this.LedPositionLabel.TabIndex = 3;
            this.LedPositionLabel.Text = "Dioda: 0, 0";
            // 
            // MousePosLabel
            // 
            this.MousePosLabel.AutoSize = true;
            this.MousePosLabel.Location = new System.Drawing.Point(3, 39);
            this.MousePosLabel.Name = "MousePosLabel";
            this.MousePosLabel.Size = new System.Drawing.Size(61, 13);
            this.MousePosLabel.TabIndex = 2;
            this.MousePosLabel.Text = "Kursor: 0, 0";
            // 
            // LEDSizeLabel
            // 
            this.LEDSizeLabel.AutoSize = true;
            this.LEDSizeLabel.Location = new System.Drawing.Point(3, 5);
            this.LEDSizeLabel.Name = "LEDSizeLabel";
            this.LEDSizeLabel.Size = new System.Drawing.Size(97, 13);
            this.LEDSizeLabel.TabIndex = 1;
            this.LEDSizeLabel.Text = "Rozmiar diody LED";
            // 
            // LedSizeNumeric
            // 
            this.LedSizeNumeric.Location = new System.Drawing.Point(106, 3);
            this.LedSizeNumeric.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.LedSizeNumeric.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.LedSizeNumeric.Name = "LedSizeNumeric";
            this.LedSizeNumeric.Size = new System.Drawing.Size(43, 20);
            this.LedSizeNumeric.TabIndex = 0;
            this.LedSizeNumeric.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.LedSizeNumeric.ValueChanged += new System.EventHandler(this.LedSizeNumeric_ValueChanged);
            // 
            // DisplayBrightnessTrackBar
            // 
            this.DisplayBrightnessTrackBar.Location = new System.Drawing.Point(106, 90);
            this.DisplayBrightnessTrackBar.Maximum = 255;
            this.DisplayBrightnessTrackBar.Name = "DisplayBrightnessTrackBar";
            this.DisplayBrightnessTrackBar.Size = new System.Drawing.Size(167, 45);
            this.DisplayBrightnessTrackBar.TabIndex = 17;
            this.DisplayBrightnessTrackBar.TickFrequency = 15;
            this.DisplayBrightnessTrackBar.Value = 255;
            this.DisplayBrightnessTrackBar.Scroll += new System.EventHandler(this.DisplayBrightnessTrackBar_Scroll);
            // 
            // DisplayBrightnessLabel
            // 
            this.DisplayBrightnessLabel.AutoSize = true;
            this.DisplayBrightnessLabel.Location = new System.Drawing.Point(3, 93);
            this.DisplayBrightnessLabel.Name = "DisplayBrightnessLabel";
            this.DisplayBrightnessLabel.Size = new System.Drawing.Size(82, 13);
            this.DisplayBrightnessLabel.TabIndex = 18;
            this.DisplayBrightnessLabel.Text = "Jasność ekranu";
            // 
            // DisplayBrightnessValLabel
            // 
            this.DisplayBrightnessValLabel.AutoSize = true;
            this.DisplayBrightnessValLabel.Location = new System.Drawing.Point(282, 93);
            this.DisplayBrightnessValLabel.Name = "DisplayBrightnessValLabel";
            this.DisplayBrightnessValLabel.Size = new System.Drawing.Size(25, 13);
            this.DisplayBrightnessValLabel.TabIndex = 19;
            this.DisplayBrightnessValLabel.Text = "255";
            // 
            // DrawingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1143, 373);
            this.Controls.Add(this.MenuPanel);
            this.Controls.Add(this.DisplayPanel);
            this.Name = "DrawingForm";
            this.Text = "DrawingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEv);
            this.Shown += new System.EventHandler(this.OnShow);
            this.DisplayPanel.ResumeLayout(false);
            this.MenuPanel.ResumeLayout(false);
            this.MenuPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontSizeNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LedSizeNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisplayBrightnessTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel DisplayPanel;
        private System.Windows.Forms.Panel MenuPanel;
        private System.Windows.Forms.TableLayoutPanel LedPanel;
        private System.Windows.Forms.Label LEDSizeLabel;
        private System.Windows.Forms.NumericUpDown LedSizeNumeric;
        private System.Windows.Forms.Label MousePosLabel;
        private System.Windows.Forms.Label LedPositionLabel;
        private System.Windows.Forms.Button SetLedsButton;
        private System.Windows.Forms.Button ClearLedsButton;
        private System.Windows.Forms.Button PlaceTextButton;
        private System.Windows.Forms.Label FontSizeLabel;
        private System.Windows.Forms.NumericUpDown FontSizeNumeric;
        private System.Windows.Forms.ComboBox FontSelectionComboBox;
        private System.Windows.Forms.TextBox TextToDrawBox;
        private System.Windows.Forms.Button MoveTextRightButton;
        private System.Windows.Forms.Button MoveTextLeftButton;
        private System.Windows.Forms.Button MoveTextDownButton;
        private System.Windows.Forms.Button MoveTextUpButton;
        private System.Windows.Forms.CheckBox SendPeriodicallyScreenBufferToDPI;
        private System.Windows.Forms.Label DisplayBrightnessValLabel;
        private System.Windows.Forms.Label DisplayBrightnessLabel;
        private System.Windows.Forms.TrackBar DisplayBrightnessTrackBar;
    }
}
