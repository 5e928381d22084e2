/*
 * Top-level parse loop that reads element IDs, creates matching elements and populates them until
 * end or a cluster.
 */
using System;
using System.Diagnostics;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementRoot : ElementBase
	{
		public ElementRoot()
		{
			Id = ElementIdMap.Find(ElementType.Root);
		}

		public override PopulateResult Populate(EbmlReader reader)
		{
			while (true)
			{
				long bytesRead = reader.GetBytesRead();

				// The end check works only on seekable streams; otherwise only a cluster ends the
				// loop.
				if(reader.CanBaseStreamSeek && reader.Position == reader.Length)
				{
					Trace.WriteLine("\nreached end of media");
					break;
				}

				ElementBase element = ElementIdMap.Find(reader.ReadId()).Instantiate();
				Children.Add(element);

				PopulateResult res = element.Populate(reader);

				// Propagates ClusterDetected so outer parsing halts at the first cluster.
				if (res == PopulateResult.ClusterDetected)
					return res;
			}

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			throw new InvalidOperationException("can't Write Root element");
		}
	}
#pragma warning restore 1591
}
