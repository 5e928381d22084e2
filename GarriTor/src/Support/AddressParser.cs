/*
 * Stores address octets, scales and a seed, and offers a gated parse of text into an IPAddress.
 */
using System.Net;

namespace Support {
	internal sealed class AddressParser {
		internal int OctetOne;
		internal int OctetTwo;
		internal int OctetThree;
		internal int OctetFour;
		internal float ScaleX;
		internal int Seed;
		internal float ScaleY;
		[System.Security.SecuritySafeCritical]
		internal static System.Net.IPAddress ParseIPAddress<T0>(T0 text, char key, int salt) where T0 : class {
			// Yields null unless key XOR salt is 60; past that, a T0 other than string fails the
			// cast and malformed text makes IPAddress.Parse throw.
			if ((key ^ salt) - 60 != 0) {
				return null;
			}
			return System.Net.IPAddress.Parse((string)(object)text);
		}
		internal sealed class SdpFieldInfo {
			internal GarriTor.Sdp.FieldTypes FieldType;
			internal SdpFieldInfo() {
			}
		}
	}
}
