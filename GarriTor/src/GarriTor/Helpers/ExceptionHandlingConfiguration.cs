/*
 * Holds the switches that decide what crash handling does. ExceptionManager.HandleException and
 * UnhandledExceptionHandler read them.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
	public sealed class ExceptionHandlingConfiguration
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool catchUnhandledExceptions;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool writeMiniDump;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool writeSummaryFile;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool showNotification;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool writeEventLog;

		/// <summary>
		/// Read only once, when UnhandledExceptionHandler is constructed. Changing it afterwards
		/// neither attaches nor detaches the handler.
		/// </summary>
		public bool CatchUnhandledExceptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return catchUnhandledExceptions;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				catchUnhandledExceptions = value;
			}
		}

		/// <summary>
		/// Controls both writing the dump and the summary line that points to it.
		/// UnhandledExceptionHandler also checks it before it does any handling at all.
		/// </summary>
		public bool WriteMiniDump
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return writeMiniDump;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				writeMiniDump = value;
			}
		}

		public bool WriteSummaryFile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return writeSummaryFile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				writeSummaryFile = value;
			}
		}

		public bool ShowNotification
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showNotification;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showNotification = value;
			}
		}

		public bool WriteEventLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return writeEventLog;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				writeEventLog = value;
			}
		}

		/// <summary>
		/// Every option starts as true, so a default instance turns on each crash action.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionHandlingConfiguration()
		{
			CatchUnhandledExceptions = true;
			WriteMiniDump = true;
			WriteSummaryFile = true;
			ShowNotification = true;
			WriteEventLog = true;
		}
	}
}
