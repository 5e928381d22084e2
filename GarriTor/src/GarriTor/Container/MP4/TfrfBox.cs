/*
 * Reads and writes a uuid box holding a one-byte entry count followed by that many time and
 * duration pairs. Version 1 stores each value as 64 bits, and other versions store 32 bits. The
 * reading constructor parses the box body, while the parameterless one builds an empty box for
 * writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container.MP4
{
#pragma warning disable 1591
	public class TfrfBox : FullBox
	{
		public List<TfrfBoxDataFields> DataFields;

		public TfrfBox(Box box)
			: base(box)
		{
			DataFields = new List<TfrfBoxDataFields>();

			ReadDebugData();
			// The count byte limits a parsed box to at most 255 entries.
			byte size = streamReader.ReadByte();

			for (int i = 0; i < size; i++)
			{
				TfrfBoxDataFields field = new TfrfBoxDataFields();

				if (Version == 1)
				{
					field.AbsoluteTime = streamReader.ReadUnsignedInt64();
					field.Duration = streamReader.ReadUnsignedInt64();
				}
				else
				{
					field.AbsoluteTime = streamReader.ReadUnsignedInt32();
					field.Duration = streamReader.ReadUnsignedInt32();
				}

				DataFields.Add(field);
			}

			VerifyDebugData();
		}

		public TfrfBox()
			: base(BoxType.uuid, 1, 0)
		{
			DataFields = new List<TfrfBoxDataFields>();
			// Sets the uuid that identifies this box type when written.
			UserType = BoxHeaderUtility.FindUUidBoxBytes(typeof(TfrfBox));
		}

		public override long ContentSize
		{
			get
			{
				// Three entries in version 1 give 1 + 3*16 = 49 bytes; in version 0 they give 1 +
				// 3*8 = 25.
				return 1 +
					((Version == 1) ? DataFields.Count * 16 : DataFields.Count * 8);
			}
		}

		protected override void WriteBox()
		{
			base.WriteBox();

			streamWriter.WriteByte((byte)DataFields.Count);

			foreach (TfrfBoxDataFields field in DataFields)
			{
				if (Version == 1)
				{
					streamWriter.WriteUnsignedInt64(field.AbsoluteTime);
					streamWriter.WriteUnsignedInt64(field.Duration);
				}
				else
				{
					// Values must fit in 32 bits to round-trip in this layout.
					streamWriter.WriteUnsignedInt32((uint)field.AbsoluteTime);
					streamWriter.WriteUnsignedInt32((uint)field.Duration);
				}

			}
		}
	}

	public class TfrfBoxDataFields
	{
		public UInt64 AbsoluteTime;

		public UInt64 Duration;
	}
#pragma warning restore 1591
}
