/*
 * Keeps the iods payload as an opaque byte array: everything left in the box is read as-is and
 * written back unchanged.
 */
using System;
using System.IO;

namespace GarriTor.MP4Toolkit
{
	public class InitialObjectDescriptorBox : FullBox
	{
		byte[] InitialObjectDescriptor;
		public InitialObjectDescriptorBox(Box box)
			:
			base(box)
		{
			InitialObjectDescriptor = reader.ReadBuffer(BytesRemaining);
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			// When the buffer is null, nothing is added and an empty payload goes to
			// base.WriteBox.
			if (InitialObjectDescriptor != null)
				bufferWriter.WriteBuffer(InitialObjectDescriptor);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
		internal sealed class WriterState
		{
			internal BinaryWriter Writer;
			internal byte[] Buffer;
			internal double Ratio;
			internal long Offset;
			internal int Count;
			internal int Index;
		}
	}
}
