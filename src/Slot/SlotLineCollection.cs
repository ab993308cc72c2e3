using System.Collections.Generic;

namespace GameFramework.Slot
{
    /// <summary>
    /// The pay lines of the machine.
    /// </summary>
    public class SlotLineCollection : List<SlotLine>
    {
        /// <summary>
        /// True while none of the lines is enabled, so no win line is still on show.
        /// </summary>
        public bool Done
        {
            get
            {
                foreach (SlotLine line in this)
                    if (line.Enable)
                        return false;
                return true;
            }
        }
    }
}
