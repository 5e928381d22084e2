using System;
using System.IO;
using GarriTor.Container;
#pragma warning disable 1591,0169
namespace Codec
{
	/// <summary>
	/// 字节流读取器，按大端字节序(Big Endian)读取整数、浮点数和可变长度数值。
	/// </summary>
	internal sealed class BitStreamReader
	{
		/// <summary>
		/// 内部读取器。
		/// </summary>
		private BinaryReader reader;
		
		/// <summary>
		/// 通过本类读取的字节数目。
		/// </summary>
		private long bytesRead;
		
		/// <summary>
		/// 常量数组。用于转换有符号的可变长度整数。
		/// </summary>
		private readonly long[] signedOffsets=new long[]{
			// 2^6-1,2^13-1,
			0x3F,0x1FFF,
			// 2^20-1,2^27-1,
			0xFFFFF,0x7FFFFFF,
			// 2^34-1,2^41-1,
			0x3FFFFFFFFL,0x1FFFFFFFFFFL,
			// 2^48-1,2^55-1,
			0xFFFFFFFFFFFFL,0x7FFFFFFFFFFFFFL};

		/// <summary>
		/// 初始化<seealso cref="BitStreamReader"/>类的新实例。
		/// </summary>
		public BitStreamReader(System.IO.BinaryReader O)
		{
			// 初始化
			reader=O;
		}
		
		/// <summary>
		/// 获取内部流的位置。
		/// </summary>
		/// <value>内部流的位置。</value>
		public long Position{get{return reader.BaseStream.Position;}
			// Moving the position does not change the byte count reported by GetOffset.
			set{reader.BaseStream.Position=value;}}
		
		/// <summary>
		/// 获取内部流的末尾位置。
		/// <para>System.IO.Stream.Length</para>
		/// </summary>
		/// <value>内部流的末尾位置。</value>
		public long Length{get{return reader.BaseStream.Length;}}
		/// <summary>
		/// 返回一个字节，由8位构成。
		/// </summary>
		/// <returns>返回一个字节，由8位构成。</returns>
		public byte ReadByte()
		{
			// The count rises before the read, so a read that fails at end of stream is still
			// counted.
			this.bytesRead++;
			return reader.ReadByte();
		}
		/// <summary>
		/// 以数组形式返回指定数目的字节，每个字节由8位构成。
		/// </summary>
		/// <param name="number">要返回的字节数目。</param>
		/// <returns>以数组形式返回指定数目的字节，每个字节由8位构成。</returns>
		public byte[] ReadBytes(long number)
		{
			// The requested number is counted even if the stream returns fewer bytes.
			this.bytesRead+=number;
			return reader.ReadBytes((int)number);
		}
		
		/// <summary>
		/// 获取通过本类读取的字节数目。
		/// </summary>
		/// <returns>通过本类读取的字节数目。</returns>
		public long GetOffset()
		{
			return this.bytesRead;
		}
		
		/// <summary>
		/// 以无符号整数，读取指定的字节数目，按大端字节序编码(Big Endian)。
		/// </summary>
		/// <param name="byteNumber">要读取的字节数目。</param>
		/// <returns>返回读取的整数值。</returns>
		public long ReadFixedBits(int byteNumber)
		{
			// Example: bytes 01 02 give 258. Zero bytes give 0; past eight bytes the leading bytes
			// are shifted out of the long.
			long ouInt64=0;
			int i=0;
			while(i<byteNumber)
			{
				if(i>0)
				{
					// 移位
					ouInt64<<=8;
				}
				
				ouInt64+=ReadByte();
				i++;
			}
			
			return ouInt64;
		}
		/// <summary>
		/// 使用无符号整数，以大端字节序(Big Endian)读取指定的字节数目。
		/// </summary>
		/// <param name="byteNumber">要读取的字节数目。</param>
		/// <returns>返回读取的整数值。</returns>
		public long ReadVariableBits(long byteNumber)
		{
			long ouInt64=0;
			long i=0;
			while(i<byteNumber)
			{
				if(i>0)
				{
					// 移位
					ouInt64<<=8;
				}
				
				ouInt64+=ReadByte();
				i++;
			}
			
			return ouInt64;
		}
		/// <summary>
		/// 返回可变长度的无符号整数。
		/// <para>首字节的前导零个数决定了后续字节的数目，长度标记位不计入结果。</para>
		/// </summary>
		/// <returns>读取值。</returns>
		public long ReadExpandableLength()
		{
			// 定义有变量。
			byte totle=reader.ReadByte();
			// This method reads from the inner reader directly, so GetOffset does not include its
			// bytes.
			byte bitAnd=0x80;
			long refValue=0;
			int oneByte=1;
			
			#region 读取前导零。
			// 寻找第一个为1的位。
			while(bitAnd!=0&&(totle&bitAnd)!=bitAnd)
			{
				// 下一个字节。
				oneByte++;
				// 向右移动一位。
				bitAnd>>=1;
			}
			#endregion
			
			// 去掉长度标记位。
			refValue=totle-bitAnd;
			// 移动的剩余位数。
			int yu=8;
			
			#region 处理值
			// Example: 41 23 has one leading zero, so two bytes; removing the 0x40 marker leaves
			// 1, then (1<<8)+0x23 = 291. A first byte of 0 leaves bitAnd at 0 and reads eight more
			// bytes.
			for(int i=1;i<oneByte;i++)
			{
				// 先乘，后加法。
				totle=reader.ReadByte();
				refValue=refValue<<yu;
				refValue+=totle;
			}
			#endregion
			
			return refValue;
		}
		/// <summary>
		/// 返回可变长度的有符号整数。
		/// <para>返回值的算法：读取值减去 2^(7*字节数-1)-1。</para>
		/// </summary>
		/// <returns>读取值。</returns>
		public long ReadSignedLength()
		{
			// 定义有变量。
			byte totle=reader.ReadByte();
			// These bytes also bypass the count kept for GetOffset.
			byte bitAnd=0x80;
			long refValue=0;
			int oneByte=1;
			
			#region 读取前导零。
			// 寻找第一个为1的位。
			while(bitAnd!=0&&(totle&bitAnd)!=bitAnd)
			{
				// 下一个字节。
				oneByte++;
				// 向右移动一位。
				bitAnd>>=1;
			}
			#endregion
			
			// 去掉长度标记位。
			refValue=totle-bitAnd;
			// 移动的剩余位数。
			int yu=8;
			
			#region 处理值
			// The subtracted offset is 2^(7n-1)-1 for n bytes, so 80 gives 0-63 = -63 and BF gives
			// 63-63 = 0. A nine-byte value reuses the last entry.
			for(int i=1;i<oneByte;i++)
			{
				// 先乘，后加法。
				totle=reader.ReadByte();
				refValue=refValue<<yu;
				refValue+=totle;
			}
			#endregion
			
			// 转换。
			return refValue-signedOffsets[oneByte<=signedOffsets.Length?oneByte-1:signedOffsets.Length-1];
		}
		/// <summary>
		/// 以整数的形式读取指定的字节数目。
		/// <para>按大字节序(Big Endian)返回。</para>
		/// </summary>
		/// <param name="number">要读取的字节数目。</param>
		/// <returns>返回已指定个数量字节的整数形式。</returns>
		public long ReadBitCount(int number)
		{
			// 定义变量。
			int i;
			// Same big-endian result as ReadFixedBits, but the bytes bypass the count kept for
			// GetOffset.
			int n=number+1;
			long ouInt64=0;
			byte some;
			
			// 开始读取。
			for(i=1;i<n;i++)
			{
				some=reader.ReadByte();
				ouInt64<<=8;
				ouInt64+=some;
			}
			
			return ouInt64;
		}
		
		/// <summary>
		/// 以整数的形式读取指定的字节数目。
		/// </summary>
		/// <remarks>
		/// <para>按大字节序(Big Endian)返回。</para>
		/// </remarks>
		/// <param name="number">要读取的字节数目。</param>
		/// <returns>返回已指定个数量字节的整数形式。</returns>
		public long ReadUnsignedBits(int number)
		{
			// 定义变量。
			int i;
			// Same as ReadBitCount; these bytes are not counted by GetOffset either.
			int n=number+1;
			long ouInt64=0;
			byte some;
			
			// 开始读取。
			for(i=1;i<n;i++)
			{
				some=reader.ReadByte();
				ouInt64<<=8;
				ouInt64+=some;
			}
			
			return ouInt64;
		}
		
		/// <summary>
		/// 以浮点数的形式读取指定的字节数目，按大端字节序(Big Endian)。
		/// </summary>
		/// <param name="number">要读取的字节数目 8/4。</param>
		/// <returns><seealso cref="System.Double"/> 类型</returns>
		public double ReadFloatOfSize(long number)
		{
			object value=0;
			
			// Only 4 and 8 are accepted; size 4 returns here and any other size throws.
			if(number==(long)4)
			{
				// 单精度浮点数
				value=this.ReadBytes(4);
				// Reversing puts the big-endian bytes in the order BitConverter expects on a
				// little-endian machine.
				Array.Reverse((byte[])value);
				return System.BitConverter.ToSingle((byte[])value,0);
			}
			else if(number==(long)8)
			{
				// 双精度浮点数。
				value=this.ReadBytes(8);
				Array.Reverse((byte[])value);
			}
			else
			{
				// 其他尺寸暂不支持。
				throw new Exception(GarriTor.Rtsp.RTSPManager.Ⴜ(920999876,8,13L,20));
			}
			
			return System.BitConverter.ToDouble((byte[])value,0);
		}
		
		/// <summary>
		/// 返回带长度前缀的原始字节。
		/// </summary>
		/// <remarks>
		/// <para>首字节的前导零个数决定了后续字节的数目。</para>
		/// <para>返回的字节包含首字节本身（含长度标记位）。</para>
		/// </remarks>
		/// <returns>返回可变长度的字节值。</returns>
		public byte[] ReadPrefixedBytes()
		{
			//首字节。
			byte ouInt8=this.ReadByte();
			// Same length rule as ReadExpandableLength, but the bytes go through ReadByte and are
			// counted; a first byte of 0 yields nine bytes.
			byte nextByte=128;
			int coutBytes=1;
			while(nextByte!=0&&(ouInt8&nextByte)!=nextByte)
			{
				// 有下一个字节。
				coutBytes++;
				nextByte>>=1;
			}
			byte[] re=new byte[coutBytes];re[0]=ouInt8;
			for(int i=1;i<coutBytes;i++)
			{
				re[i]=ReadByte();
			}
			return re;
		}
		
		/// <summary>
		/// 返回当前位置相对于指定位置的距离。
		/// </summary>
		/// <param name="byteNumber">参照位置。</param>
		/// <returns>Int64类型的结果。</returns>
		public long RemainingFrom(long byteNumber)
		{
			// Negative when the reference lies after the current position.
			return this.Position-byteNumber;
		}
	}
}
