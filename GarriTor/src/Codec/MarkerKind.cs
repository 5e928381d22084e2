namespace Codec
{
	/// <summary>
	/// Reserved jumps to 256, so values 3 through 255 name no member.
	/// </summary>
	internal enum MarkerKind
	{
		None,
		Start,
		End,
		Reserved = 256
	}
}
