using System;
using System.Security;

namespace Codec
{
	internal sealed class FlagBox : Element
	{
		private bool flag;

		public FlagBox(InstanceFactory header)
		{
			Header = header;
		}

		public FlagBox(InstanceFactory header, bool flag)
		{
			Header = header;
			this.flag = flag;
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			// Reads one byte after the header; the flag is true only when that byte is 1.
			flag = reader.ReadFixedWidthBits(1) == 1L;
			return ParseResult.Completed;
		}

		[SecuritySafeCritical]
		internal static Type LoadType<T>(T value, char key, short salt)
		{
			return ((object)value).GetType();
		}
	}
}
