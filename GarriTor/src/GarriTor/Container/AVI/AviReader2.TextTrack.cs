using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
  public partial class AviReader2
  {
    /// <summary>A text ('txts') stream becomes a text track with the stream's duration.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateTextTrack(RiffStreamList streamlist)
    {
      var track = new TrackInfo(MediaContentType.Text) { TrackNumber = trackNumberCounter };
      track.Media.Duration = streamlist.AviStreamHeader.TotalStreamDuration;
      internalTrackDetails.Add(new AviTrackDetail(hdrl, track, streamlist));
    }
  }
}
