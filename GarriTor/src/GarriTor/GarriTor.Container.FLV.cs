/*
 * Enumerates the codes read from FLV tags: tag types, script-data types, audio format, rate, size
 * and channel fields, video codec and frame types, and AAC and AVC packet types. Each explicit
 * number equals the value stored in the file, so a field read from a tag casts straight to its
 * enum and no member's number may change.
 */
using System;

namespace GarriTor
{
    namespace Container
    {
        namespace FLV
        {
            using GarriTor;
            using System;

            #region GLOBAL ENUMS
            /// <summary>
            /// Codes such as 0x05 or 0x09 have no member; casting them still succeeds but matches
            /// no name, so Enum.IsDefined is needed to reject them.
            /// </summary>
            public enum ScriptDataType
            {
                Double = 0x00,
                Ui8 = 0x01,
                Scriptdatastring1 = 0x02,
                Scriptdataobject = 0x03,
                Scriptdatastring2 = 0x04,
                Ui16 = 0x07,
                Scriptdatavariable1 = 0x08,
                Scriptdatavariable2 = 0x0a,
                Scriptdate = 0x0b,
                Scriptdatalongstring = 0x0c
            }

            public enum ScriptDataValuesTypes
            {
                SdvNumber = 0x00,
                SdvBoolean = 0x01,
                SdvString = 0x02,
                SdvObject = 0x03,
                SdvMovieClip = 0x04,
                SdvNull = 0x05,
                SdvUndefinied = 0x06,
                SdvReference = 0x07,
                SdvEcmaArray = 0x08,
                SdvStrictArray = 0x0a,
                SddvDate = 0x0b,
                SdvLong = 0x0c
            }

            /// <summary>
            /// Codec id taken from the low four bits of a video tag's first byte; 0 and 8 to 15
            /// have no member.
            /// </summary>
            public enum FlvVideoFormats
            {
                Jpeg = 1,
                SorensonH263 = 2,
                ScreenVideo = 3,
                Vp6 = 4,
                Vp6A = 5,
                ScreenV2 = 6,
                Avc = 7
            }

            /// <summary>
            /// Taken from the top four bits of an audio tag's first byte, so 0xAF &gt;&gt; 4 = 0x0a
            /// gives Aac.
            /// </summary>
            public enum FlvSoundFormats
            {
                LinearPcm = 0x00,
                Adpcm = 0x01,
                Mp3 = 0x02,
                LinearPcmLe = 0x03,
                Nellymoser16Khz = 0x04,
                Nellymoser_8Khz = 0x05,
                Nellymoser = 0x06,
                G711A = 0x07,
                G711U = 0x08,
                Reserved = 0x09,
                Aac = 0x0a,
                Speex = 0x0b,
                Mp3_8Khz = 0x0e,
                DeviceSpecificSound = 0x0f
            }

            public enum KHzValues
            {
                Khz55 = 0x00,
                Khz11 = 0x01,
                Khz22 = 0x02,
                Khz44 = 0x03
            }

            public enum ChannelMode
            {
                SndMono = 0x00,
                SndStereo = 0x01
            }

            public enum SoundSize
            {
                Snd8Bit = 0x00,
                Snd16Bit = 0x01
            }

            public enum AacPacketType
            {
                SequenceHeader = 0x00,
                RawData = 0x01
            }

            public enum AvcPacketType
            {
                SequenceHeader = 0x00,
                Nalu = 0x01,
                EndSequence = 0x02
            }

            /// <summary>
            /// Frame type taken from the high four bits of the byte that holds the codec id, so a
            /// byte of 0x17 gives KeyFrame (1) and Avc (7).
            /// </summary>
            public enum FlvFrameTypes
            {
                KeyFrame = 0x01,
                InterFrame = 0x02,
                DisposableInterFrame = 0x03,
                GeneratedKeyFrame = 0x04,
                VideoInfo = 0x05
            }

            public enum FlvTagType
            {
                AudioData = 0x08,
                VideoData = 0x09,
                ScriptData = 0x12
            }
            #endregion
        }
    }
}
