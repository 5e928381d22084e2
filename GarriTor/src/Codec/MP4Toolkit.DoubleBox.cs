/*
 * Holds one floating-point element value, either given to the constructor or read from the payload
 * after the header.
 */
using System.Security;

namespace Codec
{
	internal sealed class DoubleBox : Element
	{
		public double Value;

		[SecuritySafeCritical]
		internal static string FormatText<T0, T1, T2>(T1 format, T2 first, T0 second, char key, char salt) where T1 : class
		{
			return string.Format((string)(object)format, (object)first, (object)second);
		}

		public DoubleBox(InstanceFactory header)
		{
			Header = header;
		}

		/// <summary>
		/// Lets an element be built with a known value instead of being parsed.
		/// </summary>
		public DoubleBox(InstanceFactory header, double value)
		{
			Header = header;
			Value = value;
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			// Length, set by ReadHeader, tells how much payload makes up the number.
			Value = reader.ReadFloatValue(Length);
			return ParseResult.Completed;
		}
	}
}
