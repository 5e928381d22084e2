using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Provides access to the sample size data within an MP4File
    /// </summary>
    public class SampleSizeBox : FullBox
    {
        /// <summary>
        /// Sample size
        /// </summary>
        public UInt32 SampleSize;
        /// <summary>
        /// Sample count
        /// </summary>
        public UInt32 SampleCount;
        /// <summary>
        /// Entry size list
        /// </summary>
        public List<UInt32> EntrySize = new List<UInt32>();
        /// <summary>
        /// This constructor reads the byte stream data from the Box passed to it, presuming it to be a SampleSizeBox and maps the properties of the SampleSizeBox object to the corresponding bytes that were read from the input file
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SampleSizeBox(Box box)
            : base(box)
        {
            ReadDebugData();
            SampleSize = reader.ReadUint();
            SampleCount = reader.ReadUint();
            // A nonzero SampleSize means every sample has that size, and no per-sample table
            // follows in the stream.
            if (SampleSize == 0)
            {
                for (int i = 0; i < SampleCount; i++)
                {
                    EntrySize.Add(reader.ReadUint());
                }
            }
            VerifyDebugData();
        }
        /// <summary>
        /// This constructor creates an empty SampleSizeBox object.
        /// </summary>
        /// <param name="Version">Version of the SampleSizeBox object</param>
        public SampleSizeBox(byte Version)
            : base(BoxType.stsz, Version, 0)
        {
        }

        /// <summary>
        /// This method is used by the WriteBox() method to write the data stored in the SampleSizeBox to an output file.    
        /// </summary>
        /// <param name="hostWriter">The output stream</param>
        /// <returns>The written SampleSizeBox object to the outputstream</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            writer.WriteUint(SampleSize);
            writer.WriteUint(SampleCount);
            if (SampleSize == 0)
            {
                // The table is written only in the zero-size case, mirroring the read, so sizes
                // added while SampleSize is nonzero are never written out.
                writer.WriteUintBuffer(EntrySize.ToArray());
            }
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
        /// <summary>
        /// This method adds a sample or frame to the video/audio track.
        /// </summary>
        /// <param name="size">size of the sample</param>
        public void AddSample(UInt32 size)
        {
            // Count and table grow together, so SampleCount stays equal to EntrySize.Count for
            // boxes built sample by sample.
            SampleCount++;
            EntrySize.Add(size);
        }
        /// <summary>
        /// This methods gets the size of a sample
        /// </summary>
        /// <param name="SampleNumber">Sample number</param>
        /// <returns>size of the sample</returns>
        public UInt32 GetSampleSize(ulong SampleNumber)
        {
            // SampleNumber is a zero-based index into EntrySize. An index outside the table
            // throws.
            return (SampleSize == 0) ? EntrySize[(int)SampleNumber] : SampleSize;
        }

        ///<summary>
        /// <para>This methods gets the starting point of a sample within the chunk</para>
        /// <para>For example, if the chunk is 2 samples long and has the offset of 10 from the beginning of the mdat box (datasettion of the MP4File), then
        ///  the first sample of the chunk has an offset of 10 and the second sample of the chunk has an offset of 10 + sizeof(first sample).  These is the
        ///  number returned by the method</para>
        ///</summary>
        ///<param name="SampleNumber">Sample number</param>
        ///<param name="Offset">Offset</param>
        ///<returns>Offset of the sample within the chunk</returns>
        public UInt32 GetOffsetInChunk(ulong SampleNumber, UInt32 Offset)
        {
            UInt32 OffsetInChunk = 0;
            UInt32 Count = 1;
            // Sums the sizes of the Offset samples just before SampleNumber. For example,
            // SampleNumber 5 with Offset 2 adds the sizes of samples 4 and 3, and Offset 0 returns
            // 0.
            while (Count < (Offset) + 1)
            {
                OffsetInChunk += GetSampleSize(SampleNumber - Count);
                Count++;
            }
            return OffsetInChunk;
        }

        internal sealed class PeriodContext
        {
            internal GarriTor.Dash.Period ActivePeriod;
            internal GarriTor.Dash.DashMediaPresentation Presentation;
        }
    }
}
