/*
 * Keeps a full box's payload as raw bytes: the constructor reads everything left between the
 * debug-data checks, and WriteBox writes it back when Data is non-null.
 */
namespace Support
{
	sealed class RawDataBox2
		:
		GarriTor.MP4Toolkit.FullBox
	{
		public byte[] Data;
		public RawDataBox2(GarriTor.MP4Toolkit.Box box)
			:
			base(box)
		{
			ReadDebugData();
			Data = reader.ReadBuffer(BytesRemaining);
			VerifyDebugData();
		}
		public override GarriTor.MP4Toolkit.MP4StreamWriter WriteBox(GarriTor.MP4Toolkit.MP4StreamWriter hostWriter)
		{
			GarriTor.MP4Toolkit.MP4StreamWriter w = new GarriTor.MP4Toolkit.MP4StreamWriter();
			if (Data != null)
				w.WriteBuffer(Data);
			w.ReadFrom(hostWriter);
			return base.WriteBox(w);
		}
	}
}
