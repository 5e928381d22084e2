/*
 * Builds a fixed list that pairs AVI four-character codes with codec values. The static
 * constructor fills the list once, before its first use, and callers read it through Map.
 */
using System.Collections.Generic;

namespace GarriTor.Container.AVI
{
	internal static class AviCodecMapper
	{
		/// <summary>
		/// Returns the same list instance each time, so callers can read it and can also add to it.
		/// </summary>
		public static IList<AviFccCodecMap> Map => _map;
		private static readonly IList<AviFccCodecMap> _map;

		static AviCodecMapper()
		{
			_map = new List<AviFccCodecMap>();
			// Several codes are entered in both upper and lower case, so an exact string
			// comparison finds either spelling.
			Map.Add(new AviFccCodecMap(Codec.H263, "262M"));
			Map.Add(new AviFccCodecMap(Codec.H263, "262m"));
			Map.Add(new AviFccCodecMap(Codec.H263, "263i"));
			Map.Add(new AviFccCodecMap(Codec.H263, "263I"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "DIVX"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "divx"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "DX50"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "dx50"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "M4S2"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "m4s2"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "XVID"));
			Map.Add(new AviFccCodecMap(Codec.Mpeg4V, "xvid"));
			Map.Add(new AviFccCodecMap(Codec.H264, "XVIX"));
			Map.Add(new AviFccCodecMap(Codec.H264, "CVID"));
			Map.Add(new AviFccCodecMap(Codec.H264, "ai52"));
		}
	}
}
