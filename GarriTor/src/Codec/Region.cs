using System;
using System.Drawing;

namespace Codec
{
	/// <summary>
	/// Right and Bottom start one past the pixel: Region(3, 5, k, l) gives Rectangle(3, 5, 1, 1).
	/// </summary>
	internal sealed class Region
	{
		public int Top;

		public int Left;

		public int Right;

		public int Bottom;

		internal int Kind;

		internal int Level;

		public Region(int x, int y, int kind, int level)
		{
			Top = y;
			Left = x;
			Right = Left + 1;
			this.Bottom = Top + 1;
			Kind = kind;
			Level = level;
		}

		/// <summary>
		/// Edges only move outward, so the bounds never shrink.
		/// </summary>
		public void ExpandBounds(int x, int y)
		{
			Top = Math.Min(y, Top);
			Left = Math.Min(x, Left);
			this.Bottom = Math.Max(y + 1, this.Bottom);
			Right = Math.Max(x + 1, Right);
		}

		public Rectangle GetBounds()
		{
			return new Rectangle(Left, Top, Right - Left, this.Bottom - Top);
		}
	}
}
