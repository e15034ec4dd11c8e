/*
 * Shows a small progress window with an abort button; the caller supplies the handlers for its
 * click and for closing. The setters can be called from any thread: each posts its change to the
 * UI thread with BeginInvoke. All of them except HideForm skip the change while the window handle
 * does not exist. The title shows the text last set by SetFormText followed by the current value
 * and maximum. ProgressBarColor changes the bar's state by sending a window message to its native
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DPIConfigurator
{
     /// <summary>
     /// Defines the 
     /// <see cref="ProgressForm" />
     /// </summary>
     public class ProgressForm : Form
     {
          private System.ComponentModel.IContainer components;
          private System.Windows.Forms.ProgressBar ProgressBar;
          private System.Windows.Forms.Button AbortProcessButton;

          /// <summary>
          /// The form only wires up the caller's handlers; what abort and closing do is up to the
          /// caller, and the closing handler can cancel the close through its event arguments.
          /// </summary>
          public ProgressForm(EventHandler pAbortClickEventHandler, FormClosingEventHandler pCloseClickEventHandler)
          {
               InitializeComponent();

               AbortProcessButton.Click += pAbortClickEventHandler;
               FormClosing += pCloseClickEventHandler;
          }



          /// <summary>
          /// Also rebuilds the title counter: title "Upload", value 3 and maximum 10 give "Upload
          /// (3 z 10)".
          /// </summary>
          public void SetFormMaxProgressVal(Int32 pVal)

          {
               if (this.IsHandleCreated)
               {
                    this.BeginInvoke(new Action(() =>
                    {
                         ProgressBar.Maximum = pVal;
                         this.Text = mTitle + " (" + ProgressBar.Value + " z " + ProgressBar.Maximum + ")";
                    }));
               }
          }



          public void SetFormText(String pText)
          {
               if (this.IsHandleCreated)
               {
                    this.BeginInvoke(new Action(() =>
                    {
                         // Stores the base title separately so the counter suffix can be added
                         // later without repeating itself.
                         mTitle = pText;
                         this.Text = pText;
                    }));
               }
          }



          public void SetFormProgress(Int32 pProgressVal)
          {
               if (this.IsHandleCreated)
               {
                    this.BeginInvoke(new Action(() =>
                    {
                         // Values above the maximum are clamped: 300 with a maximum of 255 shows
                         // 255.
                         if (pProgressVal > ProgressBar.Maximum)
                         {
                              ProgressBar.Value = ProgressBar.Maximum;
                         }
                         else
                         {
                              ProgressBar.Value = pProgressVal;
                         }
                         this.Text = mTitle + " (" + ProgressBar.Value + " z " + ProgressBar.Maximum + ")";
                    }));
               }
          }



          /// <summary>
          /// pColor is passed through unchanged; ProgressColor holds named values for it.
          /// </summary>
          public void SetProgressBarColor(Int32 pColor)
          {
               if (this.IsHandleCreated)
               {
                    this.BeginInvoke(new Action(() =>
                    {
                         ProgressBarColor.SetState(ProgressBar, pColor);
                    }));
               }
          }



          public void ShowForm()
          {
               this.Show();
          }



          /// <summary>
          /// Posts the hide to the UI thread so worker threads can call it.
          /// </summary>
          public void HideForm()
          {
               this.BeginInvoke(new Action(() =>
               {
                    this.Hide();
               }));
          }



          public void CloseForm()
          {
               if (this.IsHandleCreated)
               {
                    this.BeginInvoke(new Action(() =>
                    {
                         this.Close();
                    }));
               }
          }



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



          #region Windows Form Designer generated code

          /// <summary>
          /// Required method for Designer support - do not modify
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               this.ProgressBar = new System.Windows.Forms.ProgressBar();
               this.AbortProcessButton = new System.Windows.Forms.Button();
               this.SuspendLayout();
               // 
               // ProgressBar
               // 
               this.ProgressBar.Location = new System.Drawing.Point(3, 2);
               this.ProgressBar.Maximum = 255;
               this.ProgressBar.Name = "ProgressBar";
               this.ProgressBar.Size = new System.Drawing.Size(360, 37);
               this.ProgressBar.TabIndex = 0;
               // 
               // AbortProcessButton
               // 
               this.AbortProcessButton.Location = new System.Drawing.Point(95, 45);
               this.AbortProcessButton.Name = "AbortProcessButton";
               this.AbortProcessButton.Size = new System.Drawing.Size(175, 23);
               this.AbortProcessButton.TabIndex = 1;
               this.AbortProcessButton.Text = "Przerwij wysyłanie";
               this.AbortProcessButton.UseVisualStyleBackColor = true;
               // 
               // ProgressForm
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.ClientSize = new System.Drawing.Size(365, 72);
               this.Controls.Add(this.AbortProcessButton);
               this.Controls.Add(this.ProgressBar);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
               this.MaximizeBox = false;
               this.MinimizeBox = false;
               this.Name = "ProgressForm";
               this.ShowIcon = false;
               this.Text = "ProgressForm";
               this.ResumeLayout(false);

          }

          #endregion

          /// <summary>
          /// Base title without the counter suffix, written only on the UI thread inside
          /// SetFormText's posted action.
          /// </summary>
          private String mTitle = "";
     }

     /// <summary>
     /// Named integer values for SetProgressBarColor.
     /// </summary>
     public static class ProgressColor
     {
          public static Int32 GREEN = 1;
          public static Int32 RED = 2;
          public static Int32 YELLOW = 3;
     }

     public static class ProgressBarColor
     {
          [DllImport("user32.dll", CharSet = CharSet.Auto)]
          private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr w, IntPtr l);

          /// <summary>
          /// Extension method that sends message 1040 to the bar's native handle, with the state as
          /// wParam and zero as lParam. Reading Handle creates the handle if it does not exist yet.
          /// </summary>
          public static void SetState(this ProgressBar pBar, Int32 state)
          {
               SendMessage(pBar.Handle, 1040, (IntPtr)state, IntPtr.Zero);
          }
     }
}
