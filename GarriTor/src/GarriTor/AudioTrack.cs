/*
 * Holds an audio track's settings. All of them except Channels live in fields of a single
 * CompositionToDecodeBox.PayloadState instance instead of fields of their own, so reading or
 * writing such a property reads or writes that instance. Channels alone has a private field.
 */
using GarriTor.MP4Toolkit;

namespace GarriTor
{
    public class AudioTrack
    {
        /// <summary>
        /// Shared backing store: Bitrate maps to StartValue, BitsPerSample to EndValue, DecoderData
        /// to Payload, Duration to Ratio and SampleFrequency to Offset.
        /// </summary>
        CompositionToDecodeBox.PayloadState Info = new CompositionToDecodeBox.PayloadState();
        int _Channels = 0;
        
        public AudioTrack()
        {
            // Set through the property, so Info.EndValue starts at 16; the other values keep what
            // PayloadState holds after construction.
            this.BitsPerSample = 16;
        }

        public int Bitrate
        {
            set
            {
                Info.StartValue = value;
            }
            get
            {
                return Info.StartValue;
            }
        }

        public int BitsPerSample
        {
            set
            {
                Info.EndValue = value;
            }
            get
            {
                return Info.EndValue;
            }
        }

        public int Channels
        {
            set
            {
                _Channels = value;
            }
            get
            {
                return _Channels;
            }
        }

        public byte[] DecoderData
        {
            set
            {
                Info.Payload = value;
            }
            get
            {
                return Info.Payload;
            }
        }

        /// <summary>
        /// Kept in the double field Ratio, so fractional durations survive.
        /// </summary>
        public double Duration
        {
            set
            {
                Info.Ratio = value;
            }
            get
            {
                return Info.Ratio;
            }
        }

        public int SampleFrequency
        {
            set
            {
                Info.Offset = value;
            }
            get
            {
                return Info.Offset;
            }
        }
    }
}
