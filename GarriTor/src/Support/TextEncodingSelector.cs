using System.Security;
using System.Text;

namespace Support
{
	internal sealed class TextEncodingSelector
	{
		internal int Width;

		internal int Height;

		internal int Depth;

		internal int Stride;

		public TextEncodingSelector(int width, int height, int depth, int stride)
		{
			this.Width = width;
			this.Height = height;
			this.Depth = depth;
			this.Stride = stride;
		}

		public TextEncodingSelector(TextEncodingSelector other) : this(other.Width, other.Height, other.Depth, other.Stride)
		{
		}

		[SecuritySafeCritical]
		internal static Encoding ResolveEncoding(char key, char check)
		{
			// Returns UTF8 only when the two characters XOR to 124. Any other pair gives null, so
			// callers must handle a null result.
			if ((key ^ check) == 124)
			{
				return Encoding.UTF8;
			}
			return null;
		}
	}
}
