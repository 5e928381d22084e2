/*
 * Holds one log entry, a severity and a message, both fixed at construction and read-only
 * afterwards. AudioLogger creates one for each message it passes to subscribers.
 */
using System;

namespace GALVETIX.Audio
{
    public class AudioLogEventArgs : EventArgs
    {
        private AudioLogSeverity m_severity;
        private string m_message;

        public AudioLogEventArgs(AudioLogSeverity severity, string message)
        {
            m_severity = severity;
            m_message = message;
        }

        public AudioLogSeverity Severity
        {
            get { return m_severity; }
        }
        public string Message
        {
            get { return m_message; }
        }
    }
}
