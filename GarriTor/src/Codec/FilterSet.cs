namespace Codec
{
	/// <summary>
	/// Eight filter slots, none set here. EncoderState creates one.
	/// </summary>
	internal sealed class FilterSet
	{
		public ႣႠႷ Filter1;
		public ႣႠႷ Filter2;
		public ႣႠႷ Filter3;
		public ႣႠႷ Filter4;
		public ႣႠႷ Filter5;
		public ႣႠႷ Filter6;
		public ႣႠႷ Filter7;
		public ႣႠႷ Filter8;
	}
}
