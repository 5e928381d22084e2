/*
 * Event arguments holding one character, set once in the constructor and exposed read-only through
 * Data.
 */
using System;

namespace GALVETIX.Audio
{
    public class DTMFEventArgs : EventArgs
    {
        private char m_data;

        public DTMFEventArgs(char data)
        {
            m_data = data;
        }

        public char Data { get { return m_data; } }
    }
}
