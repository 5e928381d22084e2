/*
 * Reads a master element's children one at a time, skips unknown ids, and stops once a Cluster is
 * reached. An element whose own id is Cluster is skipped whole, so callers get ClusterDetected in
 * both cases and can handle clusters apart from the elements read before them.
 */
using System;
using System.Diagnostics;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementSegment : ElementMasterElement
	{
		public ElementSegment(ElementMap id) : base(id) { }

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);

            if (Id.ElementId == ElementType.Cluster)
            {
                SkipElement(reader);
                return PopulateResult.ClusterDetected;
            }

			return PopulateChildren(reader);
		}

		public override PopulateResult PopulateChildren(EbmlReader reader)
		{
			while (ProceedReading(reader))
			{
				long bytesRead = reader.GetBytesRead();

				byte[] rawId = ReadId(reader);
				ElementMap elementData = ElementIdMap.Find(rawId);

				if (elementData == null)
				{
					Trace.WriteLine("ElementData == null, parsing skipped, id " + BitConverter.ToString(rawId));
					// An unknown id is skipped by its size VInt so that parsing can continue after
					// it.
					long size = reader.ReadVInt();
					reader.Position += size;
					continue;
				}

				var element = elementData.Instantiate();
				element.Parent = this;

				Children.Add(element);

				PopulateResult res = element.Populate(reader);

				// The cluster check comes before the error check, so a cluster child ends the loop
				// even if its Populate returned Error.
				if (element.Id.ElementId == ElementType.Cluster)
				{
					return PopulateResult.ClusterDetected;
				}

				if (res == PopulateResult.Error)
				{
					return res;
				}
			}

			return PopulateResult.Ok;
		}
	}
#pragma warning restore 1591
}
