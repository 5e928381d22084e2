using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace GarriTor.Network {
	/// <summary>
	/// Represents a timeout on a socket connection.
	/// </summary>
	public class SocketTimeout {
		#region Private Members
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly Timer timer;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		TimeoutEventDelegate onTimeout;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool timerDisposed;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="GarriTor.Network.SocketTimeout"/> class.
		/// </summary>
		/// <param name="milliseconds">The time in milliseconds to fire the timeout event after.</param>
		/// <param name="onTimeout">The method to invoke on timeout.</param>
		public SocketTimeout(int milliseconds, TimeoutEventDelegate onTimeout) {
			timerDisposed = false;
			this.onTimeout = onTimeout;
			// The timer fires once after the given delay; a period of Timeout.Infinite means it
			// never repeats.
			timer = new Timer(e => {
				// Disposing the timer first marks it stopped, so a later Stop from the send
				// completion path returns at once.
				Stop();

				if (onTimeout != null) {
					onTimeout(this);
				}

				// Clears the captured parameter after the call, so this callback invokes the
				// handler at most once.
				onTimeout = null;
			}, null, Timeout.Infinite, Timeout.Infinite);
			timer.Change(milliseconds, Timeout.Infinite);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Stops the timeout timer.
		/// </summary>
		public void Stop() {
			// Stop can be reached from both the timer callback and the send completion, so it must
			// be safe to call more than once.
			if (timerDisposed) {
				return;
			}

			timer.Dispose();
			timerDisposed = true;
		}
		#endregion
	}
}
