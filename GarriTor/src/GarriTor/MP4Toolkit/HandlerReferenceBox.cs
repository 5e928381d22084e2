/*
 * Parses and writes the hdlr full box: a predefined word, a handler type mapped to and from its
 * 32-bit code, three reserved words and a UTF-8 name, written back in the order they are read.
 */
using System;

namespace GarriTor.MP4Toolkit
{
	public class HandlerReferenceBox : FullBox
	{
		public uint Predefined;
		public HandlerType HandlerType;
		public uint[] reserved = new uint[3];
		public string Name = "";
		public HandlerReferenceBox(Box box)
			:
			base(box)
		{
			ReadDebugData();
			Predefined = reader.ReadUint();
			uint t = reader.ReadUint();
			HandlerType = BoxHeaderUtility.GetHandlerType(t);
			reserved = reader.ReadUintBuffer(3);
			// The name read is capped at the bytes left in the box, and any bytes after it are
			// skipped below so the box ends fully consumed.
			Name = reader.ReadZeroTerminatedUTF8Safe((int)BytesRemaining);
			if (BytesRemaining > 0)
				reader.ReadBuffer(BytesRemaining);
			VerifyDebugData();
		}
		public HandlerReferenceBox(byte Version)
			:
			base(BoxType.hdlr, Version, 0)
		{
			reserved = new uint[3];
			Name = "GarriTor ISOM/MP4 Library";
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUint((uint)Predefined);
			bufferWriter.WriteUint(BoxHeaderUtility.GetHandlerTypeValue(HandlerType));
			bufferWriter.FillUint(3, 0);
			bufferWriter.WriteStringUTF8ZeroTerminated(Name);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
	}
}
