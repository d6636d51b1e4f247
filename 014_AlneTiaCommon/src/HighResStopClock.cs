using System.Diagnostics;

namespace AlneTia.Common
{
    /// <summary>
    /// Measures elapsed time for Log's stop clock. Built for every Log, so it uses Stopwatch
    /// and no native timer calls.
    /// </summary>
    public class HighResStopClock
    {
        private Stopwatch stopwatch = new Stopwatch();

        public void Start()
        {
            this.stopwatch.Reset();
            this.stopwatch.Start();
        }

        /// <summary>
        /// Returns the elapsed time since Start in seconds.
        /// </summary>
        public double Stop()
        {
            this.stopwatch.Stop();
            return this.stopwatch.Elapsed.TotalSeconds;
        }
    }
}
