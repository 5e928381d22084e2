/*
 * Reads and writes a data entry made of two zero-terminated UTF-8 strings, Name followed by
 * Location.
 */
using System;
using System.Text;

namespace GarriTor.Container.MP4
{
    public class DataEntryUrnBox : DataEntryBox
    {
        public string Location;

        public string Name;

        public DataEntryUrnBox(Box box)
            : base(box)
        {
            Name = streamReader.ReadZeroTerminatedUTF8();
            Location = streamReader.ReadZeroTerminatedUTF8();
        }

        /// <summary>
        /// Starts with both strings null, and each is counted as a lone terminator byte.
        /// </summary>
        public DataEntryUrnBox(byte Version, uint Flags)
            : base(BoxType.urn, Version, Flags)
        {
        }

        public override long ContentSize
        { 
            // Each string costs its UTF-8 bytes plus one, and an empty or null string costs just
            // the one, so Name "a" with no Location gives 3.
            get => (!string.IsNullOrEmpty(Name) ? Encoding.UTF8.GetBytes(Name).Length + 1 : 1) + (!string.IsNullOrEmpty(Location) ? Encoding.UTF8.GetBytes(Location).Length + 1 : 1);
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteStringUTF8ZeroTerminated(Name);
            streamWriter.WriteStringUTF8ZeroTerminated(Location);
        }
    }
}
