using System;
using System.Windows.Forms;

namespace DPIConfigurator
{
     /// <summary>
     /// The About window: the program's version and the firmware and hardware versions the device
     /// reported.
     /// </summary>
     public class ProgramInfo : Form
     {
          private System.Windows.Forms.Label ProgramVersionLabel;
          private System.Windows.Forms.Label ProgramVersionLbl;
          private System.Windows.Forms.Label FirmwareLabel;
          private System.Windows.Forms.Label FirmwareVersionLbl;
          private System.Windows.Forms.Label HardwareVersionLabel;
          private System.Windows.Forms.Label HardwareVersionLbl;
          public Boolean mAllowQuit;

          /// <summary>
          /// Reads the versions held in Configuration when the window is built. Answers that arrive
          /// later reach the labels only through PassVersionInfo. pMainForm must not be null.
          /// </summary>
          public ProgramInfo(String pApplicationVersion, DPIConfigurator pMainForm)
          {
               InitializeComponent();

               Icon = pMainForm.Icon;
               ProgramVersionLbl.Text = pApplicationVersion;
               PassVersionInfo(Configuration.mFirmwareVer, Configuration.mHardwareVer);
          }



          public void PassVersionInfo(String pFirmwareVer, String pHardwareVer)
          {
               FirmwareVersionLbl.Text = pFirmwareVer;
               HardwareVersionLbl.Text = pHardwareVer;
          }



          private void FormClosingEvent(Object sender, FormClosingEventArgs e)
          {
               // Closing only hides the window until the main form sets mAllowQuit.
               if (mAllowQuit == false)
               {
                    // Cancelling keeps the form and its labels alive, so the same instance can be
                    // shown again with its versions intact.
                    e.Cancel = true;
                    this.Hide();
               }
          }



          private void InitializeComponent()
          {
               this.ProgramVersionLabel = new System.Windows.Forms.Label();
               this.ProgramVersionLbl = new System.Windows.Forms.Label();
               this.FirmwareLabel = new System.Windows.Forms.Label();
               this.FirmwareVersionLbl = new System.Windows.Forms.Label();
               this.HardwareVersionLabel = new System.Windows.Forms.Label();
               this.HardwareVersionLbl = new System.Windows.Forms.Label();
               this.SuspendLayout();
               // 
               // ProgramVersionLabel
               // 
               this.ProgramVersionLabel.Location = new System.Drawing.Point(12, 12);
               this.ProgramVersionLabel.Name = "ProgramVersionLabel";
               this.ProgramVersionLabel.Size = new System.Drawing.Size(130, 20);
               this.ProgramVersionLabel.Text = "Wersja programu:";
               // 
               // ProgramVersionLbl
               // 
               this.ProgramVersionLbl.Location = new System.Drawing.Point(150, 12);
               this.ProgramVersionLbl.Name = "ProgramVersionLbl";
               this.ProgramVersionLbl.Size = new System.Drawing.Size(170, 20);
               // 
               // FirmwareLabel
               // 
               this.FirmwareLabel.Location = new System.Drawing.Point(12, 40);
               this.FirmwareLabel.Name = "FirmwareLabel";
               this.FirmwareLabel.Size = new System.Drawing.Size(130, 20);
               this.FirmwareLabel.Text = "Wersja firmware:";
               // 
               // FirmwareVersionLbl
               // 
               this.FirmwareVersionLbl.Location = new System.Drawing.Point(150, 40);
               this.FirmwareVersionLbl.Name = "FirmwareVersionLbl";
               this.FirmwareVersionLbl.Size = new System.Drawing.Size(170, 20);
               // 
               // HardwareVersionLabel
               // 
               this.HardwareVersionLabel.Location = new System.Drawing.Point(12, 68);
               this.HardwareVersionLabel.Name = "HardwareVersionLabel";
               this.HardwareVersionLabel.Size = new System.Drawing.Size(130, 20);
               this.HardwareVersionLabel.Text = "Wersja sprzętowa:";
               // 
               // HardwareVersionLbl
               // 
               this.HardwareVersionLbl.Location = new System.Drawing.Point(150, 68);
               this.HardwareVersionLbl.Name = "HardwareVersionLbl";
               this.HardwareVersionLbl.Size = new System.Drawing.Size(170, 20);
               // 
               // ProgramInfo
               // 
               this.ClientSize = new System.Drawing.Size(330, 100);
               this.Controls.Add(this.ProgramVersionLabel);
               this.Controls.Add(this.ProgramVersionLbl);
               this.Controls.Add(this.FirmwareLabel);
               this.Controls.Add(this.FirmwareVersionLbl);
               this.Controls.Add(this.HardwareVersionLabel);
               this.Controls.Add(this.HardwareVersionLbl);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.MaximizeBox = false;
               this.MinimizeBox = false;
               this.Name = "ProgramInfo";
               this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
               this.Text = "O programie";
               this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEvent);
               this.ResumeLayout(false);
          }
     }
}
