/*
 * Reads a string element and uses the string as a key into CodecRegistry, keeping the CodecEntry
 * that is found in the public text field.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal sealed class StringBox : Element
	{
		public CodecEntry text;

		public StringBox(InstanceFactory header)
		{
			Header = header;
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			IEnumerable<char> chars = ReadString(reader, Length);
			// Whatever Find returns for an unknown string is what ends up in text.
			text = CodecRegistry.Find((object)chars as string);
			return ParseResult.Completed;
		}

		[SecuritySafeCritical]
		internal static void SkipBytes<T>(T reader, char key, char salt) where T : BinaryReader
		{
			reader.Close();
		}

		/// <summary>
		/// Groups a table with the fixed and variable parts of an ADTS header.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct AdtsParseState
		{
			internal int[] Table;

			internal AdtsFixedData FixedHeader;

			internal AdtsVarData VarHeader;
		}
	}
}
