/*
 * Reads and writes two MP4 sample-description boxes: one with a four-character vendor code and a
 * decoder version byte, and a visual sample entry with size, resolution, frame count, compressor
 * name and depth. Each class has two constructors. One takes an existing Box and reads its fields
 * in order from its reader. The other sets defaults for a new box of a given type. WriteBox puts
 * the fields into a new writer, adds the host writer's content after them, and passes the result
 * to the base WriteBox.
 */
namespace GarriTor.MP4Toolkit
{
	public class AMRWPDecoderSpecificInfoBox:Box
	{
	public string Vendor = GarriTor.Network.UPnpMappingOperation.Ⴐ(30, 363467092, 1);
	public byte DecoderVersion = 1;
	public AMRWPDecoderSpecificInfoBox(Box box):base(box)
	{
	// The vendor is read as a 32-bit value and turned into a string. WriteBox writes it back as a
	// 4-character string.
	uint vendorValue=reader.ReadUint();
	Vendor=Utility.CreateStringFromTypeValue(vendorValue);
	DecoderVersion=reader.ReadByte();
	}
	public AMRWPDecoderSpecificInfoBox():base(BoxType.dawp)
	{
	Vendor=GarriTor.Network.UPnpMappingOperation.Ⴐ(4, 363467095, 2);
	DecoderVersion=1;
	}
	public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
	{
	var writer=new MP4StreamWriter();
	writer.WriteString(Vendor,4);
	writer.WriteByte(DecoderVersion);
	// Content already in hostWriter is added after this box's own fields, so the vendor and
	// version always come first.
	writer.ReadFrom(hostWriter);
	return base.WriteBox(writer);
	}
	}
	public class VisualSampleEntry:SampleEntry
	{
	public ushort Predefined;	public ushort Width;	public ushort Height;	public string CompressorName;internal static int[]Lookup;
	public uint[] Predefined2 = new uint[3] as uint[];
	public double HorizontalResolution = 72;
	public double VerticalResolution = 72;
	public ushort FrameCount = 1;
	public ushort Depth = 24;
	public VisualSampleEntry(Box box) : base(box)
	{
	// If a read fails, the empty catch keeps the fields read so far and the defaults for the rest.
	try{this.Predefined = reader.ReadUShort();
	var name=reader.ReadUShort();
	Predefined2=reader.ReadUintBuffer(3);
	Width = reader.ReadUShort();
	Height = reader.ReadUShort();
	// The resolution is 16.16 fixed point, so a stored 0x00480000 divided by 65536.0 gives 72.
	HorizontalResolution = reader.ReadUint()/65536.0;
	VerticalResolution = reader.ReadUint()/65536.0;
	var intv=reader.ReadUint();
	FrameCount = reader.ReadUShort();
	var buffer=reader.ReadBuffer(32);
	CompressorName = System.Text.UTF8Encoding.UTF8.GetString(buffer);
	Depth = reader.ReadUShort();

	// Predefined ends up holding this last value, which replaces the one read at the start.
	Predefined = reader.ReadUShort();
	}catch{}
	}
	public VisualSampleEntry(BoxType boxtype):base(boxtype)
	{
	Predefined2 = new uint[3];
	HorizontalResolution = 72;
	VerticalResolution = 72;
	FrameCount = 1;
	Depth = 24;
	}

	public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
	{
		var writer=new MP4StreamWriter();
		// The written output does not use the Predefined, Predefined2 or CompressorName fields. It
		// writes zeros there instead: two zero ushorts, three zero uints, and 32 zero bytes for
		// the name.
		writer.WriteUShort(0);
		writer.WriteUShort(0);
		writer.FillUint(3,0);
		writer.WriteUShort(Width);
		writer.WriteUShort(Height);
		writer.WriteUint((uint)(HorizontalResolution*65536.0));
		writer.WriteUint((uint)(VerticalResolution*65536.0));
		writer.WriteUint(0);
		writer.WriteUShort(FrameCount);
		writer.FillBytes(32,0);
		writer.WriteUShort(Depth);
		// The last 16-bit value is always written as 0xffff.
		writer.WriteUShort(0xffff);
		writer.ReadFrom(hostWriter);
		return base.WriteBox(writer);
	}
	}
}
