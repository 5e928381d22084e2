using System.Text.RegularExpressions;

namespace Codec
{
	internal sealed class MatchHelper
	{
		public int Index;
		public int Count;
		public sbyte Shift;
		public sbyte Sign;
		public short Value;
		[System.Security.SecuritySafeCritical]
		internal static Match MatchRegex<T0, T1>(T0 input, T1 pattern, RegexOptions options, char key1, short key2)
			where T0 : class
			where T1 : class
		{
			// Both arguments must be strings at runtime or the casts throw. A null input or
			// pattern makes Regex.Match throw.
			return Regex.Match((string)(object)input, (string)(object)pattern, options);
		}
	}
}
