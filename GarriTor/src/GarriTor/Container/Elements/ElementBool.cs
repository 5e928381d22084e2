/*
 * Reads and writes a one-byte boolean element; only a stored byte equal to 1 counts as true.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementBool : ElementBase
	{
		public ElementBool(ElementMap id)
		{
			Id = id;
		}

		public ElementBool(ElementMap id, bool Default)
		{
			Id = id;
			value = Default;
		}

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);

			// Reads one byte whatever ElementSize says, so 1 gives true and 0 or 2 give false.
			value = (reader.ReadFixedInt(1) == 1);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			writer.WriteFixedInt(value ? 1 : 0, 1);

			// Reports one byte because exactly one byte was written.
			return 1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool value = false;
	}
#pragma warning restore 1591
}
