/*
 * Passes library log messages to whoever subscribes to AudioEvent. The exception overloads flatten
 * an exception and its chain of inner exceptions into one multi-line text, logged at Error
 * severity. Failures in subscriber handlers or in building the text are swallowed rather than
 * passed to the caller.
 */
using System;
using System.Text;

namespace GALVETIX.Audio
{
    public static class AudioLogger
    {
        /// <summary>
        /// Backing delegate for AudioEvent; it is null while nobody is subscribed, which WriteLog
        /// checks before raising.
        /// </summary>
        private static EventHandler<AudioLogEventArgs> e_audioEvent;

        public static event EventHandler<AudioLogEventArgs> AudioEvent
        {
            add
            {
                e_audioEvent += value;
            }
            remove
            {
                e_audioEvent -= value;
            }
        }

        public static void WriteLog(AudioLogSeverity severity, string message)
        {
            try
            {
                if (e_audioEvent != null)
                {
                    // The sender is null because the logger is static; an exception thrown by any
                    // handler is caught and dropped here.
                    e_audioEvent(null, new AudioLogEventArgs(severity, message));
                }
            }
            catch { }
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(ex, string.Empty);
        }

        public static void WriteLog(Exception ex, string description)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (!string.IsNullOrWhiteSpace(description))
                {
                    sb.AppendLine(description);
                }

                sb.AppendLine(ex.Message);

                sb.AppendLine("------------ StackTrace ------------ ");
                sb.AppendLine(ex.StackTrace);

                // Walks the whole inner-exception chain, so each nested exception adds its own
                // message and stack trace block.
                Exception iex = ex.InnerException;

                while (iex != null)
                {
                    sb.AppendLine("------------ Inner Exception ------------ ");
                    sb.AppendLine(iex.Message);
                    sb.AppendLine(iex.StackTrace);

                    iex = iex.InnerException;
                }

                sb.AppendLine("------------ End ------------ ");
            }
            catch { }

            // This runs even if formatting failed part-way. For example, with a null ex and a
            // description, ex.Message throws after the description line, so only the description
            // is logged.
            WriteLog(AudioLogSeverity.Error, sb.ToString());
        }
    }
}
