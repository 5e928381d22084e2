/*
 * Holds a cluster master element together with a cue point element and a sample reference element,
 * and has no behavior of its own.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container
{
	internal class KaxCueAggregate
	{
		public GarriTor.Container.Elements.ElementMasterElement ClusterReference;
		public ElementBase CuePoint;
		public ElementBase SampleReference;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KaxCueAggregate()
		{
		}
	}
}
