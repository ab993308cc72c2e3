using System;

namespace GameFramework
{
    /// <summary>
    /// Millisecond stopwatch on Environment.TickCount64, measured from construction or the last
    /// Reset.
    /// </summary>
    public class GameTime
    {
        long ticks;

        public GameTime()
        {
            ticks = Environment.TickCount64;
        }

        private long Ticks
        {
            get { return ticks; }
        }

        public long GetTicks()
        {
            return Environment.TickCount64 - Ticks;
        }
        public void Reset()
        {
            ticks = Environment.TickCount64;
        }
    }
}
