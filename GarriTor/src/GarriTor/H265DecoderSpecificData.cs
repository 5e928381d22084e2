using System;
using System.ComponentModel;
using System.Linq;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor
{
    /// <summary>
    /// Builds an HEVC configuration record from parameter set units for storage or stream output.
    /// </summary>
    public class H265DecoderSpecificData : DecoderSpecificData
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly HevcDecoderConfigurationRecord configurationRecord;

        /// <summary>
        /// This path builds no configuration record, so only the base conversions work on such an
        /// instance.
        /// </summary>
        public H265DecoderSpecificData(String stringRepresentation)
            :base(stringRepresentation)
        { }

        public H265DecoderSpecificData(OffsetBuffer<Byte> binaryPresentation, H265DecoderSpecificDataInputType binaryType)
            : base(binaryPresentation)
        {
            switch (binaryType)
            {
                case H265DecoderSpecificDataInputType.FromSpsPpsNal:
                    var h264Transform = new H265Transform();
                    var extractedNals = h264Transform.ExtractNals(binaryPresentation);
                    configurationRecord = new HevcDecoderConfigurationRecord();
                    // Each parameter set type gets its own group; other unit types are dropped.
                    var spsGroup = new HevcNalGroup();
                    var ppsGroup = new HevcNalGroup();
                    var vpsGroup = new HevcNalGroup();
                    foreach (var extractedNal in extractedNals)
                    {
                        switch (extractedNal.NalType)
                        {
                            case HevcNalType.SpsNut:
                                spsGroup.AddNal(extractedNal);
                                break;
                            case HevcNalType.PpsNut:
                                ppsGroup.AddNal(extractedNal);
                                break;
                            case HevcNalType.VpsNut:
                                vpsGroup.AddNal(extractedNal);
                                break;
                        }
                    }
                    // Groups are added in SPS, PPS, VPS order, and added even when empty.
                    configurationRecord.NalGroups.Add(spsGroup);
                    configurationRecord.NalGroups.Add(ppsGroup);
                    configurationRecord.NalGroups.Add(vpsGroup);
                    break;
            }
        }

        public override OffsetBuffer<Byte> ToBinaryRepresentation(DecoderSpecificDataOutputType outputType)
        {
            switch (outputType)
            {
                case DecoderSpecificDataOutputType.Storage:
                    return configurationRecord.ToOffsetBuffer();

                case DecoderSpecificDataOutputType.Stream:
                    return configurationRecord.ToSpsPpsVpsOffsetBuffer();
            }

            // Reached only for an output type with no case above; returns null if the check does
            // not throw.
            Precondition.Evaluate(false); // DecoderSpecificDataOutputType not supported
            return null;
        }
    }
}
