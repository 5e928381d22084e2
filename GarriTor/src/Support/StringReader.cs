/*
 * StringReader reads a string of Size bytes and stores the CodecEntry that CodecRegistry finds for
 * it; CaptureText returns a regex capture's Value, ignoring its int arguments.
 */
using System.Text.RegularExpressions;

namespace Support
{
	internal sealed class StringReader
		: Element
	{
		public CodecEntry Result;
		public StringReader(ElementDescriptor root)
		{
			Descriptor=root;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			string text;
			this.ReadSize(io);
			text=ReadString(io,Size);
			Result=CodecRegistry.FindEntry(text);
			return ThreeStateKind.Value0;
		}
		internal static string CaptureText<T0>(T0 capture,int first,int second) where T0 : Capture
		{
			return capture.Value;
		}
	}
}
