/*
 * Event data that handlers set to control an audio start. AllowStart defaults to true and Cancel
 * to false, and neither is checked here.
 */
using System;

namespace GALVETIX.Audio
{
    public class AudioStartEventArgs : EventArgs
    {
        private bool m_cancel = false;

        public bool AllowStart
        {
            get { return m_allowStart; }
            set { m_allowStart = value; }
        }
        private bool m_allowStart = true;

        public bool Cancel
        {
            get { return m_cancel; }
            set { m_cancel = value; }
        }
    }
}
