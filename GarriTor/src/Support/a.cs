/*
 * Defines AMR-related sample entries, a decoder-configuration box, a visual sample entry subclass,
 * and a stream helper. The sample entry classes only pass an existing Box or their own box type to
 * AudioSampleEntry. DamrBox reads its vendor, encoder version, flags, cid and profile in that
 * order, and writes them back in the same order. ReadOffsetBuffer reads the stream into a buffer,
 * wraps it, and sets the stream position afterwards.
 */
namespace Support
{
	sealed class SamrSampleEntry:GarriTor.MP4Toolkit.AudioSampleEntry
	{
	public SamrSampleEntry(GarriTor.MP4Toolkit.Box a):base(a)
	{
	}
	public SamrSampleEntry():base(GarriTor.MP4Toolkit.BoxType.samr)
	{
	}
	}
	sealed class DamrBox:GarriTor.MP4Toolkit.Box
	{
	public byte EncoderVersion;
	public byte cid;
	public string VendorId = GarriTor.Network.UPnpMappingOperation.Ⴐ(17, 363467089, 4);
	public ushort Flags = 33279;
	public byte Profile = 1;
	public DamrBox(GarriTor.MP4Toolkit.Box a):base(a)
	{
	// If the box is too short, the empty catch keeps the fields read before the failure, and later
	// fields keep their defaults: Flags 33279 and Profile 1.
	try{uint vendorValue=reader.ReadUint();
	VendorId=GarriTor.MP4Toolkit.Utility.CreateStringFromTypeValue(vendorValue);
	this.EncoderVersion=reader.ReadByte();
	Flags=reader.ReadUShort();
	cid=reader.ReadByte();
	Profile=reader.ReadByte();
	}catch{}
	}
	public DamrBox():base(GarriTor.MP4Toolkit.BoxType.damr)
	{VendorId=GarriTor.Network.UPnpMappingOperation.Ⴐ(1, 363467092, 1);
	Flags=33279;
	Profile=1;
	}
	public override GarriTor.MP4Toolkit.MP4StreamWriter WriteBox(GarriTor.MP4Toolkit.MP4StreamWriter hostWriter)
	{
	var writer=new GarriTor.MP4Toolkit.MP4StreamWriter();
	// The written layout is 4 vendor characters, 1 version byte, 2 flag bytes, 1 cid byte and 1
	// profile byte, with the host content after them.
	writer.WriteString(VendorId,4);
	writer.WriteByte(this.EncoderVersion);
	writer.WriteUShort(Flags);
	writer.WriteByte(cid);
	writer.WriteByte(Profile);
	writer.ReadFrom(hostWriter);
	return base.WriteBox(writer);
	}
	}
	sealed class SawpSampleEntry:GarriTor.MP4Toolkit.AudioSampleEntry
	{
	public SawpSampleEntry(GarriTor.MP4Toolkit.Box a):base(a)
	{
	}
	public SawpSampleEntry():base(GarriTor.MP4Toolkit.BoxType.sawp)
	{
	}
	}
	sealed class ParsedVisualSampleEntry:GarriTor.MP4Toolkit.VisualSampleEntry
	{
	public ParsedVisualSampleEntry(GarriTor.MP4Toolkit.Box a):base(a)
	{
	}
	public ParsedVisualSampleEntry(GarriTor.MP4Toolkit.BoxType a):base(a)
	{
	}
	public override bool Parse()
	{
	// The base parse result is returned unchanged, and the extra call runs only after parsing.
	bool result=base.Parse();
	VerifyDebugData(GarriTor.Dash.DashReader.DecodeString(1192959456, 7, 21));
	return result;
	}
	}
	static class StreamExtensions
	{
	public static GarriTor.OffsetBuffer<byte>ReadOffsetBuffer(this System.IO.Stream a)
	{long position=StreamMeasures.Ⴐ(a, 'Ɇ', 600);
	var buffer=new byte[BoundingBox.MeasureLength(a, 17, 'i')];
	GarriTor.Sdp.SDPTime.ReadFromStream(a, buffer,0,buffer.Length, 437, 384);
	var result=new GarriTor.OffsetBuffer<byte>(buffer);
	a.Position=position;
	return result;
	}
	}
}
