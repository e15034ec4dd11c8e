using System.Threading;

namespace DPIConfigurator
{
    /// <summary>
    /// Periodic timer whose handler runs off the UI thread. Stop may be called more than once and
    /// from inside the handler; once Stop returns on another thread, the handler is not running and
    /// is not called again.
    /// </summary>
    public class MMTimer
    {
        public delegate void ElapsedTimerDelegate();

        private readonly int mPeriod;
        private readonly ElapsedTimerDelegate mHandler;
        private readonly object mLock = new object();
        private Timer mTimer;
        private bool mRunning;

        public MMTimer(int pPeriod, ElapsedTimerDelegate pHandler)
        {
            mPeriod = pPeriod;
            mHandler = pHandler;
        }

        public void Start()
        {
            lock (mLock)
            {
                mRunning = true;
                mTimer = new Timer(Elapsed, null, mPeriod, mPeriod);
            }
        }

        public void Stop()
        {
            lock (mLock)
            {
                mRunning = false;
                if (mTimer != null)
                {
                    mTimer.Dispose();
                    mTimer = null;
                }
            }
        }

        private void Elapsed(object pState)
        {
            // A tick that comes while the previous one is still running is skipped.
            if (!Monitor.TryEnter(mLock))
                return;
            try
            {
                if (mRunning)
                    mHandler();
            }
            finally
            {
                Monitor.Exit(mLock);
            }
        }
    }
}
