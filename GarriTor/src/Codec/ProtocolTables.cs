using System;
namespace Codec
{
	static class ProtocolTables
	{
		internal static Destination DefaultDestination;
		public static SampleTiming[] Timings;
		/// <summary>
		/// Options take their values from the first timing entry. Context is changed only if the
		/// first check returns zero.
		/// </summary>
		internal static HeaderInfo BuildTables(ConversionContext context)
		{
			ChannelOptions options = new ChannelOptions();
			options.FirstValue = Timings[0].FirstValue;
			options.Flags = 376ul;
			options.ThirdValue = Timings[0].ThirdValue;
			options.FourthValue = Timings[0].FourthValue;
			HeaderInfo result = ProfileConstants.Ⴜ(options);
			if (result != 0)
			{
				return result;
			}
			ProfileConstants.Ⴜ(context, options);
			// Position is set only after both steps have run.
			context.Options.Ⴀ.Position = 1;
			return result;
		}
		/// <summary>
		/// This runs before BuildTables can read Timings, so Timings[0] is always present there.
		/// DefaultDestination is still unassigned here, so both entries get its default value.
		/// </summary>
		static ProtocolTables()
		{
			SampleTiming[] timings = new SampleTiming[2];
			timings[0] = new SampleTiming(256u, 0u, 8u, (uint)CodecLimits.om, DefaultDestination);
			timings[1] = new SampleTiming(257u, 0u, 0u, 0u, DefaultDestination);
			Timings = timings;
		}
	}
}
