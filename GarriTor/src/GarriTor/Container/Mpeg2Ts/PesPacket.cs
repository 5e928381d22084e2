/*
 * Parses the header of an MPEG-2 PES packet into typed properties and keeps the packet's payload
 * as a list of offset buffers. The constructor passes the reader and tsStruct to the base, stores
 * the PID, creates an empty payload list and then calls Parse. Parse reads the 24-bit prefix, the
 * stream id and the 16-bit length, then, for most stream ids, walks the optional header flag by
 * flag and reads each conditional block only when its flag is set. It finishes by skipping
 * stuffing bytes up to PesHeaderDataLength and reads no payload bytes. GetAssembledFrame joins the
 * Payload buffers in list order, and AddFirstPts writes into a per-PID map held by the shared
 * tsStruct.
 */
using GarriTor.Decoder;
using GarriTor.Helpers;
using GarriTor.Transcoder.Encoder.Mpeg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.Mpeg2Ts
{
    /// <summary>
    /// Mirrors the PES_packet syntax table below with one property per header field, each starting
    /// at false, zero or null. Only Parse fills these properties. A field inside a block whose flag
    /// is clear keeps its default, so check the flag before trusting a value such as Pts, Dts or
    /// EscrBase.
    /// </summary>
    public class PesPacket : Bitstreamable
    {
        //        PES_packet( ) {
        //    packet_start_code_prefix                              24       bslbf
        //    stream_id                                             8        uimsbf
        //    PES_packet_length                                     16       uimsbf
        //    if (stream_id != program_stream_map
        //        && stream_id != padding_stream
        //        && stream_id != private_stream_2
        //        && stream_id != ECM
        //        && stream_id != EMM
        //        && stream_id != program_stream_directory
        //        && stream_id != DSMCC_stream
        //        && stream_id != H222_1_type_E) {
        //        '10'                                                            2        bslbf
        //        PES_scrambling_control                         2        bslbf
        //        PES_priority                                              1        bslbf
        //        data_alignment_indicator                            1        bslbf
        //        copyright                                                        1        bslbf
        //        original_or_copy                                           1        bslbf
        //        PTS_DTS_flags                                           2        bslbf
        //        ESCR_flag                                                  1        bslbf
        //        ES_rate_flag                                             1        bslbf
        //        DSM_trick_mode_flag                              1        bslbf
        //        additional_copy_info_flag                        1        bslbf
        //        PES_CRC_flag                                         1        bslbf
        //        PES_extension_flag                              1        bslbf
        //        PES_header_data_length                        8        uimsbf
        //        if (PTS_DTS_flags == '10') {
        //            '0010'                                                                               4        bslbf
        //            PTS [32..30]                                    3        bslbf
        //            marker_bit                                    1        bslbf
        //            PTS [29..15]                                  15       bslbf
        //            marker_bit                                    1        bslbf
        //            PTS [14..0]                                    15       bslbf
        //            marker_bit                                    1        bslbf
        //        }
        //        if (PTS_DTS_flags == '11') {
        //            '0011'                                                                              4        bslbf
        //            PTS [32..30]                                   3        bslbf
        //            marker_bit                                       1        bslbf
        //            PTS [29..15]                                    15       bslbf
        //            marker_bit                                       1        bslbf
        //            PTS [14..0]                                     15       bslbf
        //            marker_bit                                       1        bslbf
        //            '0001'                                                                               4        bslbf
        //            DTS [32..30]                                    3        bslbf
        //            marker_bit                                       1        bslbf
        //            DTS [29..15]                                    15       bslbf
        //            marker_bit                                       1        bslbf
        //            DTS [14..0]                                       15       bslbf
        //            marker_bit                                       1        bslbf
        //        }
        //        if (ESCR_flag == '1') {
        //            reserved                                         2        bslbf
        //            ESCR_base [32..30]                         3        bslbf
        //            marker_bit                                         1        bslbf
        //            ESCR_base [29..15]                         15       bslbf
        //            marker_bit                                         1        bslbf
        //            ESCR_base [14..0]                             15       bslbf
        //            marker_bit                                         1        bslbf
        //            ESCR_extension                                 9        uimsbf
        //            marker_bit                                           1        bslbf
        //        }
        //        if (ES_rate_flag == '1') {
        //            '1'                                                    1        bslbf
        //            ES_rate                                    22       uimsbf
        //            '1'                                            1        bslbf
        //        }
        //        if (DSM_trick_mode_flag == '1') {
        //            trick_mode_control                             3          uimsbf
        //            if (trick_mode_control == '000'){
        //    field_id                                          2          bslbf
        //    intra_slice_refresh                          1          bslbf
        //    f re q u ency_trun cat ion              2          bslbf
        //            }
        //            else if (trick_mode_control == '001') {
        //    rep_cntrl                                         5          uimsbf
        //            }
        //            else if (trick_mode_control == '010') {
        //    field_id                                          2          bslbf
        //    reserved                                       3          bslbf
        //            }
        //            else if (trick_mode_control == '011') {
        //    field_id                                                                                         2          bslbf
        //    intra_slice_refresh                                                                         1          bslbf
        //    frequecy_truncation                                                                   2          bslbf
        //            }
        //            else if (trick_mode_control == '100') {
        //    rep_cntrl                                                                                           5          uimsbf
        //            }
        //            else {
        //    reserved                                                                                              5          bslbf
        //            }
        //        }
        //        if (additional_copy_info_flag == '1') {
        //            marker_bit                                                                                         1          bslbf
        //            additional_copy_info                                                                        7          bslbf
        //        }
        //        if (PES_CRC_flag == '1') {
        //            previous_PES_packet_CRC                                                              16        bslbf
        //        }
        //        if (PES_extension_flag == '1') {
        //            PES_private_data_flag                                                                   1          bslbf
        //            pack_header_field_flag                                                                        1          bslbf
        //            program_packet_sequence_counter_flag                                       1          bslbf
        //            P-STD_buffer_flag                                                                             1          bslbf
        //            reserved                                                                                     3          bslbf
        //            PES_extension_flag_2                                                                  1          bslbf
        //            if(PES_private_data_flag == '1') {
        //    PES_private_data                                                              128       bslbf
        //            }
        //            if (pack_header_field_flag == '1') {
        //    pack_field_length                                                            8          uimsbf
        //    pack_header( )
        //            }
        //            if(program_packet_sequence_counter_flag == '1') {
        //    marker_bit                                                                           1          bslbf
        //    program_packet_sequence_counter                               7          uimsbf
        //    marker_bit                                                                           1          bslbf
        //    MPEG1_MPEG2_identifier                                             1          bslbf
        //    original_stuff_length                                                       6          uimsbf
        //            }
        //            if (P-STD_buffer_flag == '1') {
        //    '01'                                                                                    2          bslbf
        //    P-STD_buffer_scale                                                        1          bslbf
        //    P-STD_buffer_size                                                              13        uimsbf
        //            }
        //            if (PES_extension_flag_2 == '1') {
        //    marker_bit                                                                            1          bslbf
        //    PES_extension_field_length                                   7          uimsbf
        //    for(i = 0; i<N; i++) {
        //        reserved                                                                  8          bslbf
        //    }
        //            }
        //        }
        //        for(i = 0; i<N2 ; i++) {
        //    stuffing_byte                                          8          bslbf
        //        }
        //    }
        //    if( stream_id ==program_stream_map
        //        || stream_id == private_stream_2
        //        || stream_id == ECM
        //        || stream_id == EMM
        //        || stream_id == program_stream_directory
        //        || stream_id == DSMCC_stream
        //        || stream_id == H222_1_type_E) {
        //        for(i = 0; i<PES_packet_length; i++) {
        //            PES_packet_data_byte                       8          bslbf
        //        }
        //    }
        //    else {
        //        for(i = 0; i<N3;i++) {
        //            PES_packet_data_byte                       8          bslbf
        //        }
        //    }
        //}
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long packetStartCodePrefix;

        /// <summary>
        /// Eight-bit stream id, 0 to 255, stored as read. Parse compares it with the listed ids to
        /// decide whether an optional header follows the length field at all.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long streamId;

        /// <summary>
        /// Sixteen-bit length, 0 to 65535, stored exactly as read from the packet.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pesPacketLength;

        /// <summary>
        /// Two-bit field, so its value lies in 0 to 3.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long pesScrambleControl;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pesPriority;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool dataAlignmentIndicator;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool copyright;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool originalOrCopy;

        /// <summary>
        /// Two bits that choose the timestamp layout. 0b10 means only a PTS follows and 0b11 means
        /// a PTS and then a DTS. With 0b00 or 0b01 Parse reads neither, so Pts and Dts stay at
        /// zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long ptsDtsFlags;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool escrFlag;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool esRateFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool dsmTrickModeFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool additionalCopyInfoFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool pesCrcFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool pesExtensionFlag;

        /// <summary>
        /// Holds a 33-bit timestamp, up to 8589934591, which is why it is a long and not an int. It
        /// is set only when PtsDtsFlags is 0b10 or 0b11.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long pts;

        /// <summary>
        /// Set only when PtsDtsFlags is 0b11. With 0b10 it keeps its default of zero, even though
        /// Pts is filled.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long dts;

        /// <summary>
        /// Only the 33-bit base is kept. Parse reads the 9-bit extension and its marker but
        /// discards them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long escrBase;

        /// <summary>
        /// Twenty-two bits, 0 to 4194303, set only when EsRateFlag is on.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long esRate;

        /// <summary>
        /// Taken from a 3-bit value by a cast, so it can hold any number from 0 to 7, including
        /// values that match none of the named cases.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TrickModeControlValue trickModeControl;

        /// <summary>
        /// Filled by three of the trick-mode branches. Under the other modes it keeps whatever it
        /// held before.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long fieldId;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool intraSliceRefresh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long frequencyTruncation;

        /// <summary>
        /// Five-bit count, 0 to 31, set by two of the trick-mode branches.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long repCntrl;

        /// <summary>
        /// Seven bits, 0 to 127, read after a required marker bit.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long additionalCopyInfo;

        /// <summary>
        /// Sixteen-bit value stored as read. Parse does not compare it with anything.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long previousPesPacketCrc;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pesPrivateDataFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool packHeaderFieldFlag;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool programPacketSequenceCounterFlag;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pStdBufferFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool pesExtensionFlag2;

        /// <summary>
        /// Set to a buffer of 16 units when PesPrivateDataFlag is on, and null otherwise.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] pesPrivateData;

        /// <summary>
        /// Eight bits, 0 to 255. This value is also the size requested for PackField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long packFieldLength;

        /// <summary>
        /// Holds PackFieldLength units read as a block, and stays null when PackHeaderFieldFlag is
        /// clear.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private byte[] packField;

        /// <summary>
        /// Seven bits, 0 to 127. Markers on each side are checked and not stored.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long programPacketSequenceCounter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private bool mpeg1Mpeg2Identifier;

        /// <summary>
        /// Six bits, 0 to 63.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private long originalStuffLength;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pStdBufferScale;

        /// <summary>
        /// Thirteen bits, 0 to 8191.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pStdBufferSize;

        /// <summary>
        /// Eight-bit count, 0 to 255, of the optional-field and stuffing bytes that follow it.
        /// Parse measures the optional fields against it to know how many stuffing bytes to skip.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pesHeaderDataLength;

        /// <summary>
        /// Starts as an empty list in the constructor. Parse never adds to it. TotalPayloadSize and
        /// GetAssembledFrame both read whatever buffers it holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private List<OffsetBuffer<byte>> payload;

        /// <summary>
        /// Readonly, so the PID passed to the constructor stays fixed for the packet's life. It is
        /// the key AddFirstPts uses in the shared map.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long packetPid;

        /// <summary>
        /// Builds the packet and parses its header straight away, so the reader must sit at the PES
        /// start code when this runs. On return the read position has moved past the header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PesPacket(long pid, BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
            : base(bs, tsStruct)
        {
            // Set before Parse so that the PID is available as soon as parsing begins.
            packetPid = pid;
            // Created before Parse so that Payload is never null, even when parsing reads nothing
            // beyond the fixed fields.
            Payload = new List<OffsetBuffer<byte>>();
            // Runs last, after the base constructor has received the reader and tsStruct that
            // Parse and AddFirstPts use.
            Parse();
        }

        public long PacketStartCodePrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return packetStartCodePrefix;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                packetStartCodePrefix = value;
            }
        }

        public long StreamId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return streamId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                streamId = value;
            }
        }

        /// <summary>
        /// Raw 16-bit value from the header, stored as read.
        /// </summary>
        public long PESPacketLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesPacketLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesPacketLength = value;
            }
        }

        public long PesScrambleControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesScrambleControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesScrambleControl = value;
            }
        }

        public bool PesPriority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesPriority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesPriority = value;
            }
        }

        public bool DataAlignmentIndicator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dataAlignmentIndicator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                dataAlignmentIndicator = value;
            }
        }

        public bool Copyright
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return copyright;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                copyright = value;
            }
        }

        public bool OriginalOrCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return originalOrCopy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                originalOrCopy = value;
            }
        }

        /// <summary>
        /// Compared against 0b10 and 0b11 only. The branch tests in Parse are exclusive, so at most
        /// one timestamp layout is read.
        /// </summary>
        public long PtsDtsFlags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ptsDtsFlags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ptsDtsFlags = value;
            }
        }

        public bool EscrFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return escrFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                escrFlag = value;
            }
        }

        public bool EsRateFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return esRateFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                esRateFlag = value;
            }
        }

        public bool DsmTrickModeFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dsmTrickModeFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                dsmTrickModeFlag = value;
            }
        }

        public bool AdditionalCopyInfoFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return additionalCopyInfoFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                additionalCopyInfoFlag = value;
            }
        }

        public bool PesCrcFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesCrcFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesCrcFlag = value;
            }
        }

        public bool PesExtensionFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesExtensionFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesExtensionFlag = value;
            }
        }

        /// <summary>
        /// Zero unless PtsDtsFlags was 0b10 or 0b11 when Parse ran.
        /// </summary>
        public long Pts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pts = value;
            }
        }

        /// <summary>
        /// Zero unless PtsDtsFlags was 0b11.
        /// </summary>
        public long Dts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                dts = value;
            }
        }

        public long EscrBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return escrBase;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                escrBase = value;
            }
        }

        public long EsRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return esRate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                esRate = value;
            }
        }

        /// <summary>
        /// Parse chooses the layout of the next 5 bits from this value.
        /// </summary>
        public TrickModeControlValue TrickModeControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return trickModeControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                trickModeControl = value;
            }
        }

        public long FieldId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldId = value;
            }
        }

        public bool IntraSliceRefresh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return intraSliceRefresh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                intraSliceRefresh = value;
            }
        }

        public long FrequencyTruncation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return frequencyTruncation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                frequencyTruncation = value;
            }
        }

        public long RepCntrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return repCntrl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                repCntrl = value;
            }
        }

        public long AdditionalCopyInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return additionalCopyInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                additionalCopyInfo = value;
            }
        }

        public long PreviousPesPacketCrc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return previousPesPacketCrc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                previousPesPacketCrc = value;
            }
        }

        public bool PesPrivateDataFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesPrivateDataFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesPrivateDataFlag = value;
            }
        }

        public bool PackHeaderFieldFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return packHeaderFieldFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                packHeaderFieldFlag = value;
            }
        }

        public bool ProgramPacketSequenceCounterFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return programPacketSequenceCounterFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                programPacketSequenceCounterFlag = value;
            }
        }

        public bool P_StdBufferFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pStdBufferFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pStdBufferFlag = value;
            }
        }

        public bool PesExtensionFlag2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesExtensionFlag2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesExtensionFlag2 = value;
            }
        }

        /// <summary>
        /// Null unless both PesExtensionFlag and PesPrivateDataFlag were set.
        /// </summary>
        public byte[] PesPrivateData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesPrivateData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesPrivateData = value;
            }
        }

        public long PackFieldLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return packFieldLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                packFieldLength = value;
            }
        }

        public byte[] PackField
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return packField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                packField = value;
            }
        }

        public long ProgramPacketSequenceCounter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return programPacketSequenceCounter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                programPacketSequenceCounter = value;
            }
        }

        public bool Mpeg1_Mpeg2_Identifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mpeg1Mpeg2Identifier;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mpeg1Mpeg2Identifier = value;
            }
        }

        public long OriginalStuffLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return originalStuffLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                originalStuffLength = value;
            }
        }

        public bool P_StdBufferScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pStdBufferScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pStdBufferScale = value;
            }
        }

        public long P_StdBufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pStdBufferSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pStdBufferSize = value;
            }
        }

        public long PesHeaderDataLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pesHeaderDataLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pesHeaderDataLength = value;
            }
        }

        /// <summary>
        /// Replacing the list changes what TotalPayloadSize and GetAssembledFrame see. Both iterate
        /// the list, so it must not be null when they are called.
        /// </summary>
        public List<OffsetBuffer<byte>> Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return payload;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                payload = value;
            }
        }

        /// <summary>
        /// Recomputed on every call by summing the Count of each buffer. An empty list gives 0, and
        /// buffers of 184 and 100 give 284.
        /// </summary>
        public long TotalPayloadSize => Payload.Sum(o => o.Count);

        /// <summary>
        /// Read-only view of the PID fixed by the constructor. No setter exists.
        /// </summary>
        public long PacketPID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return packetPid;
            }
        }

        /// <summary>
        /// Reads the fixed 48-bit prefix, stream id and length, then the optional header when the
        /// stream id allows one. The order of reads must match the syntax table exactly, because
        /// each conditional block is read only when its flag, taken earlier in the same pass, is
        /// set. Marker bits are checked through Precondition.Evaluate and then dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Parse()
        {
            // Stored without any comparison against the expected start code value.
            PacketStartCodePrefix = bs.NextBits(24);
            StreamId = bs.NextBits(8); ;
            // The 24 + 8 + 16 bits read so far make up the six bytes that every PES packet starts
            // with.
            PESPacketLength = bs.NextBits(16);

            // For any of the listed ids nothing more is read here, so those packets carry only the
            // prefix, stream id and length.
            if (StreamId != 0xbc && // program_stream_map
                StreamId != 0xbe && // padding_stream
                StreamId != 0xbf && // private_stream_2
                StreamId != 0xf0 && // ECM
                StreamId != 0xf1 && // EMM
                StreamId != 0xff && // program_stream_directory
                StreamId != 0xf2 && // DSMCC_stream
                StreamId != 0xf8)   // H222_1_type_E
            {
                // The optional header opens with the fixed bits '10', followed by 14 flag bits and
                // an 8-bit length, 24 bits in all.
                Precondition.Evaluate(bs.NextBits(2) == 0b10, LanguageManager.Translate(nameof(PesPacket), 0x0FD8) /* Marker must be '10' */);
                PesScrambleControl = bs.NextBits(2);
                PesPriority = bs.NextBit();
                DataAlignmentIndicator = bs.NextBit();
                Copyright = bs.NextBit();
                OriginalOrCopy = bs.NextBit();
                // Read as two bits here, and only tested later against the PTS and DTS layouts.
                PtsDtsFlags = bs.NextBits(2);
                EscrFlag = bs.NextBit();
                EsRateFlag = bs.NextBit();
                DsmTrickModeFlag = bs.NextBit();
                AdditionalCopyInfoFlag = bs.NextBit();
                PesCrcFlag = bs.NextBit();
                PesExtensionFlag = bs.NextBit();
                // Must be read before the optional fields, because the stuffing skip at the end
                // depends on it.
                PesHeaderDataLength = bs.NextBits(8);

                // Captured right after the length byte, so the later delta counts only the
                // optional fields and not the flags in front of them.
                long headerDataStartPos = bs.Position;

                // PTS-only layout, 40 bits in all: the 4-bit prefix '0010' followed by 3 + 15 + 15
                // value bits with a marker after each group.
                if (PtsDtsFlags == 0b10)
                {
                    Precondition.Evaluate(bs.NextBits(4) == 0b0010, LanguageManager.Translate(nameof(PesPacket), 0x10F8) /* Marker must be '0010' */);
                    long pts = ReadMarkered_33_bit_Value(LanguageManager.Translate(nameof(PesPacket), 0x10FE));
                    Pts = pts;
                }

                // PTS and DTS layout, 80 bits in all. The PTS prefix here is '0011' rather than
                // the '0010' of the PTS-only case.
                if (PtsDtsFlags == 0b11)
                {
                    Precondition.Evaluate(bs.NextBits(4) == 0b0011, LanguageManager.Translate(nameof(PesPacket), 0x1110) /* Marker must be '0011' */);
                    long pts = ReadMarkered_33_bit_Value(LanguageManager.Translate(nameof(PesPacket), 0x10FE));
                    Pts = pts;
                    // The DTS block has its own 4-bit prefix '0001' and the same 36-bit marked
                    // layout as the PTS.
                    Precondition.Evaluate(bs.NextBits(4) == 0b0001, LanguageManager.Translate(nameof(PesPacket), 0x119E) /* Marker must be '0001' */);
                    Dts = ReadMarkered_33_bit_Value(LanguageManager.Translate(nameof(PesPacket), 0x11C4));
                }
                // The two reserved bits are consumed and discarded so that the 33-bit ESCR_base
                // read starts aligned. The 9-bit ESCR_extension and its marker bit follow the base.
                if (EscrFlag)
                {
                    bs.NextBits(2); // reserved
                    EscrBase = ReadMarkered_33_bit_Value(LanguageManager.Translate(nameof(PesPacket), 0x11F0));
                    // With the 2 reserved bits and the 36-bit marked base, this read brings the
                    // ESCR block to 2 + 36 + 10 = 48 bits, or 6 bytes.
                    bs.NextBits(10); // ESCR_extension, marker_bit
                }
                // Twenty-four bits in all: a marker, the 22-bit rate and a second marker, both
                // markers required to be 1.
                if (EsRateFlag)
                {
                    Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x123A) /* Marker must be 1 */);
                    EsRate = bs.NextBits(22);
                    Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x1274) /* Marker must be 1 */);
                }
                if (DsmTrickModeFlag)
                {
                    // Every branch below consumes exactly 5 more bits (2+1+2, 5, 2+3, 2+1+2, 5,
                    // 5), so the trick-mode block always takes 8 bits whatever value is cast here.
                    TrickModeControl = (TrickModeControlValue)bs.NextBits(3);
                    // Reads field id, intra-slice-refresh bit and frequency truncation, 2 + 1 + 2
                    // bits.
                    if (TrickModeControl == TrickModeControlValue.FastForward)
                    {
                        FieldId = bs.NextBits(2);
                        IntraSliceRefresh = bs.NextBit();
                        FrequencyTruncation = bs.NextBits(2);
                    }
                    else if (TrickModeControl == TrickModeControlValue.SlowMotion)
                    {
                        // A single 5-bit repeat control and nothing else.
                        RepCntrl = bs.NextBits(5);
                    }
                    else if (TrickModeControl == TrickModeControlValue.FreezeFrame)
                    {
                        // Two bits of field id, then three reserved bits that are read and
                        // discarded to keep the 5-bit total.
                        FieldId = bs.NextBits(2);
                        bs.NextBits(3);  // reserved
                    }
                    else if (TrickModeControl == TrickModeControlValue.FastReverse)
                    {
                        // Uses the same 2 + 1 + 2 layout as the first branch and fills the same
                        // three properties.
                        FieldId = bs.NextBits(2);
                        IntraSliceRefresh = bs.NextBit();
                        FrequencyTruncation = bs.NextBits(2);
                    }
                    else if (TrickModeControl == TrickModeControlValue.SlowReverse)
                    {
                        // Same 5-bit repeat control as the other slow branch.
                        RepCntrl = bs.NextBits(5);
                    }
                    else
                    {
                        // Any value that matches none of the named cases still consumes 5 bits, so
                        // the fields after this block stay in step.
                        bs.NextBits(5);  // reserved
                    }
                }
                // One byte in all: a required marker bit and then 7 bits of copy info.
                if (AdditionalCopyInfoFlag)
                {
                    Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x139A) /* Marker must be 1 */);
                    AdditionalCopyInfo = bs.NextBits(7);
                }
                if (PesCrcFlag)
                {
                    // Sixteen bits stored as read. No checksum is computed here.
                    PreviousPesPacketCrc = bs.NextBits(16);
                }
                // Opens with one byte of four flags, three reserved bits and a second extension
                // flag. The blocks after it follow in flag order.
                if (PesExtensionFlag)
                {
                    PesPrivateDataFlag = bs.NextBit();
                    PackHeaderFieldFlag = bs.NextBit();
                    ProgramPacketSequenceCounterFlag = bs.NextBit();
                    P_StdBufferFlag = bs.NextBit();
                    // The three reserved bits are consumed so that PesExtensionFlag2 is read from
                    // the last bit of the flag byte.
                    bs.NextBits(3);  // reserved
                    PesExtensionFlag2 = bs.NextBit();
                    if (PesPrivateDataFlag)
                    {
                        // Sixteen units, matching the 128-bit PES_private_data field at eight bits
                        // a byte.
                        PesPrivateData = bs.GetBuffer(16);
                    }
                    if (PackHeaderFieldFlag)
                    {
                        PackFieldLength = bs.NextBits(8);
                        // The size comes from the length just read, so a length of 0 asks for an
                        // empty block and 255 is the largest possible.
                        PackField = bs.GetBuffer(PackFieldLength);
                    }
                    // Two bytes in all: marker, 7-bit counter, marker, the identifier bit and the
                    // 6-bit stuffing length.
                    if (ProgramPacketSequenceCounterFlag)
                    {
                        Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x1434) /* Marker must be 1 */);
                        ProgramPacketSequenceCounter = bs.NextBits(7);
                        Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x14A4) /* Marker must be 1 */);
                        Mpeg1_Mpeg2_Identifier = bs.NextBit();
                        OriginalStuffLength = bs.NextBits(6);
                    }
                    // Two bytes in all: the fixed '01', the scale bit and the 13-bit size.
                    if (P_StdBufferFlag)
                    {
                        Precondition.Evaluate(bs.NextBits(2) == 0b01, LanguageManager.Translate(nameof(PesPacket), 0x153A) /* Marker must be '01' */);
                        P_StdBufferScale = bs.NextBit();
                        P_StdBufferSize = bs.NextBits(13);
                    }
                    if (PesExtensionFlag2)
                    {
                        Precondition.Evaluate(bs.NextBit(), LanguageManager.Translate(nameof(PesPacket), 0x159E) /* Marker must be 1 */);
                        // Seven bits, so the loop below skips between 0 and 127 bytes.
                        long PesExtensionFieldLength = bs.NextBits(7);
                        // Each extension byte is read and discarded. A length of 0 reads nothing.
                        for (int i = 0; i < PesExtensionFieldLength; i++)
                        {
                            bs.NextBits(8);  // reserved
                        }
                    }
                }

                // Measures how far the optional fields moved the read position from the point
                // saved after PesHeaderDataLength.
                long headerDataPos = GetPositionDeltaRelativeTo(headerDataStartPos);
                // Whatever remains of the declared header length is stuffing. For example, if
                // PesHeaderDataLength is 8 and the PTS-only block moved the position by 5, then 3
                // stuffing bytes are skipped.
                long stuffing_byte_count = PesHeaderDataLength - headerDataPos;
                // When the optional fields ran past the declared length the count is negative, and
                // the loop runs zero times.
                for (int i = 0; i < stuffing_byte_count; i++)
                {
                    bs.NextBits(8);  // stuffing_byte
                }
            }
        }

        /// <summary>
        /// Keeps the first PTS seen for each PID in the map shared through tsStruct. It never
        /// overwrites an existing entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFirstPts(long pts)
        {
            // The key check makes the earliest call for a PID win, so a later packet on the same
            // PID leaves the stored value as it is.
            if (!tsStruct.FirstPtsMap.ContainsKey(PacketPID))
            {
                tsStruct.FirstPtsMap[PacketPID] = pts;
            }
        }

        /// <summary>
        /// Joins all payload buffers into one, in the same order as the Payload list. An empty list
        /// returns a new, empty buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OffsetBuffer<byte> GetAssembledFrame()
        {
            // Starts from an empty buffer so the loop can treat every element the same way,
            // including the first.
            var result = new OffsetBuffer<byte>();
            foreach (var frame in Payload)
            {
                // The result of Append is assigned back, so the next iteration builds on the
                // combined buffer and not on the previous one.
                result = result.Append(frame);
            }
            return result;
        }
    }
}
