/*
 * Turns an exception into a crash report. One text body is built and then written to a summary
 * file, the Windows event log and a balloon notification, and a minidump is saved next to it, each
 * according to its flag in the configuration.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
	public sealed class ExceptionManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void HandleException(Exception e, ExceptionHandlingConfiguration configuration)
		{
			// Both file names use this number as a prefix, so for example 42 gives 42_crash.dmp
			// and 42_crash.txt in the current directory.
			string str = Randomizer.NextInt.ToString();
			string path = str + "_crash.dmp";
			string path2 = str + "_crash.txt";
			path = Path.Combine(Directory.GetCurrentDirectory(), path);
			path2 = Path.Combine(Directory.GetCurrentDirectory(), path2);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder = stringBuilder.AppendLine("A fatal error has occured. Please contact the support team with the following details:");
			stringBuilder = stringBuilder.AppendLine();
			stringBuilder = stringBuilder.AppendLine(string.Format("Date {0}", DateTime.UtcNow));
			stringBuilder = stringBuilder.AppendLine("Version = " + MediaSuite.Version);
			stringBuilder = stringBuilder.AppendLine();
			stringBuilder = stringBuilder.AppendLine(ExceptionPrinter.CreateExceptionString(e) ?? "");
			stringBuilder = stringBuilder.AppendLine().AppendLine();
			if (configuration.WriteMiniDump)
			{
				// The dump path goes into the text before the dump is written, so the summary file
				// names a dump that is only created afterwards.
				stringBuilder = stringBuilder.AppendLine("Crash dump is available at: " + path);
			}
			if (configuration.WriteSummaryFile)
			{
				File.WriteAllText(path2, stringBuilder.ToString());
			}
			if (configuration.WriteMiniDump)
			{
				MiniDump.Write(path);
			}
			if (configuration.ShowNotification)
			{
				NotificationManager.ShowBalloon("Fatal Error", stringBuilder.ToString(), false);
			}
			if (configuration.WriteEventLog)
			{
				WriteEventLog("Application", stringBuilder.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize(ExceptionHandlingConfiguration configuration)
		{
			new UnhandledExceptionHandler(configuration);
		}

		/// <summary>
		/// The event source name is built from MediaSuite's major and minor version. The source is
		/// registered on first use and then reused. Each entry is logged as an Error with event id
		/// 234.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteEventLog(string sLog, string sEvent)
		{
			string text = $"XtreemSplit{MediaSuite.MajorVersion}.{MediaSuite.MinorVersion}";
			if (!EventLog.SourceExists(text))
			{
				EventLog.CreateEventSource(text, sLog);
			}
			EventLog.WriteEntry(text, sEvent, EventLogEntryType.Error, 234);
		}
	}
}
