namespace Codec
{
	/// <summary>
	/// Root 0 through Custom 19 are consecutive, so inserting a member renumbers all the ones after
	/// it.
	/// </summary>
	internal enum ElementKind
	{
		Root,
		Box,
		Track,
		Sample,
		Chunk,
		Descriptor,
		Entry,
		Table,
		Atom,
		Payload,
		Header,
		Footer,
		Index,
		Fragment,
		Segment,
		Extension,
		Padding,
		Reserved,
		Unknown,
		Custom
	}
}
