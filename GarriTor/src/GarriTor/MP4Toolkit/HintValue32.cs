/*
 * Reads and writes a hint box carrying one 32-bit value; two helpers forward to XmlDocument, one
 * loading it from a stream and one returning its name table.
 */
namespace GarriTor.MP4Toolkit
{
	public class HintValue32 : Box
	{
		public uint Value;
		public HintValue32(Box box)
			:
			base(box)
		{
			Value = reader.ReadUint();
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUint(Value);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
		[System.Security.SecuritySafeCritical]
		internal static void LoadDocument<T0, T1>(
			T1 document,
			T0 stream,
			short key1,
			char key2)
			where T0 : System.IO.Stream
			where T1 : System.Xml.XmlDocument
		{
			// A parse or read failure surfaces as whatever exception XmlDocument.Load throws,
			// since nothing is caught here.
			document.Load(stream);
		}
		[System.Security.SecuritySafeCritical]
		internal static System.Xml.XmlNameTable GetNameTable<T0>(
			T0 document,
			int key1,
			char key2)
			where T0 : System.Xml.XmlDocument
		{
			return document.NameTable;
		}
	}
}
