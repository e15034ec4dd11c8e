/*
 * Shows a read-only log window that can be fed from any thread. AddToLog only puts a string into a
 * queue, under a lock. A background thread, started in the constructor, polls that queue and
 * timestamps each entry. It then passes the entry to AddTextToLog, which runs the append on the UI
 * thread through BeginInvoke. Closing the window only hides it until Stop sets mAllowQuit, ends
 * the polling loop and joins the thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DPIConfigurator
{
     /// <summary>
     /// Defines the 
     /// <see cref="DebugForm" />
     /// </summary>
     public class DebugForm : Form
     {
          private System.ComponentModel.IContainer components;
          private System.Windows.Forms.TextBox DebugTextBox;
          private Thread mDebugUpdater;
          /// <summary>
          /// Shared by AddToLog callers and the polling thread; both touch it only inside a lock on
          /// the queue object itself.
          /// </summary>
          private Queue mDebugInfoQueue;
          /// <summary>
          /// While false, closing the window hides it instead of closing it; Stop sets it to true.
          /// </summary>
          public Boolean mAllowQuit;
          private bool mDoLogging;
          private DateTime mCurrentDate;

          /// <summary>
          /// The InitializeComponent
          /// </summary>
          private void InitializeComponent()
          {
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
               this.DebugTextBox = new System.Windows.Forms.TextBox();
               this.SuspendLayout();
               // 
               // DebugTextBox
               // 
               this.DebugTextBox.BackColor = System.Drawing.SystemColors.MenuText;
               this.DebugTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
               this.DebugTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
               this.DebugTextBox.ForeColor = System.Drawing.Color.Lime;
               this.DebugTextBox.Location = new System.Drawing.Point(0, 0);
               this.DebugTextBox.MaxLength = 1000000;
               this.DebugTextBox.Multiline = true;
               this.DebugTextBox.Name = "DebugTextBox";
               this.DebugTextBox.ReadOnly = true;
               this.DebugTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
               this.DebugTextBox.Size = new System.Drawing.Size(591, 424);
               this.DebugTextBox.TabIndex = 0;
               // 
               // DebugForm
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.AutoScroll = true;
               this.ClientSize = new System.Drawing.Size(591, 424);
               this.Controls.Add(this.DebugTextBox);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.KeyPreview = true;
               this.MaximizeBox = false;
               this.Name = "DebugForm";
               this.Text = "DebugForm";
               this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEvent);
               this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
               this.ResumeLayout(false);
               this.PerformLayout();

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



          public DebugForm()
          {
               InitializeComponent();

               // 80 is only the starting capacity; the queue grows past it, so entries are not
               // dropped here.
               mDebugInfoQueue = new Queue(80);
               mDoLogging = true;

               mDebugUpdater = new Thread(this.UpdateDebugInfo);
               mDebugUpdater.Start();
          }



          private void UpdateDebugInfo()
          {
               while (mDoLogging == true)
               {
                    string lText;
                    lock (mDebugInfoQueue)
                    {
                         // Entries wait in the queue until the window handle exists, because
                         // BeginInvoke in AddTextToLog needs a handle.
                         if ((mDebugInfoQueue.Count > 0) && (this.IsHandleCreated))
                         {
                              lText = (string)mDebugInfoQueue.Dequeue();
                              mCurrentDate = DateTime.Now;
                              // The time fields are not zero-padded, so 9:05:03 appears as
                              // [9:5:3].
                              AddTextToLog("[" + mCurrentDate.Hour + ":" + mCurrentDate.Minute + ":" + mCurrentDate.Second + "] " + lText);

                              // Skips the sleep so a backlog drains without 10 ms pauses between
                              // entries.
                              continue;
                         }
                    }
                    Thread.Sleep(10);
               }
          }



          public void AddToLog(String pText)
          {
               if (mDebugInfoQueue != null)
               {
                    lock (mDebugInfoQueue)
                    {
                         mDebugInfoQueue.Enqueue(pText);
                    }
               }
          }



          public void AddTextToLog(String pText)
          {
               this.BeginInvoke(new Action(() =>
               {
                    this.DebugTextBox.Text += pText + "\r\n";

                    // Trims in blocks rather than line by line: past 200 lines the oldest 50 are
                    // dropped, so 201 lines become 151.
                    if (DebugTextBox.Lines.Length > 200)
                    {
                         DebugTextBox.Lines = DebugTextBox.Lines.Skip(50).ToArray();
                    }

                    // Putting the caret at the end and scrolling to it keeps the newest entry in
                    // view.
                    DebugTextBox.SelectionStart = DebugTextBox.TextLength;
                    DebugTextBox.ScrollToCaret();
               }));
          }



          private void FormClosingEvent(Object sender, FormClosingEventArgs e)
          {
               if (mAllowQuit == false)
               {
                    e.Cancel = true;
                    this.Hide();
               }
          }



          public void ResetLogText()
          {
               this.BeginInvoke(new Action(() =>
               {
                    DebugTextBox.ResetText();
               }));
          }



          public void Stop()
          {
               mAllowQuit = true;
               // Ends the polling loop; Join then waits at most for the current iteration,
               // including one 10 ms sleep.
               mDoLogging = false;

               if (mDebugUpdater != null)
               {
                    mDebugUpdater.Join();
               }
          }



          private void KeyDownEvent(Object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.F5)
               {
                    this.ResetLogText();
               }
               // Marks every key as handled, not only F5.
               e.Handled = true;
          }
     }
}
