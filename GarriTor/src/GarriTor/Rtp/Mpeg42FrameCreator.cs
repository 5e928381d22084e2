/*
 * Adds nothing of its own: construction settings and each input buffer go straight to the
 * FrameCreator base.
 */
namespace GarriTor.Rtp
{
  public class Mpeg42FrameCreator : FrameCreator
  {
    public Mpeg42FrameCreator(int mtuSize, int ssrc, double clockResolution, int payloadType)
      :base(mtuSize, ssrc, clockResolution, payloadType)
    {
    }

    public override RtpFrame CreateFrame(MediaBuffer<byte> inputData)
    {
      return base.CreateFrame(inputData);
    }
  }
}
