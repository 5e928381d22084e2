/*
 * Reads an MP4 stream box by box into a tree of typed boxes and turns the movie box's track boxes
 * into MP4Track objects. For fragmented streams it pulls moof/mdat pairs one at a time. It can
 * also build a movie box from scratch and serialize it. Parse must run before
 * GetCurrentFragmentPair, which continues from the same reader position. fullMP4File carries the
 * movie box (Layout) and the fragment state (Config) across these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GarriTor.MP4Toolkit
{
    public class RootBox : Box
    {
        /// <summary>
        /// Filled by BuildTracks while parsing, or by CreateTrack; GetTrack and GetTrackList walk
        /// it in insertion order.
        /// </summary>
        public List<MP4Track> Tracks;
        /// <summary>
        /// Set only when Parse finds a moof followed directly by an mdat.
        /// </summary>
        public bool Fragmented = false;
        /// <summary>
        /// Holds the movie box (Layout) and fragment bookkeeping (Config) shared by Parse,
        /// GetCurrentFragmentPair, CreateTrack and FinalizeMovie.
        /// </summary>
        private SegmentTypeBox.BrandState fullMP4File;

        /// <summary>
        /// For reading: Layout stays null until BuildTracks finds a movie box in the stream.
        /// </summary>
        public RootBox(Stream inputStream)
        {
            Tracks = new List<MP4Track>();
            fullMP4File = new SegmentTypeBox.BrandState();
            fullMP4File.Config = new FragmentConfig();
            reader = new MP4StreamReader(inputStream);
        }

        /// <summary>
        /// For writing: no reader is set, and the new movie box already holds a movie header so
        /// CreateTrack and FinalizeMovie can find it.
        /// </summary>
        public RootBox()
        {
            Tracks = new List<MP4Track>();
            fullMP4File = new SegmentTypeBox.BrandState();
            fullMP4File.Config = new FragmentConfig();
            fullMP4File.Layout = new Support.MovieBox();
            fullMP4File.Layout.AddChild(new MovieHeaderBox());
        }

        /// <summary>
        /// Top-level boxes are parsed and kept as children until the first moof; later fragments
        /// are read through GetCurrentFragmentPair. Returns false if a moof is not followed
        /// directly by an mdat.
        /// </summary>
        public override bool Parse()
        {
            Box b;
            while (!this.reader.EOS && (b = new Box(reader)) != null)
            {
                b.parentBox = this;
                // Reaching end of stream right after a header read means no payload follows, so
                // tracks are built from the boxes collected so far.
                if (reader.EOS)
                {
                    BuildTracks();
                    GarriTor.Rtsp.ConnectionInfo.PrintMessage<string>("RootBox: end of stream", 'w', 101);
                    break;
                }
                if (b.Type == 0)
                    continue;
                // The generic header read by the Box constructor is handed to a factory that
                // returns the subclass for its type.
                Box parsed = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b), b);
                if (parsed.Type == BoxType.moof)
                {
                    // The movie box comes before the first fragment, so tracks are built before
                    // the moof is parsed.
                    BuildTracks();
                    parsed.Parse();
                    Box b2 = new Box(reader);
                    if (b2.Type == BoxType.mdat)
                    {
                        Fragmented = true;
                        fullMP4File.Config.InitialFragmentBox = parsed as MovieFragmentBox;
                        // The mdat is retyped so the factory creates the fragment variant that the
                        // pair expects as a FragmentedMediaDataBox.
                        b2.Type = BoxType.fmda;
                        Box fmda = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b2), b2);
                        fullMP4File.Config.CurrentFragment = new FragmentPair()
                        {
                            moof = parsed as MovieFragmentBox,
                            mdat = fmda as FragmentedMediaDataBox
                        };
                        return true;
                    }
                    else
                        return false;
                }
                // Non-fragment boxes are kept as children so BuildTracks can find the movie box
                // among them.
                children.Add(parsed);
                parsed.Parse();
            }

            return true;
        }

        void BuildTracks()
        {
            fullMP4File.Layout = FindChild<Support.MovieBox>();
            if (fullMP4File.Layout == null)
                return;
            fullMP4File.Layout.FindChildrenFullSubClassed<SampleEntry>();
            if (fullMP4File.Layout == null)
                return;

            var tracks = fullMP4File.Layout.FindChildren<TrackBox>();

            foreach (var t in tracks)
            {
                // Each track is keyed by its track header's ID, and all tracks share the root's
                // reader.
                TrackHeaderBox tkhd = (t as TrackBox).FindChild<TrackHeaderBox>();
                var track = new MP4Track(t as TrackBox, tkhd.TrackID, reader);
                Tracks.Add(track);
            }
        }

        public MP4Track GetTrack(int tracknum)
        {
            // A negative number wraps around on the cast; for example, -1 becomes 4294967295.
            return GetTrack((uint)tracknum);
        }

        /// <summary>
        /// Linear search that returns the first track whose number matches, or null.
        /// </summary>
        public MP4Track GetTrack(uint tracknum)
        {

            foreach (var x in Tracks)
            {
                if (x.TrackNumber == tracknum)
                    return x as MP4Track;
            }

            return null;
        }

        public List<TrackInfo> GetTrackList()
        {
            List<TrackInfo> infos = new List<TrackInfo>();

            foreach (var x in Tracks)
            {
                infos.Add(x.trackInfo);
            }

            return infos;
        }

        /// <summary>
        /// Returns the current pair while any of its track runs still has samples to read.
        /// Otherwise it reads the next fragment, stores it and returns null, so the caller must
        /// call again to receive it. It also returns null when no mdat follows.
        /// </summary>
        public FragmentPair GetCurrentFragmentPair()
        {
            if (fullMP4File.Config.CurrentFragment != null)
            {
                var trackfragments = fullMP4File.Config.CurrentFragment.moof.FindChildren<TrackFragmentBox>();
                // Despite the name, this is set when at least one run still has unread samples.
                bool RunboxesEmpty = false;

                foreach (var box in trackfragments)
                {
                    var trafRunBox = box.FindChild<TrackFragmentRunBox>();
                    if (trafRunBox.CurrentSample < trafRunBox.SampleCount)
                        RunboxesEmpty = true;
                }

                if (RunboxesEmpty == true)
                    return fullMP4File.Config.CurrentFragment;
            }

            Box b = new Box(reader);
            // Segment type and segment index boxes in front of a fragment are parsed and dropped.
            // Any sequence of them, such as styp, sidx, sidx, is consumed before the moof.
            while (b.Type == BoxType.styp || b.Type == BoxType.sidx)
            {
                if (b.Type == BoxType.styp)
                {
                    Box parsed = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b), b);
                    parsed.Parse();
                    b = new Box(reader);
                }
                if (b.Type == BoxType.sidx)
                {
                    Box parsed = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b), b);
                    parsed.Parse();
                    b = new Box(reader);
                }
            }
            b.parentBox = this;
            // The box after them is taken to be the moof, and its mdat must follow immediately.
            Box parsed2 = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b), b);
            parsed2.Parse();
            Box b2 = new Box(reader);
            if (b2.Type == BoxType.mdat)
            {
                b2.Type = BoxType.fmda;
                Box fmda = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(b2), b2);
                fullMP4File.Config.CurrentFragment = new FragmentPair()
                {
                    moof = parsed2 as MovieFragmentBox,
                    mdat = fmda as FragmentedMediaDataBox
                };
                return null;
            }
            else
            {
                // With this cleared, the next call goes straight back to reading boxes.
                fullMP4File.Config.CurrentFragment = null;
                return null;
            }
        }

        /// <summary>
        /// Needs a movie box with a movie header, which the parameterless constructor provides. The
        /// ID is post-incremented: with NextTrackID 3, the track gets 3 and the header then holds
        /// 4.
        /// </summary>
        public MP4Track CreateTrack()
        {
            MovieHeaderBox mvhd = fullMP4File.Layout.FindChild<MovieHeaderBox>();
            int x = mvhd.NextTrackID++;

            Tracks.Add(new MP4Track(x, 0, 0));
            return Tracks[Tracks.Count-1];
        }

        /// <summary>
        /// The track box is added to the movie box only; Tracks is not changed.
        /// </summary>
        public void AddTrackToMovie(TrackBox tb)
        {
            fullMP4File.Layout.AddChild(tb);
        }

        public void FinalizeMovie(MP4StreamWriter writer)
        {
            // Stays zero when there are no tracks.
            TimeSpan bestGuessOfDuration = new TimeSpan();

            foreach (var track in Tracks)
            {
                TimeSpan trackduration = track.GetTrackDuration();
                if (trackduration > bestGuessOfDuration)
                    bestGuessOfDuration = trackduration;
            }

            // Runs once, because the break ends it right after the duration is set.
            while (true)
            {
                //Populate movieheaderbox
                MovieHeaderBox mvhd = (MovieHeaderBox)fullMP4File.Layout.FindChild<MovieHeaderBox>();
                mvhd.Duration = bestGuessOfDuration;
                break;
            }

            // Only the movie box is serialized, into a fresh writer whose content is then passed
            // to the caller's writer through ReadFrom.
            MP4StreamWriter box = (MP4StreamWriter)fullMP4File.Layout.WriteBox(new MP4StreamWriter());
            writer.ReadFrom(box);
        }

        /// <summary>
        /// Round-trip check: a movie box holding one bit rate box is serialized, rewound and parsed
        /// back by a new RootBox.
        /// </summary>
        public void TestWriter()
        {
            Box b = new Support.MovieBox();
            BitRateBox brat = new BitRateBox();
            brat.BufferSizeDB = 2000;
            brat.MaxBitRate = 25000;
            brat.AvgBitRate = 32000;
            b.children.Add(brat as BitRateBox);
            MP4StreamWriter writer = new MP4StreamWriter();
            MP4StreamWriter w = (MP4StreamWriter)b.WriteBox(writer as MP4StreamWriter);
            w.stream.Position = 0;
            RootBox rb = new RootBox(w.stream);
            rb.Parse();

        }
    }
}
