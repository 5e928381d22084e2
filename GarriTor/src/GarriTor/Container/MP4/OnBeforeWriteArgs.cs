/*
 * Holds the event data for a notification raised before MP4 data is written: a position and a Box.
 * AbsolutePosition has an internal setter, while DirtyBox can be replaced by any caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
	public class OnBeforeWriteArgs : EventArgs
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long absolutePosition;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Box dirtyBox;

		/// <summary>
		/// The getter is public but the setter is internal, so outside code can read the position
		/// but not change it.
		/// </summary>
		public long AbsolutePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return absolutePosition;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				absolutePosition = value;
			}
		}

		public Box DirtyBox
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dirtyBox;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dirtyBox = value;
			}
		}
	}
}
