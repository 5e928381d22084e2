/*
 * Reads one moof and mdat pair from an MP4 stream and turns that pair into timed sample buffers.
 * Parse returns the FragmentPair, or null, and GetFrames takes the pair along with the track's
 * time scale and a base offset, so a null result must be checked before calling GetFrames.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using global::GarriTor.Container.MP4;
using global::GarriTor.Helpers;

namespace GarriTor.Adaptive.SmoothStreaming
{
    public class Mp4FragmentReader
    {
        public FragmentPair Parse( Stream inputStream )
        {
            MP4StreamReader source = new MP4StreamReader( inputStream );
            // Boxes before the first moof are parsed and passed over; a header whose read reaches
            // the end of the stream is dropped.
            while(!source.EOS)
            {
                Box header = new Box( source );
                if(!source.EOS)
                {
                    // An unrecognised box type is only logged, and the loop goes on.
                    if(header.BoxType == BoxType.Inval)
                    {
                        Trace.WriteLine( "Invalid box type: " + Utility.CreateStringFromTypeValue( header.BoxValueType ) );
                    }
                    else
                    {
                        Box typedBox = Utility.CreateBox( header.GetBoxObjectType(), header );
                        if(typedBox.BoxType == BoxType.moof)
                        {
                            typedBox.Parse();
                            // The box right after the moof must be an mdat, or parsing ends with
                            // null. Its type is changed to fmda so that CreateBox builds the
                            // fragmented media data box the pair expects.
                            Box mdatHeader = new Box( source );
                            if(mdatHeader.BoxType != BoxType.mdat)
                            {
                                Trace.WriteLine( "no mdat following the moof" );
                                return null;
                            }
                            mdatHeader.BoxType = BoxType.fmda;
                            Box mdatBox = Utility.CreateBox( mdatHeader.GetBoxObjectType(), mdatHeader );
                            return new FragmentPair {Moof = typedBox as MovieFragmentBox, Mdat = mdatBox as FragmentedMediaDataBox};
                        }
                        typedBox.Parse();
                    }
                }
            }
            return null;
        }

        public List< MediaBuffer< byte > > GetFrames( FragmentPair pair, ulong timeScale, TimeSpan baseTimeOffset )
        {
            List< MediaBuffer< byte > > list = new List< MediaBuffer< byte > >();
            MovieFragmentBox moof = pair.Moof;
            TrackFragmentRunBox trackRun = moof.FindChildFull< TrackFragmentRunBox >();
            SampleDependencyTypeBox dependencyBox = moof.FindChildFull< SampleDependencyTypeBox >();
            // Samples are read back to back from the start of the mdat payload, in run order, and
            // decode time starts at 0 for the run. For example, at a time scale of 1000, a first
            // sample with duration 40 and composition offset 80 spans 0.08 s to 0.12 s after
            // baseTimeOffset, and the next sample's decode time is 40.
            uint dataOffset = 0;
            long decodeTime = 0;
            double scale = timeScale;
            int sampleIndex = 0;
            foreach(TrackRunSampleEntry entry in trackRun.TrackRunSampleEntries)
            {
                // Each size is checked against the bytes left, so an oversized entry throws
                // instead of reading past the data.
                if((long) entry.SampleSize > pair.Mdat.Data.LongLength - dataOffset)
                {
                    throw new InvalidDataException( "Sample size exceeds the remaining media data." );
                }
                int sampleSize = (int) entry.SampleSize;
                byte[] buffer = new byte[ sampleSize ];
                Array.Copy( pair.Mdat.Data, dataOffset, buffer, 0L, (long) entry.SampleSize );
                dataOffset += entry.SampleSize;
                int sampleCompositionTimeOffset = (int) entry.SampleCompositionTimeOffset;
                double startTime = decodeTime + sampleCompositionTimeOffset;
                double endTime = ( decodeTime + sampleCompositionTimeOffset + (long) entry.SampleDuration );
                MediaBuffer< byte > item = new MediaBuffer< byte >( buffer, baseTimeOffset + ( startTime / scale ).SecondsToTimeSpanAccurate(),
                    baseTimeOffset + ( endTime / scale ).SecondsToTimeSpanAccurate() );
                // A depends-on value of 2 marks a sample that needs no other sample, so it is
                // flagged as a key frame. The dependency box must have at least as many entries as
                // the run; without one, the run's sample flags tell non-difference samples.
                if(( dependencyBox != null ) ? ( dependencyBox.SampleDependencyEntries[ sampleIndex ].SampleDependsOn == 2 )
                    : ( entry.SampleFlags != null ) && !entry.SampleFlags.SampleIsDifferenceSample)
                {
                    item.IsKeyFrame = true;
                }
                list.Add( item );
                decodeTime += entry.SampleDuration;
                sampleIndex++;
            }
            return list;
        }
    }
}
