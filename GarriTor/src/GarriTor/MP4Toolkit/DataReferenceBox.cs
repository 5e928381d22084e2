/*
 * Holds the entries of a data reference box. The reading constructor reads a count, then that many
 * child boxes, and Utility.CreateBox turns each one into its concrete type. WriteBox writes the
 * count followed by each entry's own serialised box, and AddUrl appends a URL entry when building
 * a box from scratch.
 */
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    public class DataReferenceBox : FullBox
    {
        public List<DataEntryBox> DataEntryBoxes = new List<DataEntryBox>();

        public DataReferenceBox(Box box)
            : base(box)
        {
            ReadDebugData();

            uint _EntryCount = reader.ReadUint();
            for (int i = 1; i <= _EntryCount; i++)
            {
                // Each entry is a complete box with its own header, read from the shared reader,
                // so entries are consumed back to back.
                Box _box = new Box(reader);

                // The as cast yields null when the created object is not a DataEntryBox, and that
                // null is still added to the list.
                DataEntryBox _dataEntryBox =
                      Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(_box), _box)
                      as DataEntryBox;
                DataEntryBoxes.Add(_dataEntryBox);
            }
            VerifyDebugData();
        }

        public DataReferenceBox(byte Version)
            : base(BoxType.dref, Version, 0)
        {
        }

        public DataEntryUrlBox AddUrl(bool isLocalContent, string url)
        {
            // A flags value of 1 marks the content as local; the URL is stored either way.
            DataEntryUrlBox box = new DataEntryUrlBox(Version, isLocalContent == true ? 1U : 0);
            box.Location = url;
            DataEntryBoxes.Add(box);
            return box;
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteUint((uint)DataEntryBoxes.LongCount());
            foreach (DataEntryBox entry in DataEntryBoxes)
            {
                MP4StreamWriter dataEntryWriter = new MP4StreamWriter();
                // Each entry is serialised on its own with a null host writer, and its bytes are
                // merged after the count.
                dataEntryWriter = entry.WriteBox(null);
                writer.ReadFrom(dataEntryWriter);
            }

            if (writer != null)
                writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
