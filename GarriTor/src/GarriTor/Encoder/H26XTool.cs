using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

using System.IO;
using System.ServiceModel.Channels;
using System.ComponentModel;
using GarriTor.Decoder;

namespace GarriTor.Encoder
{
    /// <summary>
    /// This class is a helper class for handling access units of AVC or HEVC bitstreams.
    /// It can extract parameter sets and expand storage format access units to byte-stream format. 
    /// </summary>
    public class H264AccessUnitTool
    {
        #region Private Var
        /// <summary>
        /// 存储长度值或开始码的尺寸(以字节为单位)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int lengthSize;
        /// <summary>
        /// 缺省起始码
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] startCode;
        #endregion
        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="avcConfiguration">AVC配置缓冲区</param>
        public H264AccessUnitTool(byte[] avcConfiguration)
        {
            //缺省4字节数据长度
            lengthSize = 4;
            //3字节起始码
            startCode = new byte[] { 0, 0, 1 };
            //检查AVC配置数据是否存在
            if (avcConfiguration == null) return;
            //分析AVC配置数据
            ExtractParameterSet(avcConfiguration, 0, avcConfiguration.Length);
        }
        #endregion
        #region Public Method
        /// <summary>
        /// 获取或设置开始码
        /// </summary>
        public byte[] StartCode
        {
            get { return startCode; }
            set { startCode = value; }
        }
        /// <summary>
        /// 获取或设置(NAL单元的数据大小-1)
        /// </summary>
        public int LengthSizeMinusOne
        {
            get { return lengthSize - 1; }
            set { lengthSize = value + 1; }
        }
        /// <summary>
        /// 扩展存储格式(长度前缀格式) 输入到一个字节流格式输出
        /// </summary>
        /// <param name="input">输入数据</param>
        /// <returns>字节流数据</returns>
        public Stream ExpandStorageAccessUnit(Stream input)
        {
            #region Check Arguments
            if (input == null) return null;
            // Inputs no longer than one length field plus a byte hold no NAL data and yield null,
            // as do null inputs.
            if (input.Length < lengthSize + 1) return null;
            #endregion
            MemoryStream output;
            byte[] nalUnit;
            int length;
            int consumed;
            //为数据分配内存空间
            output = new MemoryStream((int)input.Length);
            consumed = 0;
            // The loop stops one byte before the end, so a single trailing byte is never read as a
            // length field.
            while (input.Position < input.Length - 1)
            {
                //读取每一个NAL单元的大小
                length = GetLength(input);
                //检查nalu的大小是否匹配
                if (length > input.Length || length <= 0) return null;
                //分配内存空间
                nalUnit = new byte[length];
                //Read the NAL unit
                input.Read(nalUnit, 0, length);
                //Write the start code followed by the NAL unit to the output stream
                output.Write(StartCode, 0, StartCode.Length);
                // Each NAL unit grows by StartCode.Length minus lengthSize bytes. With a 3-byte
                // start code and 4-byte lengths the output is one byte shorter per unit than the
                // input.
                output.Write(nalUnit, 0, length);
                //Increment counter
                consumed += StartCode.Length + length;
            }
            //调整数据流的大小
            output.Position = 0;
            // The MemoryStream was sized to the input length, so trimming to the bytes written
            // keeps its Length equal to the real output.
            output.SetLength(consumed);
            //返回数据流
            return output;
        }
        /// <summary>
        /// 解帧(Storage format Access Unit)
        /// </summary>
        /// <param name="input">输入数据帧</param>
        /// <returns>数据帧</returns>
        public MediaBuffer<byte> ExpandStorageAccessUnit(MediaBuffer<byte> input)
        {
            #region Check Arguments
            if (input == null) return null;
            // Config packages pass through unchanged and never update the parameter sets.
            if (input.PackageType == PackageType.Config) return input;
            #endregion
            MemoryStream  input2;
            Stream output;
            MediaBuffer<byte> buffer;

            input2 = new MemoryStream(input.Buffer.Array, input.Buffer.Offset, input.Buffer.Count);
            output = ExpandStorageAccessUnit(input2);
            // Null from the stream overload means the buffer did not parse as length-prefixed
            // units. It is returned unchanged, and read as an avcC record only when it starts with
            // the record's configuration version 1.
            if (output == null)
            {
                //处理配置数据
                if (input.Buffer.Count > 0 && input.Buffer[0] == 1)
                    ExtractParameterSet(input.Buffer.Array, input.Buffer.Offset, input.Buffer.Count);
                //返回配置数据
                return input;
            }
            buffer = new MediaBuffer<byte>(new byte[output.Length], input.StartTime, input.EndTime) { PackageType = input.PackageType, IsKeyFrame = input.IsKeyFrame };
            // The expanded stream was rewound to 0 before it was returned, so this read starts at
            // its first byte.
            output.Read(buffer.Buffer.Array, 0, (int)output.Length);
            return buffer;
        }
        /// <summary>
        /// 读取avc配置信息
        /// </summary>
        /// <param name="avcC">输入数据缓冲区</param>
        /// <param name="offset">开始位置</param>
        /// <param name="count">数据尺寸</param>
        /// <returns></returns>
        public MediaBuffer<byte> ExtractParameterSet(byte[] avcC, int offset, int count)
        {
            // Reads an avcC record and returns every SPS and then every PPS, each after a start
            // code, in one buffer. It also sets the length-field size as a side effect.
            Container.MP4.MP4StreamReader reader;
            byte[] sps, pps;
            byte[] parameterSet;
            byte sequenceParameterSetNumber, pictureParameterSetNumber;
            ushort sequenceParameterSetLength, pictureParameterSetLength;

            //创建配置流
            reader = new Container.MP4.MP4StreamReader(new MemoryStream(avcC, offset, count));
            //缺省配置字段
            reader.ReadByte();
            // The first four bytes are skipped without checks. In avcC these are the version, the
            // profile, the compatibility flags and the level.
            reader.ReadByte();
            reader.ReadByte();
            reader.ReadByte();
            //获取长度字节
            LengthSizeMinusOne = (int)(byte)((byte)(reader.ReadByte() << 6) >> 6);

            sps = null;
            pps = null;
            // Only the low 5 bits count the SPS entries. The top 3 bits are reserved.
            sequenceParameterSetNumber = (byte)(reader.ReadByte() & 0x1F);
            //读取SPS
            for (int i = 1; i <= sequenceParameterSetNumber; i++)
            {
                sequenceParameterSetLength = reader.ReadUShort();
                // A second and later SPS follows the ones before after a start code. The same
                // holds for the PPS loop below.
                sps = sps == null ? reader.ReadByteBuffer(sequenceParameterSetLength) : sps.Concat(StartCode).Concat(reader.ReadByteBuffer(sequenceParameterSetLength)).ToArray();

            }
            pictureParameterSetNumber = reader.ReadByte();
            //读取PPS
            for (int i = 1; i <= pictureParameterSetNumber; i++)
            {
                pictureParameterSetLength = reader.ReadUShort();
                pps = pps == null ? reader.ReadByteBuffer(pictureParameterSetLength) : pps.Concat(StartCode).Concat(reader.ReadByteBuffer(pictureParameterSetLength)).ToArray();
            }
            //检查SPS和PPS是否存在
            if (sps == null || pps == null) return null;
            //分配内存
            parameterSet = new byte[sps.Length + pps.Length + (2 * StartCode.Length)];
            //将SPS复制到目标数据缓冲区
            Array.Copy(StartCode, 0, parameterSet, 0, StartCode.Length);
            Array.Copy(sps, 0, parameterSet, StartCode.Length, sps.Length);
            //将PPS复制到目标数据缓冲区
            Array.Copy(StartCode, 0, parameterSet, sps.Length + StartCode.Length, StartCode.Length);
            Array.Copy(pps, 0, parameterSet, sps.Length + (2 * StartCode.Length), pps.Length);
            //生成配置数据
            return new MediaBuffer<byte>(parameterSet);
        }
        #endregion
        #region Private Method
        /// <summary>
        /// 获取数据长度
        /// </summary>
        /// <param name="input">输入数据流</param>
        /// <returns></returns>
        private int GetLength(Stream input)
        {
            // Reads lengthSize bytes in big-endian order. A 4-byte value with the top bit set
            // becomes negative, and callers reject it.
            int result = 0;
            for (int i = 0; i < lengthSize; i++)
            {
                result <<= 8;
                // At end of stream ReadByte returns -1, which sets every bit of the result. The
                // length becomes -1 and is rejected.
                result |= input.ReadByte();
            }
            return result;
        }
        #endregion
    }
    /// <summary>
    /// This class implements an HEVC Access Unit tool, which can extract NAL unit offsets given a byte buffer.
    /// </summary>
    public class H265AccessUnitTool
    {
        /// <summary>
        /// Constructs a new H265AccessUnitTool object
        /// </summary>
        /// <param name="hvcc">The decoder configuration record for this access unit. This value can be null.</param>
        public H265AccessUnitTool(HevcDecoderConfigurationRecord hvcc)
        {
            // A null record falls back to 4-byte length fields.
            if (hvcc != null)
                LengthSize = (int)hvcc.LengthSizeMinusOne + 1;
            else
                LengthSize = 4;
        }
        #region Public Property
        /// <summary>
        /// NAL单元长度字段的尺寸(以字节为单位)
        /// </summary>
        [DefaultValue(4)]
        public int LengthSize
        {
            get { return lengthSize; }
            set { lengthSize = value; }
        }
        #endregion
        #region Public Method
        /// <summary>
        /// Gets a list indicating the location of individual Nal units inside the buffer.
        /// </summary>
        /// <param name="inputBuffer">The buffer to read</param>
        /// <returns>A collection containing the location of the individual Nal units</returns>
        public List<H265NalOffset> GetNalOffsets(OffsetBuffer<byte> inputBuffer)
        {
            List<H265NalOffset> nalOffsets;
            MemoryStream offsetBufferStream;
            long offset;
            int length;

            nalOffsets = new List<H265NalOffset>();
            offsetBufferStream = inputBuffer.ToMemoryStream();

            while (offsetBufferStream.Position < offsetBufferStream.Length - 1)
            {
                length = GetLength(offsetBufferStream);
                offset = offsetBufferStream.Position;
                // Stops at a negative length or one that runs past the buffer. Units found before
                // that point are still returned, so a damaged buffer gives a partial list.
                if (length < 0 || length > offsetBufferStream.Length - offset) break;
                nalOffsets.Add(new H265NalOffset(offset, length));
                // Skips past the payload so the next read lands on the next length field.
                offsetBufferStream.Position = offsetBufferStream.Position + length;
            }

            return nalOffsets;
        }
        #endregion
        #region Private Method
        /// <summary>
        /// 获取数据长度
        /// </summary>
        /// <param name="input">输入数据流</param>
        /// <returns></returns>
        private int GetLength(Stream input)
        {
            int result = 0;
            for (int i = 0; i < LengthSize; i++)
            {
                result <<= 8;
                result |= input.ReadByte();
            }
            return result;
        }
        #endregion
        #region PrivateVar
        /// <summary>
        /// 存储长度值或开始码的尺寸(以字节为单位)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int lengthSize;
        #endregion
    }
    /// <summary>
    /// 此对象表示nal单元的偏移量和计数。
    /// </summary>
    public sealed class H265NalOffset
    {
        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="offset">偏移量</param>
        /// <param name="count">NAL单元计数</param>
        internal H265NalOffset(long offset, int count)
        {
            // Offset is counted from the start of the stream made by ToMemoryStream and points
            // past the length field. Count is the NAL payload size.
            this.Offset = offset;
            this.Count = count;
        }
        #endregion
        #region Public Property
        public long Offset
        {
            get { return offset; }
            internal set { offset = value; }
        }
        public int Count
        {
            get { return count; }
            internal set { count = value; }
        }
        #endregion
        #region PrivateVar
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long offset;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int count;
        #endregion
    }
}
