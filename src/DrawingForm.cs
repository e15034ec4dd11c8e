/*
 * Shows a 64 by 16 grid of LED panels. The user paints it by clicking or dragging with the left
 * button (lit) or the right button (dark), or fills it by rendering text in a chosen font at a
 * movable offset. Each panel's colour is its state, and its name "LED<row>,<column>" is the only
 * record of its position, parsed back by DrawTextOnLeds and GetBuffer. GetBuffer and GetBrightness
 * expose the grid and the brightness slider to the Controller, whose timer is started and stopped
 * from the checkbox and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ModbusConfigurator;

namespace DPIConfigurator
{
    public partial class DrawingForm : Form
    {
        /// <summary>
        /// A panel counts as lit only when its BackColor equals this exact colour, since GetBuffer
        /// and DrawTextOnLeds compare against it directly.
        /// </summary>
        private readonly Color ON_COLOR = Color.Red;
        private readonly Color OFF_COLOR = Color.Black;
        Controller mController;

        /// <summary>
        /// InitializeComponent must run first so LedPanel exists for InitLEDGrid; the Controller is
        /// created last and receives both this form and the main form.
        /// </summary>
        public DrawingForm(DPIConfigurator pMainForm)
        {
            InitializeComponent();

            InitLEDGrid();

            mController = new Controller(this, pMainForm);
        }

        /// <summary>
        /// Replaces the designer's 2 by 2 layout with 64 auto-sized columns and 16 rows, then adds
        /// 1024 panels of 24 by 24 pixels, matching LedSizeNumeric's start value; the old styles
        /// are cleared first so only these counts apply.
        /// </summary>
        private void InitLEDGrid()
        {
            LedPanel.ColumnStyles.Clear();
            LedPanel.RowStyles.Clear();

            LedPanel.ColumnCount = 64;
            for (int i = 0; i < LedPanel.ColumnCount; ++i)
            {
                LedPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            }

            LedPanel.RowCount = 16;
            for (int i = 0; i < LedPanel.RowCount; ++i)
            {
                LedPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

            for (int c = 0; c < LedPanel.ColumnCount; ++c)
            {
                for (int r = 0; r < LedPanel.RowCount; ++r)
                {
                    Panel lPanel = new Panel();
                    lPanel.Size = new Size(24, 24);
                    lPanel.Padding = new Padding(0, 0, 0, 0);
                    lPanel.Margin = new Padding(0, 0, 0, 0);

                    lPanel.MouseMove += new MouseEventHandler(LedMouseMove);
                    lPanel.MouseDown += new MouseEventHandler(SingleLedClickEvent);
                    lPanel.BackColor = OFF_COLOR;
                    lPanel.BorderStyle = BorderStyle.FixedSingle;
                    // Row and column are stored 1-based, so the cell at c = 11, r = 2 is named
                    // "LED3,12".
                    lPanel.Name = "LED" + (r + 1).ToString() + "," + (c + 1).ToString();

                    LedPanel.Controls.Add(lPanel, c, r);
                }
            }
        }

        /// <summary>
        /// Fits the form to the grid's preferred size plus the menu panel and fixed margins; runs
        /// after showing and after each LED resize.
        /// </summary>
        private void WindowSizeMatchToPanel()
        {
            Height = LedPanel.PreferredSize.Height + MenuPanel.Height + 44;
            Width = LedPanel.PreferredSize.Width + 18;
        }

        private void OnShow(object sender, EventArgs e)
        {
            WindowSizeMatchToPanel();
            FillFontList();
        }

        private void FillFontList()
        {
            FontSelectionComboBox.Items.AddRange(FontFamily.Families);
        }

        /// <summary>
        /// SuspendLayout batches the 1024 resizes into one layout pass before the form is refitted.
        /// </summary>
        private void LedSizeNumeric_ValueChanged(object sender, EventArgs e)
        {
            LedPanel.SuspendLayout();

            foreach (Control lChild in LedPanel.Controls)
            {
                lChild.Size = new Size((int)LedSizeNumeric.Value, (int)LedSizeNumeric.Value);
            }

            LedPanel.ResumeLayout();

            WindowSizeMatchToPanel();
        }

        private void ClearLedsButton_Click(object sender, EventArgs e)
        {
            ClearAllLeds();
        }

        private void SetLedsButton_Click(object sender, EventArgs e)
        {
            SetAllLeds();
        }

        private void ClearAllLeds()
        {
            foreach (Control lCtrl in LedPanel.Controls)
            {
                lCtrl.BackColor = OFF_COLOR;
            }
        }

        private void SetAllLeds()
        {
            foreach (Control lCtrl in LedPanel.Controls)
            {
                lCtrl.BackColor = ON_COLOR;
            }
        }

        /// <summary>
        /// Handles only the initial press; painting while dragging is done in LedMouseMove.
        /// </summary>
        private void SingleLedClickEvent(object sender, MouseEventArgs e)
        {
            Panel lPanel = sender as Panel;
            if (lPanel == null)
                return;

            if (!lPanel.Name.Contains("LED"))
                return;

            if (e.Button == MouseButtons.Left)
            {
                lPanel.BackColor = ON_COLOR;
            }
            else if (e.Button == MouseButtons.Right)
            {
                lPanel.BackColor = OFF_COLOR;
            }
        }


        /// <summary>
        /// While a button is held, the pressed panel keeps receiving MouseMove, so sender is not
        /// necessarily the LED under the cursor. Instead, the cursor's screen position, less the
        /// form location and fixed offsets, is looked up in LedPanel to find and paint the LED
        /// actually under it and to update both labels.
        /// </summary>
        private void LedMouseMove(object sender, MouseEventArgs e)
        {
            Point lPoint = Cursor.Position;

            Point lCursorPos = new Point(lPoint.X - Location.X - 10, Cursor.Position.Y - Location.Y - 32);
            MousePosLabel.Text = "Kursor: " + lCursorPos.X.ToString() + ", " + lCursorPos.Y.ToString();

            Control lCtrl = LedPanel.GetChildAtPoint(lCursorPos);
            if (lCtrl == null)
                return;

            Panel lPanel = lCtrl as Panel;
            if (lPanel == null)
                return;

            if (!lPanel.Name.Contains("LED"))
                return;

            LedPositionLabel.Text = "Dioda: " + lPanel.Name.Replace("LED", "");
            if (e.Button == MouseButtons.Left)
            {
                if (lPanel.Enabled)
                {
                    lPanel.BackColor = ON_COLOR;
                }           
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (lPanel.Enabled)
                {
                    lPanel.BackColor = OFF_COLOR;
                }
            }
        }


        /// <summary>
        /// Renders the text into a 64 by 16 bitmap, one pixel per LED, at the given offset. It
        /// returns null when no font is selected, and the caller then draws nothing; pixels the
        /// text does not touch keep alpha 0.
        /// </summary>
        private Bitmap PrepareText(string pText, int pXOffset, int pYOffset)
        {
            FontFamily lSelectedFont = FontSelectionComboBox.SelectedItem as FontFamily;
            float lSize = (float)FontSizeNumeric.Value;
            if (lSelectedFont == null)
                return null;
    
            Bitmap lBmp = new Bitmap(64, 16);
            using (Graphics g = Graphics.FromImage(lBmp))
            using (Font lFont = new Font(lSelectedFont, lSize, FontStyle.Regular))
            using (SolidBrush lBrush = new SolidBrush(Color.Black))
            {
                // With anti-aliasing, edge pixels get partial alpha, and DrawTextOnLeds lights any
                // pixel whose alpha is above 0.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.DrawString(pText, lFont, lBrush, pXOffset, pYOffset);
            }

            return lBmp;
        }


        /// <summary>
        /// Every enabled LED is rewritten, so earlier hand painting is replaced; for example,
        /// "LED3,12" parses to row 3, column 12 and reads pixel (11, 2).
        /// </summary>
        private void DrawTextOnLeds(Bitmap pText)
        {
            foreach (Control lCtrl in LedPanel.Controls)
            {
                Panel lPanel = lCtrl as Panel;
                if (lPanel == null)
                    continue;

                if (!lPanel.Enabled)
                    continue;

                string lStr = lPanel.Name.Replace("LED", "");
                string lStrRow = lStr.Substring(0, lStr.LastIndexOf(','));
                string lStrColumn = lStr.Substring(lStr.LastIndexOf(',') + 1);
                Point lLed = new Point(Convert.ToInt32(lStrColumn) - 1, Convert.ToInt32(lStrRow) - 1);

                Color lPixelClr = pText.GetPixel(lLed.X, lLed.Y);
                if (lPixelClr.A == 0)
                {
                    lPanel.BackColor = OFF_COLOR;
                }
                else
                {
                    lPanel.BackColor = ON_COLOR;
                }
            }
        }


        /// <summary>
        /// Redraws from scratch with the current text, font, size and offsets, and disposes the
        /// bitmap after use.
        /// </summary>
        private void PlaceTextButton_Click(object sender, EventArgs e)
        {
            Bitmap lTextBmp = PrepareText(TextToDrawBox.Text, mXOffset, mYOffset); 

            if (lTextBmp != null)
            {
                DrawTextOnLeds(lTextBmp);
                lTextBmp.Dispose();
            }
        }

        /// <summary>
        /// Offsets in bitmap pixels, kept between clicks and changed by one per move-button press;
        /// as sbyte they wrap past -128 or 127 in the default unchecked context.
        /// </summary>
        private sbyte mXOffset = 0;
        private sbyte mYOffset = 0;
        

        /// <summary>
        /// Each move button changes an offset and then re-renders by triggering PlaceTextButton's
        /// click handler.
        /// </summary>
        private void MoveTextUpButton_Click(object sender, EventArgs e)
        {
            --mYOffset;
            PlaceTextButton.PerformClick();
        }

        private void MoveTextDownButton_Click(object sender, EventArgs e)
        {
            ++mYOffset;
            PlaceTextButton.PerformClick();
        }

        private void MoveTextLeftButton_Click(object sender, EventArgs e)
        {
            --mXOffset;
            PlaceTextButton.PerformClick();
        }

        private void MoveTextRightButton_Click(object sender, EventArgs e)
        {
            ++mXOffset;
            PlaceTextButton.PerformClick();
        }

        /// <summary>
        /// Packs the grid into 128 bytes: 16 rows of 64 LEDs, 8 bytes per row, with the leftmost
        /// LED of each byte in bit 7. Names are "LED&lt;row&gt;,&lt;column&gt;".
        /// </summary>
        public byte[] GetBuffer()
        {
            byte[] lBufToSend = new byte[128];

            foreach (Control lCtrl in LedPanel.Controls)
            {
                string lStr = lCtrl.Name.Replace("LED", "");
                string lStrRow = lStr.Substring(0, lStr.LastIndexOf(','));
                string lStrColumn = lStr.Substring(lStr.LastIndexOf(',') + 1);
                int lColumn = Convert.ToInt32(lStrColumn);
                int lRow = Convert.ToInt32(lStrRow);

                // Example: "LED2,10" gives (10 - 1 + 64) / 8 = 9, so byte 9, bit 7 - (9 % 8) = 6.
                int lBufIndex = lColumn - 1 + ((lRow - 1) * 64);
                lBufIndex /= 8;

                if (lCtrl.BackColor == ON_COLOR)
                {
                    if (lRow > 7)
                    {
                        lRow -= 8;
                    }

                    lBufToSend[lBufIndex] |= (byte)(1 << (7 - ((lColumn - 1) % 8)));
                }
            }

            // Every byte is inverted before returning, so a lit LED is sent as 0 and a dark one as
            // 1.
            for (int i = 0; i < lBufToSend.Length; i++)
            {
                lBufToSend[i] = (byte)~lBufToSend[i];
            }
           
            return lBufToSend;
        }

        /// <summary>
        /// Keeps the Controller's timer running only while the checkbox is checked.
        /// </summary>
        private void SendPeriodicallyScreenBufferToDPI_CheckedChanged(object sender, EventArgs e)
        {
            if (SendPeriodicallyScreenBufferToDPI.Checked)
            {
                mController.ResumeTimer();
            }
            else
            {
                mController.SuspendTimer();
            }
        }

        /// <summary>
        /// Stops the timer before unchecking; unchecking a checked box raises CheckedChanged, which
        /// calls SuspendTimer again.
        /// </summary>
        private void FormClosingEv(object sender, FormClosingEventArgs e)
        {
            mController.SuspendTimer();
            SendPeriodicallyScreenBufferToDPI.Checked = false;
        }


        private void DisplayBrightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            DisplayBrightnessValLabel.Text = DisplayBrightnessTrackBar.Value.ToString();
        }

        /// <summary>
        /// The track bar range is 0 to 255, so the cast always fits in a byte.
        /// </summary>
        public byte GetBrightness()
        {
            return (byte)DisplayBrightnessTrackBar.Value;
        }
    }
}
