/*
 * Represents boxes with no reader: building one from an existing box always throws
 * NotSupportedException, so no instance is returned.
 */
using System;
namespace GarriTor.MP4Toolkit {
	/// <summary> Representation of boxes that aren't supported</summary>
	public class UnsupportedBox : Box {
		public UnsupportedBox(Box box) : base(box) {
			// The message carries the box's type value as text, identifying which box type failed.
			throw new NotSupportedException(Support.NumericHelpers.FormatPair<object,string>(Support.DashUriSource.DecodeString(null,3,1624527262,6),Utility.CreateStringFromTypeValue(ValueType),183,235));
		}
	}
}
