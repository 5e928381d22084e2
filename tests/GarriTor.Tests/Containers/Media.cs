using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarriTor.Container.MP4;

namespace GarriTor.Tests.Containers
{
    /// <summary>
    /// The small media files under Containers/Media (made once with ffmpeg: 1 s of a 64x48 test
    /// picture at 10 fps and an 8 kHz tone) and helpers to read every frame of a reader.
    /// </summary>
    internal static class Media
    {
        public static string Path(string name)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(System.IO.Path.Combine(dir.FullName, "Containers", "Media")))
                dir = dir.Parent;
            return System.IO.Path.Combine(dir.FullName, "Containers", "Media", name);
        }

        public static string TempDir()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "garritor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Every frame of the track until the reader reports the end of the stream.</summary>
        public static List<MediaBuffer<byte>> ReadAll(IReader reader, TrackInfo track, int limit = 10000)
        {
            var frames = new List<MediaBuffer<byte>>();
            while (reader.GetTrackStatus(track) != TrackStatus.StreamEnd && limit-- > 0)
            {
                var frame = reader.GetNextFrame(track);
                if (frame != null)
                    frames.Add(frame);
            }
            return frames;
        }

        /// <summary>The Annex B stream cut into access units, each ending with its slice, at 10 fps.</summary>
        public static List<MediaBuffer<byte>> AccessUnits(string name)
        {
            var units = new List<MediaBuffer<byte>>();
            var pending = new List<byte>();
            foreach (var nal in new H264Transform().ExtractNals(new OffsetBuffer<byte>(File.ReadAllBytes(Path(name))), true))
            {
                pending.AddRange(nal.Payload.Buffer.ExtractArray());
                if (nal.NalType == H264NalType.SliceIdr || nal.NalType == H264NalType.SliceNonIdr)
                {
                    var start = TimeSpan.FromMilliseconds(100 * units.Count);
                    units.Add(new MediaBuffer<byte>(pending.ToArray(), start, start + TimeSpan.FromMilliseconds(100)) { IsKeyFrame = nal.NalType == H264NalType.SliceIdr });
                    pending.Clear();
                }
            }
            return units;
        }

        public static TrackInfo H264Track(int width = 64, int height = 48)
        {
            var track = new TrackInfo(MediaContentType.Video) { Codec = Codec.H264 };
            var video = (VideoTrackDescriptor)track.Media;
            video.Width = width;
            video.Height = height;
            video.Framerate = 10;
            return track;
        }
    }
}
