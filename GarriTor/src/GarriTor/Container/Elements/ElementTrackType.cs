/*
 * Maps an integer element to MatroskaTrackType and back, reading ElementSize bytes and writing
 * through WriteAutoDataInt.
 */
using System;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	internal class ElementTrackType : ElementBase
	{
		public ElementTrackType(ElementMap id)
		{
			Id = id;
		}

		public MatroskaTrackType Type;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Type = (MatroskaTrackType)reader.ReadDataInt(ElementSize);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			return writer.WriteAutoDataInt((int)Type);
		}
	}
#pragma warning restore 1591
}
