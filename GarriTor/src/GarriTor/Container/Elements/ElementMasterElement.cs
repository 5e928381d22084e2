/*
 * Parses a container element's children, but stops at a Cluster; writing concatenates each child's
 * own output.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementMasterElement : ElementBase
	{
		public ElementMasterElement(ElementMap id)
		{
			Id = id;
		}

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);

            if (Id.ElementId == ElementType.Cluster)
            {
                // The cluster body is passed over, and ClusterDetected tells callers to stop
                // parsing.
                SkipElement(reader);
                return PopulateResult.ClusterDetected;
            }

			return PopulateChildren(reader);
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			foreach (var element in Children)
			{
				element.WriteElement(writer);
			}

			return writer.WrittenBytes - size;
		}
	}
#pragma warning restore 1591
}
