/*
 * Holds an integer box that starts as a single cell, grows through Extend and converts to a
 * Rectangle. The class also has two gated helpers, which return a stream length or a web response
 * only when their key check matches.
 */
using System.Drawing;

namespace Support
{
	internal sealed class BoundingBox
	{
		public int Top;
		public int Left;
		public int Right;
		public int Bottom;
		internal int Level;
		internal int Rank;

		/// <summary>
		/// Right and Bottom lie one past left and top, so a new box gives ToRectangle a width and
		/// height of 1.
		/// </summary>
		public BoundingBox(int left, int top, int level, int rank)
		{
			Top = top;
			Left = left;
			Right = Left + 1;
			this.Bottom = Top + 1;
			Level = level;
			Rank = rank;
		}

		public void Extend(int x, int y)
		{
			Top = GarriTor.MP4Toolkit.MP4StreamReader.Ⴈ(y, Top, 747, 761);
			Left = GarriTor.MP4Toolkit.MP4StreamReader.Ⴈ(x, Left, 93, 79);
			this.Bottom = BitMixer.Ⴃ(y, this.Bottom, 'ʮ', 659);
			Right = System.Math.Max(x, Right);
		}

		public Rectangle ToRectangle()
		{
			return new Rectangle(Left, Top, Right - Left, this.Bottom - Top);
		}

		[System.Security.SecuritySafeCritical]
		internal static long MeasureLength<T>(T stream, int key, char check)
			where T : System.IO.Stream
		{
			// Reads the stream's Length only when check XOR key equals 120; any other pair returns
			// 13.
			if ((check ^ key) == 120)
				return stream.Length;

			return 13L;
		}

		[System.Security.SecuritySafeCritical]
		internal static System.Net.WebResponse FetchResponse<T>(T request, short key, char check)
			where T : System.Net.WebRequest
		{
			// Calls GetResponse only when key XOR check equals 23; otherwise it returns null
			// without sending the request.
			if ((key ^ check) == 23)
				return request.GetResponse();

			return null;
		}
	}
}
