/*
 * Walks a segment's clusters and hands out their child elements one at a time. The constructor
 * parses seek-head targets that are not yet children, reads the timecode scale if present, rewinds
 * and loads the first cluster. ReadBlock, ReadTimecode and SeekTo share the reader position and
 * the current cluster field, and a missing cluster sets Finished.
 */
using System;
using GarriTor.MP4Toolkit;
using GarriTor.Container;

namespace Codec {
  internal sealed class SegmentReader {
    DigitChecker cluster;
    BitStreamReader reader;
    public bool Finished;
    /// <summary>
    /// The constructor replaces this when the segment info holds a TimecodeScale.
    /// </summary>
    public long timecodeScale = 10000000L; // default timecode scale
    MasterElement segment;

    public SegmentReader(MasterElement segment, BitStreamReader reader) {
      this.segment = segment;
      this.reader = reader;

      // check seekheads
      IndexSeekEntries();

      // info
      ElementBox info = segment.FindChild<MasterElement>(ElementType.SegmentInfo);
      if (info != null) {
        ElementBox scale = (info as MasterElement).FindChild<TimestampReader>(ElementType.TimecodeScale);
        if (scale != null) {
          timecodeScale = (scale as TimestampReader).Timestamp;
        }
      }

      this.segment.Rewind(reader);
      // ReadCluster scans from the reader's current position, so the segment is rewound first.
      cluster = ReadCluster();
    }

    public ElementBox ReadBlock() {
      // Moves on to the next cluster once the current one is exhausted; no cluster means the
      // segment is done.
      object current = CurrentCluster();
      if (!(current is MasterElement)) {
        Finished = true;
        return null;
      }
      // Children are parsed on demand, one per call, from the reader's position.
      return (current as MasterElement).ParseChild(reader);
    }

    MasterElement CurrentCluster() {
      if (cluster != null && cluster.HasRemaining(reader)) {
        return cluster;
      } else {
        return ReadCluster();
      }
    }

    public long ReadTimecode() {
      // A cluster with no Timecode child also returns 0 but leaves Finished unset.
      if (cluster == null) {
        Finished = true;
        return 0L;
      }
      TimestampReader timecode = (TimestampReader)cluster.FindChild<TimestampReader>(ElementType.Timecode);
      if (timecode == null) return 0L;
      return timecode.Timestamp;
    }

    // seek to an offset within the segment
    public bool SeekTo(long offset) {
      // The offset is relative to the segment start; false means no cluster lies at or after it.
      reader.Position = segment.Offset + offset;
      cluster = ReadCluster();
      return (cluster != null);
    }

    // load seekheads
    public void IndexSeekEntries() {
      long start = reader.Position;
      var seekHead = segment.FindChild<MasterElement>(ElementType.SeekHead);
      if (!(seekHead is MasterElement)) return;

      // get all available seeks
      foreach (var entry in (seekHead as MasterElement).Children) {
        var seekId = entry.FindChild<BinaryElement>(ElementType.SeekId);
        var seekPosition = entry.FindChild<TimestampReader>(ElementType.SeekPosition);
        long position;
        if (seekId != null && seekPosition != null) {
          // SeekPosition is relative to the segment offset; entries lacking an id or a position
          // are skipped.
          position = segment.Offset + (seekPosition as TimestampReader).Timestamp;
        } else continue;

        reader.Position = position;
        var existing = segment.FindChild<MasterElement>((seekId as BinaryElement).Ⴃ.Kind);
        // Elements already among the segment's children are not parsed a second time.
        if (existing != null) continue;

        var id = reader.ReadPrefixedBytes();
        // The id at the target must match the seek entry, or the position is restored and reading
        // fails.
        if (!(seekId as BinaryElement).Ⴃ.MatchesKey(id as byte[])) {
          reader.Position = start;
          throw new Exception(GarriTor.Rtsp.ContentType.Ⴓ(1, null, typeof(ErrorResource), 373961321));
        }
        var element = new MasterElement((seekId as BinaryElement).Ⴃ);
        element.Parse(reader);
        segment.Children.Add(element);
      }
      // Restores the starting position so callers see the reader unmoved.
      reader.Position = start;
    }

    public DigitChecker ReadCluster() {
      if (!segment.HasRemaining(reader)) return null;
      var id = reader.ReadPrefixedBytes();
      var entry = (ActivatorEntry)ElementIdMap.ႠႥ(id as byte[]);
      // Non-cluster elements are skipped by reading their length and jumping past the data.
      // Scanning then recurses until it finds a cluster or reaches the segment end.
      if (entry.Kind != ElementType.Cluster) {
        long length = reader.ReadExpandableLength();
        reader.Position += length;
        if (!segment.HasRemaining(reader)) return null;
        return ReadCluster();
      }
      cluster = new DigitChecker(entry);
      // Only the cluster's size is read here; ReadBlock parses its children later.
      cluster.ReadSize(reader);
      return cluster;
    }
  }
}
