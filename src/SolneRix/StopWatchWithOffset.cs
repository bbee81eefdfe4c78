using System;
using System.Diagnostics;

namespace SolneRix
{
    /// <summary>
    /// Reported time is the running stopwatch plus a fixed offset. A 1:30 offset plus 10 s of
    /// running reads 1:40.
    /// </summary>
    public class StopWatchWithOffset
    {
        TimeSpan _offsetTimeSpan;

        Stopwatch _stopwatch = null;

        public StopWatchWithOffset(TimeSpan offsetElapsedTimeSpan)
        {
            _offsetTimeSpan = offsetElapsedTimeSpan;
            _stopwatch = new Stopwatch();
        }

        public void Start()
        {
            _stopwatch.Start();
        }

        public void Stop()
        {
            _stopwatch.Stop();
        }

        public void Reset()
        {
            _stopwatch.Reset();
        }

        /// <summary>
        /// Get or set the elapsed time of the current stop watch
        /// </summary>
        public TimeSpan ElapsedTimeSpan
        {
            get
            {
                return _stopwatch.Elapsed + _offsetTimeSpan;
            }
            set
            {
                // Sets the offset, not the total, so time already run is still added on top.
                _offsetTimeSpan = value;
            }
        }
    }
}
