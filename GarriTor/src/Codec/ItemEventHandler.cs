using System;

namespace Codec
{
	/// <summary>
	/// Same parameters as Callbacks.ItemCallback, but the two delegate types do not convert.
	/// </summary>
	internal delegate void ItemEventHandler(IntPtr p0, MacroBlock p1, MacroBlockEntry p2, MacroBlockEntry p3);
}
