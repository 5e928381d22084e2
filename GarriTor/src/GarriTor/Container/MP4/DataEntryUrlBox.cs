/*
 * Reads and writes a data entry holding an optional UTF-8 location, which is present only when the
 * self-contained flag is clear.
 */
using System;
using System.Text;

namespace GarriTor.Container.MP4
{
    public class DataEntryUrlBox : DataEntryBox
    {
        public string Location { get; set; }

        public DataEntryUrlBox(Box box)
            : base(box)
        {
            // A set flag means the entry carries no location string.
            if (!Flags.HasFlag((uint)DataEntryBoxFlags.Self_Contained))
            {
                Location = streamReader.ReadZeroTerminatedUTF8();
            }
        }

        public DataEntryUrlBox(byte Version, uint Flags)
            : base(BoxType.url, Version, Flags)
        {
        }

        public override long ContentSize
        {
            // The size is the UTF-8 length plus a terminator, or 0 when the flag is set or
            // Location is empty, matching what WriteBox emits.
            get => !Flags.HasFlag((uint)DataEntryBoxFlags.Self_Contained) && !string.IsNullOrEmpty(Location) ? Encoding.UTF8.GetBytes(Location).Length + 1 : 0;
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            if (!Flags.HasFlag((uint)DataEntryBoxFlags.Self_Contained) && !string.IsNullOrEmpty(Location))
            {
                streamWriter.WriteStringUTF8ZeroTerminated(Location);
            }
        }
    }
}
