/*
 * Reads and writes a uuid box holding one time and duration pair. The pair is 64-bit in version 1
 * and 32-bit otherwise.
 */
using System;

namespace GarriTor.Container.MP4
{
#pragma warning disable 1591
	public class TfxdBox : FullBox
	{
		public TfxdBoxDataField DataFields;

		public TfxdBox(Box box)
			: base(box)
		{
			DataFields = new TfxdBoxDataField();

			// Field reads sit between ReadDebugData and VerifyDebugData.
			ReadDebugData();

			if (Version == 1)
			{
				DataFields.AbsoluteTime = streamReader.ReadUnsignedInt64();
				DataFields.Duration = streamReader.ReadUnsignedInt64();
			}
			else
			{
				DataFields.AbsoluteTime = streamReader.ReadUnsignedInt32();
				DataFields.Duration = streamReader.ReadUnsignedInt32();
			}

			VerifyDebugData();
		}

		public TfxdBox()
			: base(BoxType.uuid, 1, 0)
		{
			DataFields = new TfxdBoxDataField();
			UserType = BoxHeaderUtility.FindUUidBoxBytes(typeof(TfxdBox));
		}

		public override long ContentSize
		{
			get
			{
				// Two 8-byte values give 16; two 4-byte values give 8.
				return (Version == 1) ? 16 : 8;
			}
		}

		protected override void WriteBox()
		{
			base.WriteBox();

			if (Version == 1)
			{
				streamWriter.WriteUnsignedInt64(DataFields.AbsoluteTime);
				streamWriter.WriteUnsignedInt64(DataFields.Duration);
			}
			else
			{
				// The cast keeps only the low 32 bits.
				streamWriter.WriteUnsignedInt32((uint)DataFields.AbsoluteTime);
				streamWriter.WriteUnsignedInt32((uint)DataFields.Duration);
			}
		}
	}

	public class TfxdBoxDataField
	{
		public UInt64 AbsoluteTime;

		public UInt64 Duration;
	}
#pragma warning restore 1591
}
