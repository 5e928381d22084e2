/*
 * Reads an AVI file: Init walks the top-level RIFF chunks of a stream once and collects the main
 * header list, the movie lists, an optional idx1 index and one track detail for each stream list
 * it can map. BuildIndices then gives each track an ordered list of index entries with frame
 * numbers, durations and running timestamps. GetNextFrame serves a track's frames either from
 * those entries or by reading movie chunks in file order, parking chunks meant for other tracks in
 * their own details. Seeking moves every track to the position the first video track lands on.
 * Init must run before reading, seeking or Position, and frame reads and seeks share one lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Helpers;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
  public partial class AviReader2 : IReader, IDisposable
  {
    /// <summary>
    /// One detail per stream that became a track, in stream-list order; frame reads, status queries
    /// and chunk routing find entries here by track number.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IList<AviTrackDetail> internalTrackDetails;

    /// <summary>
    /// Serialises frame reads and seeks, which both advance the shared track and movie-list state.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private readonly object lockObject;

    /// <summary>
    /// Every MOVI list found by Init, in file order; only the first one is read from.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private readonly IList<RiffMovieList> movieLists;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private FileStream fileStream;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool hasAviX;

    /// <summary>
    /// Its header flags choose the read path in GetNextFrame, and an ODML list is attached to it
    /// when one is found.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private RiffHeaderList hdrl;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private BinaryReader reader;

    /// <summary>
    /// Becomes the TrackNumber of the next track, starting at zero; it matches the two-digit prefix
    /// of AVI chunk ids such as "00dc" or "01wb".
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private int trackNumberCounter;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AviReader2()
    {
      internalTrackDetails = new List<AviTrackDetail>();
      lockObject = new object();
      movieLists = new List<RiffMovieList>();
      hasAviX = false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      // Only the stream opened from a file name is closed; a caller's stream stays open.
      fileStream?.Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MediaBuffer<byte> GetNextFrame(TrackInfo track)
    {
      lock (lockObject)
      {
        var prefetch = internalTrackDetails.FirstOrDefault(t => t.TrackInfo.TrackNumber == track.TrackNumber);

        // Files whose header flags demand or announce an index are read through the entries built
        // by BuildIndices; all others are read chunk by chunk in file order.
        if (hdrl.AviHeader.DwFlags.HasFlag(AviHeaderFlags.MustUseIndex) ||
            hdrl.AviHeader.DwFlags.HasFlag(AviHeaderFlags.HasIndex))
          return GetNextFrameFromIndex(prefetch);
        return GetNextFrameWithoutForcedIndex(prefetch);
      }
    }

    /// <summary>
    /// Buffered chunks waiting for a track count as Ok; otherwise the stored status is returned
    /// (for example StreamEnd from the sequential reader), and an unknown track number gives
    /// Unknown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TrackStatus GetTrackStatus(TrackInfo trackInfo)
    {
      var detail = internalTrackDetails.FirstOrDefault(t => t.TrackInfo.TrackNumber == trackInfo.TrackNumber);
      if (detail != null)
      {
        if (!detail.HasMediaBuffers)
          return detail.TrackStatus;

        return TrackStatus.Ok;
      }

      return TrackStatus.Unknown;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Init(string fileName)
    {
      if (fileName is null)
        throw new Exception("File is null!");
      // The stream is kept so that Dispose can close it.
      fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
      return Init(fileStream);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Init(Stream inputStream)
    {
      RiffIndex1List riffIndex1List = null;
      reader = new BinaryReader(inputStream);

      while (reader.BaseStream.Position < reader.BaseStream.Length)
      {
        var riffChunk = new RiffElement(reader);

        // Upper-casing makes the ids match regardless of case, so "idx1" is treated as "IDX1".
        switch (riffChunk.FourCc.Value.ToUpper())
        {
          case "JUNK":
            riffChunk.Skip();
            break;
          // Unlike JUNK and unknown chunks, a RIFF chunk is not skipped here.
          case "RIFF":
            var tempChunk = new RiffList(reader, riffChunk);

            // An AVIX RIFF marks an OpenDML extension; the flag makes BuildIndices ignore idx1
            // entries.
            if (tempChunk.ListFourCc.Value.ToUpper() == "AVIX")
            {
              hasAviX = true;
              continue;
            }
            break;
          case "IDX1":
            // Kept in a local until the walk ends; a later idx1 chunk would replace an earlier
            // one.
            riffIndex1List = new RiffIndex1List(reader, riffChunk);
            riffIndex1List.ParseIndex();
            break;
          case "LIST":
            var listChunk = new RiffList(reader, riffChunk);

            switch (listChunk.ListFourCc.Value.ToUpper())
            {
              case "HDRL":
                hdrl = new RiffHeaderList(reader);
                hdrl.Parse();
                break;
              case "STRL":
                var streamList = new RiffStreamList(reader, riffChunk);
                // A stream list that fails to parse creates no track and does not advance
                // trackNumberCounter.
                if (!streamList.Parse())
                  continue;
                CreateTrackFromStreamList(streamList);
                break;
              case "MOVI":
                var movieList = new RiffMovieList(reader, riffChunk);
                movieLists.Add(movieList);
                break;
              case "INFO":
                listChunk.Skip();
                break;
              case "ODML":
                var odmlHeaderList = new RiffOdmlHeaderList(reader, riffChunk);
                // Needs hdrl to be set already by an earlier HDRL list.
                hdrl.OdmlHeaderList = odmlHeaderList;
                break;
              default:
                listChunk.Skip();
                break;
            }

            break;
          default:
            riffChunk.Skip();
            break;
        }
      }

      // Runs only after the whole walk, because it needs every track, the first movie list and the
      // idx1 index; it needs at least one MOVI list.
      BuildIndices(riffIndex1List);

      return true;
    }

    public TimeSpan Position
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return GetCurrentPosition(); }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { SeekInternal(value); }
    }

    public List<TrackInfo> Tracks
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return internalTrackDetails.Select(t => t.TrackInfo).ToList(); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BuildIndices(RiffIndex1List optionalIndex1)
    {
      // idx1 offsets may be relative to the movi list or absolute in the file. If the first entry
      // lies beyond the movi start plus 4, all offsets are taken as absolute. For example, with
      // the movi data at 2048, a first offset of 4 is relative, so 2052 is added to every offset,
      // while a first offset of 2060 is used as it stands.
      var movieList = movieLists.First();
      bool offsetIsAbsolute = false;

      if (optionalIndex1 != null)
      {
        var first = optionalIndex1.Chunks.First();
        if (first.ChunkOffset > movieList.FirstChunkOffset + 4)
          offsetIsAbsolute = true;
      }

      foreach (var item in internalTrackDetails)
      {
        // Track 1 gives "01", which selects chunk ids such as "01wb".
        var trackString = string.Format("{0:00}", item.TrackInfo.TrackNumber);
        List<IAviIndexEntry> indexEntries = new List<IAviIndexEntry>();

        if (optionalIndex1 != null && !hasAviX)
        {
          var chunks = optionalIndex1.Chunks.Where(c => c.ChunkId.Value.StartsWith(trackString));
          long offset = movieList.FirstChunkOffset + 4;
          long counter = 0;

          foreach (var chunk in chunks)
          {
            if (!offsetIsAbsolute)
              chunk.ChunkOffset += (uint)offset;

            // Marks an MP3 track as VBR when its block alignment is at least 960; this is only set
            // here, on the idx1 path.
            if (counter < 100 && item.TrackInfo.Codec == Codec.Mp3 && item.RiffStreamList.WaveFormatExtensible.BlockAlign >= 960)
            {
              item.IsVbrTrack = true;
            }

            var indexEntry = new AviStandardIndexEntry(chunk.ChunkOffset, chunk.ChunkLength, chunk.Flags.HasFlag(RiffIndex1Flags.KeyFrame));
            indexEntries.Add(indexEntry);
            counter++;
          }
        }

        if (item.RiffStreamList.Index?.BIndexType == StandardIndexType.IndexOfIndexes)
        {
          // OpenDML child indexes whose chunk id matches the track are appended after any idx1
          // entries.
          foreach (var si in item.RiffStreamList.Index.ChildIndices.Where(i => i.DwChunkId.Value.StartsWith(trackString)))
            indexEntries.AddRange(si.IndexEntries);
        }

        long framenumber = 0;
        TimeSpan ts = TimeSpan.Zero;

        // Each entry is cast to AviStandardIndexEntry by the foreach.
        foreach (AviStandardIndexEntry indexEntry in indexEntries)
        {
          indexEntry.FrameNumber = framenumber++;

          if (item.TrackInfo.MediaContentType == MediaContentType.Audio)
          {
            if (item.TrackInfo.Codec != Codec.Pcm)
            {
              if (item.TrackInfo.Codec == Codec.Aac)
              {
                // An AAC frame holds 1024 samples, so at 48000 Hz each entry lasts about 21.33 ms.
                indexEntry.Duration = ((double)1024 / item.TrackInfo.Media.SampleFrequency).SecondsToTimeSpanAccurate();
              }
              else if (item.IsVbrTrack)
              {
                // A VBR chunk may hold several frames: 2000 bytes with an alignment of 1152 gives
                // 2 frames, and with scale 1152 and rate 48000 that is 2 × 1152 / 48000 = 48 ms.
                var numFrames = Math.Ceiling((double)indexEntry.DwSize / ((AudioTrackDescriptor)item.TrackInfo.Media).BlockAlignment);

                indexEntry.Duration = (numFrames * item.RiffStreamList.AviStreamHeader.DwScale / item.RiffStreamList.AviStreamHeader.DwRate).SecondsToTimeSpanAccurate();
              }
              else
              {
                // Unlike the VBR branch, the quotient is taken before the double cast, so with
                // integer operands a partial block is dropped, for example 1000 / 384 gives 2.
                indexEntry.Duration = ((double)(indexEntry.DwSize / ((AudioTrackDescriptor)item.TrackInfo.Media).BlockAlignment) * item.RiffStreamList.AviStreamHeader.DwScale /
                                                           item.RiffStreamList.AviStreamHeader.DwRate).SecondsToTimeSpanAccurate();
              }
            }
            else
            {
              throw new Exception("not yet implemented");
            }
          }
          else
          {
            // Every video entry gets the stream's fixed frame duration.
            indexEntry.Duration = item.RiffStreamList.AviStreamHeader.FrameDuration;
          }

          // Each timestamp is the sum of all earlier durations, so 40 ms video frames get 0, 40,
          // 80 ms and so on.
          indexEntry.Timestamp = ts;
          ts = ts.Add(indexEntry.Duration);
        }

        item.IndexAggregate.IndexEntries = indexEntries;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SeekInternal(TimeSpan value)
    {
      lock (lockObject)
      {
        var k = value;
        // The first video track seeks first, and the position its Seek returns becomes the target
        // for every other track; without a video track all tracks seek to the requested value.
        var masterTrack = internalTrackDetails.FirstOrDefault(t => t.TrackInfo.MediaContentType == MediaContentType.Video);

        if (masterTrack != null)
        {
          k = masterTrack.Seek(value);
        }

        foreach (var item in internalTrackDetails)
        {
          // Tracks already at the target are left alone.
          if (item.CurrentPosition != k)
            item.Seek(k);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private TimeSpan GetCurrentPosition()
    {
      // Reports the first track's position; First throws when there are no tracks.
      return internalTrackDetails.First().CurrentPosition;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private MediaBuffer<byte> GetNextFrameFromIndex(AviTrackDetail prefetch)
    {
      return prefetch.GetNextMediaBufferByIndex(GetCurrentMovieList());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private MediaBuffer<byte> GetNextFrameWithoutForcedIndex(AviTrackDetail prefetch)
    {
      // A chunk buffered earlier while another track was being read is served without touching the
      // file.
      if (prefetch.HasMediaBuffers)
      {
        return prefetch.GetNextMediaBuffer();
      }

      // Reads movie chunks in file order until one belongs to the requested track. Chunks for
      // other tracks are buffered in their details, so later calls for those tracks can return
      // them without reading again.
      while (true)
      {
        var currentMovieList = GetCurrentMovieList();
        var mediaChunk = currentMovieList.GetNextChunkSequential();

        if (mediaChunk == null)
        {
          // When the movie list runs out, the track is marked StreamEnd and null is returned.
          prefetch.TrackStatus = TrackStatus.StreamEnd;
          return null;
        }

        // "01wb" gives track 1; ids whose first two characters are not digits, such as "ix00", are
        // passed over.
        if (int.TryParse(mediaChunk.FourCc.Value.Substring(0, 2), out var trackNumber))
        {
          if (trackNumber == prefetch.TrackInfo.TrackNumber)
          {
            prefetch.AddMovieChunk(mediaChunk);
            break;
          }

          var trackObject = internalTrackDetails.FirstOrDefault(t => t.TrackInfo.TrackNumber == trackNumber);

          // Chunks for track numbers with no detail, such as an unsupported audio stream, are
          // dropped.
          trackObject?.AddMovieChunk(mediaChunk);
        }
      }

      return prefetch.GetNextMediaBuffer();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private RiffMovieList GetCurrentMovieList()
    {
      // Only the first MOVI list is read; later lists are not consulted here.
      return movieLists.First();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private MediaBuffer<byte> CreateMediaBufferFromChunk(RiffMovieChunk chunk)
    {
      return new MediaBuffer<byte>(chunk.Payload);
    }

    /// <summary>
    /// Stream types other than VIDS, AUDS and TXTS (compared case-insensitively) create no track
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateTrackFromStreamList(RiffStreamList streamlist)
    {
      // Chunk ids number every stream list, so a stream that becomes no track still uses its number.
      if (streamlist.AviStreamHeader.FccType.Value.ToUpper() == "VIDS")
        CreateVideoTrack(streamlist);
      if (streamlist.AviStreamHeader.FccType.Value.ToUpper() == "AUDS")
        CreateAudioTrack(streamlist);
      if (streamlist.AviStreamHeader.FccType.Value.ToUpper() == "TXTS")
        CreateTextTrack(streamlist);
      trackNumberCounter++;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateAudioTrack(RiffStreamList streamlist)
    {
      var trackPrefetchInfo = new TrackInfo(MediaContentType.Audio);

      switch (streamlist.WaveFormatExtensible.FormatTag)
      {
        case (short)WaveFormatChunkTag.tag_mp3:
          trackPrefetchInfo.Codec = Codec.Mp3;
          break;
        case (short)WaveFormatChunkTag.tag_ac3:
          trackPrefetchInfo.Codec = Codec.Ac3;
          break;
        case (short)WaveFormatChunkTag.tag_dts:
          trackPrefetchInfo.Codec = Codec.Dts;
          break;
        case (short)WaveFormatChunkTag.tag_aac:
          trackPrefetchInfo.Codec = Codec.Aac;
          break;
        // Unsupported audio formats create no track.
        default:
          return;
      }

      trackPrefetchInfo.TrackNumber = trackNumberCounter;

      // The cast relies on an audio TrackInfo carrying an AudioTrackDescriptor.
      var am = (AudioTrackDescriptor)trackPrefetchInfo.Media;

      am.BitsPerSample = streamlist.WaveFormatExtensible.BitsPerSample;

      if (am.BitsPerSample == 0)
        am.BitsPerSample = 16;

      // Converts bytes per second to bits per second, so 16000 becomes 128000.
      am.Bitrate = streamlist.WaveFormatExtensible.AverageBytesPerSecond * 8;
      am.BlockAlignment = streamlist.WaveFormatExtensible.BlockAlign;

      // A zero alignment is replaced by 1, which keeps the block divisions in BuildIndices from
      // dividing by zero.
      if (am.BlockAlignment == 0)
        am.BlockAlignment = 1;

      if (streamlist.WaveFormatExtensible.ExtraBytes != null)
        am.DecoderSpecificData = new DecoderSpecificData(streamlist.WaveFormatExtensible.ExtraBytes);

      am.Channels = streamlist.WaveFormatExtensible.Channels;
      am.SampleFrequency = streamlist.WaveFormatExtensible.SamplesPerSec;
      am.Duration = streamlist.AviStreamHeader.TotalStreamDuration;
      
      internalTrackDetails.Add(new AviTrackDetail(hdrl, trackPrefetchInfo, streamlist));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateVideoTrack(RiffStreamList streamlist)
    {
      // An unmapped handler FourCC creates no track, though the caller still advances
      // trackNumberCounter.
      var codecMap = AviCodecMapper.Map.FirstOrDefault(c => c.FourCc == streamlist.AviStreamHeader.FccHandler.Value.ToUpper());

      if (codecMap == null)
        return;

      var track = new TrackInfo(MediaContentType.Video) { Codec = codecMap.Codec, TrackNumber = trackNumberCounter };
      var desc = (VideoTrackDescriptor)track.Media;

      desc.Width = (int)streamlist.BitmapInfoheader.BiWidth;
      desc.Height = (int)streamlist.BitmapInfoheader.BiHeight;
      // Frames per second is rate divided by scale: 25000 / 1000 gives 25, and 30000 / 1001 gives
      // about 29.97.
      desc.Framerate = (double)streamlist.AviStreamHeader.DwRate / streamlist.AviStreamHeader.DwScale;
      desc.Duration = streamlist.AviStreamHeader.TotalStreamDuration;

      internalTrackDetails.Add(new AviTrackDetail(hdrl, track, streamlist));
    }
  }
}
