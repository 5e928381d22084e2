/*
 * Formats an exception and its chain of inner exceptions as plain text, one block per level.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
	internal static class ExceptionPrinter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CreateExceptionString(Exception e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			CreateExceptionString(stringBuilder, e, string.Empty);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// This walks the chain with a loop rather than recursion. Each inner level adds two spaces
		/// of indent and a "=&gt; " marker. One inner exception gives an unprefixed outer block,
		/// then "\r\n", then lines starting "  =&gt;   Exception Type". The last stack trace ends
		/// with no newline. A null indent is treated as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateExceptionString(StringBuilder sb, Exception e, string indent)
		{
			while (true)
			{
				if (indent == null)
				{
					indent = string.Empty;
				}
				else if (indent.Length > 0)
				{
					sb.AppendFormat("{0}=> ", indent);
				}
				sb.AppendFormat("{0}Exception Type: {1}\r\n", indent, e.GetType().FullName);
				sb.AppendFormat("{0}Message       : {1}\r\n", indent, e.Message);
				sb.AppendFormat("{0}Source        : {1}\r\n", indent, e.Source);
				sb.AppendFormat("{0}Stack Trace   : {1}", indent, e.StackTrace);
				if (e.InnerException == null)
				{
					break;
				}
				sb.Append("\r\n");
				e = e.InnerException;
				indent += "  ";
			}
		}
	}
}
