/*
 * Supplies a default stream configuration: index 0 plus a fully populated EncoderSettings.
 * EncoderContext's static constructor creates one shared instance of it, DefaultSettings, and
 * ProtocolState.Initialize places that same object in every Route bucket.
 */
namespace Support
{
    using System;

    internal sealed class StreamSettings
    {
        public int Index;
        public EncoderSettings Video;

        public StreamSettings()
        {
            this.Index = 0;
            this.Video = new EncoderSettings();
            this.Video.Usage = 0;
            this.Video.Threads = 0;
            this.Video.Profile = 0;
            // If these settings reach WriteHeader, it copies 320 and 240 to offsets 12 and 14.
            this.Video.Width = 320;
            this.Video.Height = 240;
            this.Video.Timebase.Numerator = 1;
            this.Video.Timebase.Denominator = 30;
            this.Video.ErrorResilient = 0;
            this.Video.Pass = ThreeChoices.Value0;
            this.Video.LagInFrames = 0;
            this.Video.DropFrameThreshold = 0;
            this.Video.ResizeAllowed = 0;
            this.Video.ResizeUpThreshold = 60;
            this.Video.FrameRate = 30;
            this.Video.EndUsage = BinaryFlag.Value0;
            this.Video.BitRate = 0x100;
            // In decimal, the quantizer range is 4 to 63, BitRate is 256 and the three buffer
            // sizes are 6000, 4000 and 5000.
            this.Video.MinQuantizer = 4;
            this.Video.MaxQuantizer = 0x3f;
            this.Video.UndershootPercent = 0x5f;
            this.Video.OvershootPercent = 200;
            this.Video.BufferSize = 0x1770;
            this.Video.BufferInitialSize = 0xfa0;
            this.Video.BufferOptimalSize = 0x1388;
            this.Video.TwoPassVbrBias = 50;
            this.Video.TwoPassMinSection = 0;
            this.Video.TwoPassMaxSection = 400;
            this.Video.ColorFormat = ZeroAliasFlag.Value1;
            this.Video.KeyFrameMinDistance = 0;
            // Key frame distance spans 0 to 9999.
            this.Video.KeyFrameMaxDistance = 0x270f;
        }
    }
}
