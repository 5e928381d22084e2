using System;
using System.ComponentModel;
using System.Linq;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor
{
    /// <summary>
    /// Builds an AVC configuration record so the same setup data can be emitted for file storage or
    /// for an in-band stream.
    /// </summary>
    public class H264DecoderSpecificData : DecoderSpecificData
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AVCDecoderConfigurationRecord configurationRecord;

        public H264DecoderSpecificData(OffsetBuffer<Byte> binaryRepresentation,
                                       H264DecoderSpecificDataInputType binaryType)
            : base(binaryRepresentation)
        {
            // Any other input type leaves the record null, and every later conversion then fails
            // on it.
            switch (binaryType)
            {
                case H264DecoderSpecificDataInputType.FromSpsPpsNal:
                    var h264Transform = new H264Transform();
                    // Only SPS and PPS units are kept; any other unit in the input is ignored.
                    var extractedNals = h264Transform.ExtractNals(binaryRepresentation, false);
                    configurationRecord = new AVCDecoderConfigurationRecord();
                    foreach (var extractedNal in extractedNals)
                    {
                        if (extractedNal.NalType == H264NalType.Sps)
                        {
                            // The whole backing array is passed, so the payload must fill its
                            // array from index 0.
                            configurationRecord.AddSps(extractedNal.Payload.Buffer.Array);
                        }
                        else if (extractedNal.NalType == H264NalType.Pps)
                        {
                            configurationRecord.AddPps(extractedNal.Payload.Buffer.Array);
                        }
                    }
                    break;
                case H264DecoderSpecificDataInputType.FromAvcConfigurationRecord:
                    configurationRecord = new AVCDecoderConfigurationRecord();
                    configurationRecord.Parse(binaryRepresentation.ExtractArray());
                    break;
            }
        }

        public H264DecoderSpecificData(AVCDecoderConfigurationRecord configurationRecord)
            : base(configurationRecord.ToOffsetBuffer())
        {
            this.configurationRecord = configurationRecord;
        }

        public override String ToStringRepresentation(DecoderSpecificDataOutputType outputType)
        {
            switch (outputType)
            {
                case DecoderSpecificDataOutputType.Storage:
                    return configurationRecord.ToOffsetBuffer().ToHexString();

                case DecoderSpecificDataOutputType.Stream:
                    return configurationRecord.ToSpsPpsString();

                case DecoderSpecificDataOutputType.StreamEscaped:
                    return configurationRecord.ToSpsPpsNalOffsetBuffer().ToHexString();
            }

            // Reached only for an output type with no case above; returns null if the check does
            // not throw.
            Precondition.Evaluate(false); // DecoderSpecificDataOutputType not supported
            return null;
        }

        public override OffsetBuffer<Byte> ToBinaryRepresentation(DecoderSpecificDataOutputType outputType)
        {
            switch (outputType)
            {
                case DecoderSpecificDataOutputType.Storage:
                    return configurationRecord.ToOffsetBuffer();

                // StreamEscaped is not handled here, unlike the string form.
                case DecoderSpecificDataOutputType.Stream:
                    return configurationRecord.ToSpsPpsNalOffsetBuffer();
            }

            Precondition.Evaluate(false); // DecoderSpecificDataOutputType not supported
            return null;
        }
        
        public virtual AVCDecoderConfigurationRecord ToAvcDecoderConfigurationRecord()
        {
            return configurationRecord;
        }

        /// <summary>
        /// Gives the first SPS and first PPS in Base64, comma separated; with no SPS the comma is
        /// left out, with no PPS the text ends in a comma.
        /// </summary>
        public virtual String ToSpsPpsSdpString()
        {
            String representation = "";
            if (configurationRecord.SequenceParameterSets.Count > 0)
            {
                representation += configurationRecord.SequenceParameterSets?.First()?.ToBase64() + ",";
            }
            if (configurationRecord.PictureParameterSets.Count > 0)
            {
                representation += configurationRecord.PictureParameterSets?.First()?.ToBase64();
            }

            return representation;
        }
    }
}
