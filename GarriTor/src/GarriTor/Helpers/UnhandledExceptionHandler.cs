/*
 * Attaches to the AppDomain's unhandled-exception event when the configuration asks for it, and
 * passes each such exception to ExceptionManager.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace GarriTor.Helpers
{
	internal sealed class UnhandledExceptionHandler
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly ExceptionHandlingConfiguration configuration;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnhandledExceptionHandler(ExceptionHandlingConfiguration configuration)
		{
			this.configuration = configuration;
			// The same configuration object is kept and read again on each event, so later flag
			// changes apply. Only this check happens once.
			if (configuration.CatchUnhandledExceptions)
			{
				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HandleProcessCorruptedStateExceptions]
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// Nothing is traced or handled unless WriteMiniDump is on. In that case the
			// non-Exception part of ExceptionObject is passed on as null.
			if (configuration.WriteMiniDump)
			{
				Trace.WriteLine("Unhandled Exception:\n" + e.ExceptionObject);
				ExceptionManager.HandleException(e.ExceptionObject as Exception, configuration);
			}
		}
	}
}
