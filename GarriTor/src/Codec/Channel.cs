#pragma warning disable 1591

namespace Codec
{
	/// <summary>
	/// Encoder's constructor creates five of these for its Channels array.
	/// </summary>
	internal sealed class Channel
	{
		public ByteSequence Bytes;
		public ObjectHandle FirstHandle;
		public ShortValue Value;
		public ObjectHandle SecondHandle;
		public ObjectHandle ThirdHandle;
		public ObjectHandle FourthHandle;
		public SignedValue Signed;
		public Timestamp Stamp;
	}
}
