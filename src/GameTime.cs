using System;

namespace GameFramework
{
    /// <summary>
    /// Millisecond stopwatch on Environment.TickCount, measured from construction or the last
    /// Reset.
    /// </summary>
    public class GameTime
    {
        long ticks;

        public GameTime()
        {
            ticks = Environment.TickCount;
        }

        private long Ticks
        {
            get { return ticks; }
        }

        /// <summary>
        /// TickCount is a 32-bit value that wraps after about 24.9 days of uptime; this subtraction
        /// does not account for the wrap.
        /// </summary>
        public long GetTicks()
        {
            long ticks = Environment.TickCount - Ticks;

            return ticks;
        }
        public void Reset()
        {
            ticks = Environment.TickCount;
        }
    }
}
