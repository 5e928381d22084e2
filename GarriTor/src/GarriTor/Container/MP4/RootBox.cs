/*
 * Serves as the top of the box tree for both reading and writing MP4 files. When reading, Parse
 * walks the top-level boxes and parses each one, then builds an Mp4Track for each track box under
 * the movie box. If a movie fragment appears, parsing stops after that first fragment, and later
 * fragments are loaded on demand by GetCurrentFragmentPair. When writing, the writer-configuration
 * constructor creates the movie box with its header, CreateNewTrack takes track ids from that
 * header, and FinalizeMovie adds fragment defaults when needed and writes the movie box. Tracks
 * built while reading share this root's stream reader and fragment state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarriTor.Helpers;
using GarriTor.Rtp;

namespace GarriTor.Container.MP4
{
    public class RootBox : Box
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private readonly FragmentConfig fragmentConfig;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private readonly MP4WriterConfiguration writerConfiguration;
        /// <summary>
        /// Set true when Parse meets a movie fragment box.
        /// </summary>
        public bool Fragmented;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private MovieBox moov;

        public readonly List<Mp4Track> Tracks;

        /// <summary>
        /// Writer setup: the movie header starts handing out track ids at InitialTrackNumber, and
        /// CreateNewTrack depends on this.
        /// </summary>
        public RootBox(MP4WriterConfiguration writerConfiguration)
        {
            fragmentConfig = new FragmentConfig();
            Tracks = new List<Mp4Track>();
            this.writerConfiguration = writerConfiguration;
            moov = new MovieBox();
            var mvhd = new MovieHeaderBox {NextTrackID = writerConfiguration.InitialTrackNumber};
            moov.AddChild(mvhd);
        }

        /// <summary>
        /// Reader setup: nothing is read until Parse is called.
        /// </summary>
        public RootBox(Stream inputStream)
        {
            fragmentConfig = new FragmentConfig();
            Tracks = new List<Mp4Track>();
            streamReader = new MP4StreamReader(inputStream);
        }

        public override bool Parse()
        {
            while (!streamReader.EOS)
            {
                // Reading the header may reach end of stream, which the next check catches before
                // any box is built.
                var boxHeader = new Box(streamReader) {Parent = this};
                if (streamReader.EOS)
                {
                    RetrieveTrackBoxes();
                    return true;
                }
                // A zero box type is logged and no box is created for it; the loop goes on to the
                // next header.
                if (boxHeader.BoxType == 0)
                {
                    Trace.WriteLine("Invalid header: " + Utility.CreateStringFromTypeValue(boxHeader.BoxValueType));
                    continue;
                }
                var boxObjectType = BoxHeaderUtility.GetBoxObjectType(boxHeader);
                var box = Utility.CreateBox(boxObjectType, boxHeader);
                // The first movie fragment ends the top-level walk: it is parsed, the tracks are
                // built, and the box right after it must be its media data. The mdat header is
                // retyped to fmda so the factory builds a fragmented media data box, and the pair
                // becomes the first entry of the fragment list. The method returns false if no
                // mdat follows.
                if (box.BoxType == BoxType.moof)
                {
                    Fragmented = true;
                    fragmentConfig.InitialFragmentBox = box as MovieFragmentBox;
                    box.Parse();
                    RetrieveTrackBoxes();
                    var mdatBoxHeader = new Box(streamReader);
                    if (mdatBoxHeader.BoxType != BoxType.mdat)
                    {
                        Trace.WriteLine("Whoa, something went wrong, wrong mdat");
                        return false;
                    }
                    mdatBoxHeader.BoxType = BoxType.fmda;
                    var box2 = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(mdatBoxHeader), mdatBoxHeader);
                    fragmentConfig.Fragments.Add(new FragmentPair {Moof = box as MovieFragmentBox, Mdat = box2 as FragmentedMediaDataBox});
                    return true;
                }
                Children.Add(box);
                box.Parse();
            }
            // The last box can also end the stream by being skipped, so the tracks are built here too.
            RetrieveTrackBoxes();
            return true;
        }

        /// <summary>
        /// Builds one track per track box at any depth of the movie box (a compressed movie holds
        /// them inside cmov/cmvd), keyed by the id from its track header. It does nothing if there
        /// is no movie box.
        /// </summary>
        private void RetrieveTrackBoxes()
        {
            moov = FindChild<MovieBox>();
            if (moov == null)
                return;
            moov.FindChildrenFullSubClassed<SampleEntry>();
            if (moov == null)
                return;
            var tracksBoxes = moov.FindChildrenFull<TrackBox>();
            var i = 0;

            foreach (var t in tracksBoxes)
            {
                var bd = t.FindChild<TrackHeaderBox>();
                // Each track gets the root's reader and fragment state, so reading samples from
                // any track moves the one shared stream. Tracks is only appended to here.
                var track = new Mp4Track(t, bd.TrackID, streamReader, fragmentConfig);
                Tracks.Add(track);
                i++;
            }
        }

        /// <summary>
        /// A negative number wraps to a large uint, e.g. -1 becomes 4294967295, and so usually
        /// matches no track.
        /// </summary>
        public Mp4Track GetTrack(int tracknum)
        {
            return GetTrack((uint) tracknum);
        }

        /// <summary>
        /// Linear search that returns the first track with that number, or null when none matches.
        /// </summary>
        public Mp4Track GetTrack(uint tracknum)
        {
            foreach (var t in Tracks)
            {
                if (t.TrackNumber == tracknum)
                    return t;
            }
            return null;
        }

        public List<TrackInfo> GetTrackList()
        {
            var tracklist = new List<TrackInfo>();
            foreach (var t in Tracks)
            {
                // A track with no sample entry the reader knows (a QuickTime timecode track) has no TrackInfo.
                if (t.TrackInfo != null)
                    tracklist.Add(t.TrackInfo);
            }
            return tracklist;
        }

        /// <summary>
        /// Returns the oldest loaded fragment in which the track's run has unread samples. While
        /// none has, it reads the next fragment, skipping segment type and index boxes in front of
        /// it. Fragments stay loaded until no track has samples left in them. It returns a pair
        /// marked Eos at end of stream, and null when the media data is missing.
        /// </summary>
        public FragmentPair GetCurrentFragmentPair(int track)
        {
            // Fragments whose runs are read out for every track are dropped before the search, so
            // only fragments with unread samples stay in the list.
            fragmentConfig.Fragments.RemoveAll(f => !HasUnreadSamples(f, null));
            FragmentPair pair;
            // Reads fragments one by one until a loaded one has unread samples for this track.
            // Fragments read along the way for other tracks stay loaded for them.
            while ((pair = fragmentConfig.Fragments.Find(f => HasUnreadSamples(f, track))) == null)
            {
                Box boxHeader = new Box(streamReader);

                // Segment type and index boxes are parsed and discarded. The two checks inside let
                // one pass handle an styp followed by an sidx, and the outer loop handles longer
                // runs.
                while (boxHeader.BoxType == BoxType.styp || boxHeader.BoxType == BoxType.sidx)
                {
                    if (boxHeader.BoxType == BoxType.styp)
                    {
                        var box = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(boxHeader), boxHeader);
                        box.Parse();
                        boxHeader = new Box(streamReader);
                    }
                    if (boxHeader.BoxType == BoxType.sidx)
                    {
                        var box = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(boxHeader), boxHeader);
                        box.Parse();
                        boxHeader = new Box(streamReader);
                    }
                }

                boxHeader.Parent = this;

                // End of stream after a header read means no further fragment exists.
                if (streamReader.EOS)
                {
                    return new FragmentPair {Eos = true};
                }
                var mbox = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(boxHeader), boxHeader);
                mbox.Parse();
                // Each moof must be followed directly by its mdat; anything else returns null.
                var mdatBoxHeader = new Box(streamReader);
                if (mdatBoxHeader.BoxType != BoxType.mdat)
                {
                    Trace.WriteLine("Whoa, something went wrong, wrong mdat");
                    return null;
                }
                // Retyped so the factory builds a fragmented media data box instead of a plain
                // mdat.
                mdatBoxHeader.BoxType = BoxType.fmda;
                var box2 = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(mdatBoxHeader), mdatBoxHeader);
                fragmentConfig.Fragments.Add(new FragmentPair
                {
                    Moof = mbox as MovieFragmentBox,
                    Mdat = box2 as FragmentedMediaDataBox
                });
            }
            return pair;
        }

        /// <summary>True when a run of the track (of any track when null) has unread samples.</summary>
        private static bool HasUnreadSamples(FragmentPair pair, int? track)
        {
            // A fragment has unread samples for a track when a traf's header id matches and its
            // run's CurrentSample is below SampleCount; e.g. 30 of 30 samples read means nothing
            // is left.
            return pair.Moof.FindChildren<TrackFragmentBox>().Any(traf =>
            {
                var trun = traf.FindChild<TrackFragmentRunBox>();
                return (track == null || traf.FindChild<TrackFragmentHeaderBox>()?.TrackID == track) && trun != null && trun.CurrentSample < trun.SampleCount;
            });
        }

        /// <summary>
        /// Builds one RTP frame from the next sample of a hint track, using the first id in its
        /// track reference box as the track passed to each packet's ConstructPacket. Returns null
        /// when the track has no reference box or no sample remains.
        /// </summary>
        public RtpFrame GetRtpSample(int track, int timeScale)
        {
            var t = GetTrack(track);
            var rtpRefTypeBox = t.Track.FindChildFull<TrackReferenceTypeBox>();
            if (rtpRefTypeBox == null)
            {
                return null;
            }

            var refTrackId = rtpRefTypeBox.TrackIDs.First();    
            var refTrack = GetTrack(refTrackId);

            var nextBuffered = t.GetNextSample();
            if (nextBuffered == null)
            {
                return null;
            }
            var rtpSample = new Mp4RtpSample(new MP4StreamReader(nextBuffered.Buffer.ToMemoryStream()));
            rtpSample.Parse();
            var rtpFrame = new RtpFrame();
            foreach (var rtpPacket in rtpSample.Packets)
            {
                var pack = rtpPacket.ConstructPacket(refTrack);
                // The timestamp is the sample start in seconds times timeScale, plus the first TLV
                // offset when one is present; e.g. 2.5 seconds at a timeScale of 90000 gives
                // 225000.
                pack.Timestamp = (int)(nextBuffered.StartTime.TotalSeconds*timeScale);
                if (rtpPacket.TlvOffsets != null)
                {
                    pack.Timestamp += rtpPacket.TlvOffsets.First().Offset;
                }
                rtpFrame.AddPacket(pack);
            }
            return rtpFrame;
        }

        /// <summary>
        /// Takes the header's NextTrackID and then increments it, so with InitialTrackNumber 1 the
        /// tracks get ids 1, 2, 3 in call order. This needs the movie box made by the writer
        /// constructor.
        /// </summary>
        public Mp4Track CreateNewTrack()
        {
            var mp4Track = new Mp4Track(moov.FindChild<MovieHeaderBox>().NextTrackID++, 0, 0);
            Tracks.Add(mp4Track);
            return mp4Track;
        }

        public void AddTrackToMovie(TrackBox tb)
        {
            moov.AddChild(tb);
        }

        /// <summary>
        /// The movie duration is the longest track duration. With fragments, an mvex box is added;
        /// it gets an mehd holding that duration when the duration is not zero, plus one trex per
        /// track with default sample values. Without fragments, the duration goes into the movie
        /// header instead. The movie box is then written.
        /// </summary>
        public void FinalizeMovie(MP4StreamWriter writer, MP4WriterConfiguration configuration)
        {
            var maxDuration = TimeSpan.FromSeconds(0);
            foreach (var mp4Track in Tracks)
            {
                var duration = mp4Track.GetTrackDuration();
                if (duration.TotalSeconds > maxDuration.TotalSeconds)
                {
                    maxDuration = duration;
                }
            }

            if (configuration.UseFragments)
            {
                if (configuration.StreamingMode == IsoStreamingMode.Dash && maxDuration == TimeSpan.Zero)
                {
                    //in case of streaming DASH, init segment does not contains actual fragments,
                    //we use user provided duration
                    foreach (var mp4Track in Tracks)
                    {
                        var duration = mp4Track.TrackInfo.Media.Duration;
                        if (duration.TotalSeconds > maxDuration.TotalSeconds)
                        {
                            maxDuration = duration;
                        }
                    }
                }

                var mvex = new MovieExtendsBox();
                if (maxDuration != TimeSpan.Zero)
                {
                    var mehd = new MovieExtendsHeaderBox {Duration = maxDuration};
                    mvex.AddChild(mehd);
                }
                foreach (var track in Tracks)
                {
                    // Every track defaults to its first sample description.
                    var trex = new TrackExtendsBox
                    {
                        TrackID = (uint) (track.TrackNumber),
                        DefaultSampleDescriptionIndex = 1
                    };

                    if (track.TrackInfo.MediaContentType == MediaContentType.Video)
                    {
                        // E.g. a time scale of 90000 and 25 frames per second give a default
                        // duration of 3600.
                        var vt = track.TrackInfo.Media.As<VideoTrackDescriptor>();
                        // One frame at the track's media time scale.
                        trex.DefaultSampleDuration = (uint) (track.Track.FindChildFull<MediaHeaderBox>().TimeScale/vt.Framerate);
                    }
                    //supporting AAC-LC only: AudioSpecificConfig inside "esds"
                    if (track.TrackInfo.MediaContentType == MediaContentType.Audio && track.TrackInfo.Codec == Codec.Aac)
                    {
                        // 1024 is the sample count of one AAC-LC frame, so this default holds when
                        // the track's time scale equals its sample rate.
                        trex.DefaultSampleDuration = 1024;
                    }
                    mvex.AddChild(trex);
                }
                moov.AddChild(mvex);
            }
            var mvhd = moov.FindChild<MovieHeaderBox>();
            // A fragmented movie carries its duration in mehd, so the header duration is set only
            // when there are no fragments.
            if (!configuration.UseFragments)
            {
                mvhd.Duration = maxDuration;
            }
            moov.WriteInto(writer);
        }

        /// <summary>
        /// Closes each track's open fragment through the writer, in track order.
        /// </summary>
        public void FinalizeFragmentedTrack(MP4StreamWriter writer)
        {
            foreach (var track in Tracks)
            {
                track.FinalizeCurrentFragment(writer);
            }
        }
    }
}
