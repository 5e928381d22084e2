/*
 * Declares the s263 visual sample entry, which adds no fields of its own and leaves parsing and
 * writing to VisualSampleEntry, plus a generic string-replace helper.
 */
using System;

namespace GarriTor.MP4Toolkit
{
	public class H263VisualSampleEntry : VisualSampleEntry
	{
		public H263VisualSampleEntry(Box box)
			:
			base(box)
		{
		}
		public H263VisualSampleEntry()
			:
			base(BoxType.s263)
		{
		}
		[System.Security.SecuritySafeCritical]
		internal static string ReplaceSubstring<T0, T1, T2>(
			T1 text,
			T2 oldValue,
			T0 newValue,
			short key1,
			short key2)
			where T0 : class
			where T1 : class
			where T2 : class
		{
			return (text as string).Replace(oldValue as string, newValue as string);
		}
	}
}
