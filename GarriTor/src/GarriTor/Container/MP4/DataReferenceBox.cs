/*
 * Reads and writes a counted list of data entry boxes, each a complete nested box with its own
 * header. Reading parses each child's header, picks the entry class from it and constructs that
 * class. When building, entries are added through AddUrl. Writing emits the count followed by each
 * child box.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class DataReferenceBox : FullBox
    {
        public List<DataEntryBox> DataEntryBoxes;

        public DataReferenceBox(Box box)
            : base(box)
        {
            DataEntryBoxes = new List<DataEntryBox>();
            ReadDebugData();
            uint dataEntryBoxCount = streamReader.ReadUnsignedInt32();
            for (int i = 1; i <= dataEntryBoxCount; i++)
            {
                // Each iteration reads the next child's header from the shared stream.
                var entryBox = new Box(streamReader);
                var classType = BoxHeaderUtility.GetBoxObjectType(entryBox);
                var dataEntry = Utility.CreateBox(classType, entryBox) as DataEntryBox;
                DataEntryBoxes.Add(dataEntry);
            }

            VerifyDebugData();
        }

        public DataReferenceBox(byte Version)
            : base(BoxType.dref, Version, 0)
        {
            DataEntryBoxes = new List<DataEntryBox>();
        }

        public override long ContentSize
        {
            get
            {
                /*EntryCount*/
                long owndataSize = 4;
                foreach (var dataEntryBox in DataEntryBoxes)
                {
                    // Children are counted at their full size, because each one is written as a
                    // complete box through WriteInto.
                    owndataSize += dataEntryBox.FullTreeSize;
                }

                return owndataSize;
            }
        }

        /// <summary>
        /// A local-content entry gets the self-contained flag, so its url is not written out. New
        /// entries take this box's version.
        /// </summary>
        public DataEntryUrlBox AddUrl(bool isLocalContent, string url)
        {
            var box = new DataEntryUrlBox(Version, isLocalContent ? (uint)DataEntryBoxFlags.Self_Contained : 0)
            {
                Location = url
            };

            DataEntryBoxes.Add(box);
            return box;
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)DataEntryBoxes.LongCount());
            foreach (var dataEntryBox in DataEntryBoxes)
            {
                dataEntryBox.WriteInto(streamWriter);
            }
        }
    }
}
