using System;

namespace Codec
{
	/// <summary>
	/// ItemCallback matches ItemEventHandler's signature, but distinct delegate types do not
	/// convert implicitly.
	/// </summary>
	internal static class Callbacks
	{
		public delegate void ProgressCallback(IntPtr p0, MacroBlock p1);

		public delegate void ItemCallback(IntPtr p0, MacroBlock p1, MacroBlockEntry p2, MacroBlockEntry p3);
	}
}
