/*
 * Sends the drawing form's screen buffer and brightness to the main form every 40 ms on a WinForms
 * timer while updating is on. The timer and mDoUpdating both start off, so no frame goes out until
 * ResumeTimer runs. SuspendTimer pauses sending and Stop ends it for good.
 */
using System;
using System.Windows.Forms;

namespace DPIConfigurator
{
    public class Controller
    {
        private DrawingForm mDrawingForm;
        private DPIConfigurator mMainForm;
        private Timer mUpdateScreenTimer;
        private bool mDoUpdating;

        public Controller(DrawingForm pDrawingForm, DPIConfigurator pMainForm)
        {
            mMainForm = pMainForm;
            mDrawingForm = pDrawingForm;


            mUpdateScreenTimer = new Timer();
            mUpdateScreenTimer.Interval = 40;
            mUpdateScreenTimer.Tick += UpdateScreenTick;
        }

        public void Stop()
        {
            mDoUpdating = false;
            mUpdateScreenTimer.Stop();
            mUpdateScreenTimer.Dispose();
        }


        public void SuspendTimer()
        {
            mDoUpdating = false;
            mUpdateScreenTimer.Stop();

        }

        public void ResumeTimer()
        {
            mDoUpdating = true;
            mUpdateScreenTimer.Start();
        }

        private void UpdateScreenTick(object sender, EventArgs e)
        {
            // A tick that arrives after SuspendTimer or Stop has cleared the flag sends nothing.
            if (!mDoUpdating)
                return;



            // Each tick builds a fresh DisplayBuffer with reply request off and display time 5,
            // and hands it to PassScreenToDPI on the UI thread, which is where a WinForms timer
            // fires.
            Structures.DisplayBuffer displayBuffer = new Structures.DisplayBuffer(0);
            byte[] buf = mDrawingForm.GetBuffer();

            displayBuffer.mScreenBuffer = buf;
            displayBuffer.mBrightness = mDrawingForm.GetBrightness();
            displayBuffer.SetReplyRequest(false);
            displayBuffer.SetDisplayTime(5);


            mMainForm.PassScreenToDPI(displayBuffer);
        }
    }
}
