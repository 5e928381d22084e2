/*
 * Parses individual EBML elements from a BitStreamReader: each reader first calls ReadSize, then
 * decodes its data as laced frames, a date, a string or a scaled duration and keeps the result in
 * public fields. FragmentParser splits a block into child FragmentParser objects by lacing kind
 * and keeps the leftover bytes as Payload. DurationReader needs a TimecodeScale sibling already
 * parsed under its Parent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using GarriTor.Container;

namespace Support
{
	internal class FragmentParser
		: Element
	{
		public byte[] Payload;
		public List<FragmentParser> Children2;
		public bool IsFlagged;
		public short SequenceNumber;
		public long Position;
		public FourStateMode Kind;
		public static int InstanceCount;
		protected byte Flags;
		/// <summary>
		/// Hides the inherited Size: this field holds the value from ReadExpGolomb and is copied to
		/// each laced child, while base.Size stays the byte length that bounds every CheckLength
		/// call.
		/// </summary>
		public new long Size=-1L;
		public FragmentParser(ElementDescriptor root)
		{
			Descriptor=root;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			long curPos;
			int frameCount;
			long[] lenlist;
			byte[] data;
			FragmentParser p;
			this.ReadSize(io);
			// Offsets below count from here, so io.Position-curPos is the number of element bytes
			// already consumed.
			curPos=io.Position;
			Size=io.ReadExpGolomb();
			SequenceNumber=(short)io.ReadBits(2);
			Flags=(byte)io.ReadBitsChecked(1);
			lacingKind:
			Kind=(FourStateMode)((Flags>>1)&3);
			IsFlagged=((Flags&8)==8);
			if (Kind==FourStateMode.Value2)
			{
				//fixed size lacing
				frameCount=(int)io.ReadBitsChecked(1);
				CheckLength(frameCount,int.MaxValue-1);
				long remaining=base.Size-io.BytesUntil(curPos);
				CheckLength(remaining,base.Size);
				// frameCount is one less than the number of frames; 300 remaining bytes with
				// frameCount 2 give three frames of 100 bytes each, by integer division.
				long frameSize=remaining/(frameCount+1);
				Children2=new List<FragmentParser>();
				for (int i=0;i<=frameCount;i++)
				{
					data=ReadBytesAt(io,frameSize);
					p=new FragmentParser(ElementIdMap.GetDescriptor(ElementType.Block));
					p.Size=Size;
					p.SequenceNumber=SequenceNumber;
					p.Kind=FourStateMode.Value0;
					p.IsFlagged=IsFlagged;
					p.Payload=data;
					Children2.Add(p);
				}
			}
			else if (Kind==FourStateMode.Value3)
			{
				//EBML coded
				frameCount=(int)io.ReadBitsChecked(1);
				CheckLength(frameCount,int.MaxValue-1);
				lenlist=new long[frameCount+1];
				// frame lens first
				long first=io.ReadExpGolomb();
				CheckLength(first,base.Size);
				long previous=first,total=first;
				lenlist[0]=first;
				for (int i=1;i<frameCount;i++)
				{
					// Each length after the first is read as a delta added to the previous length.
					long len=io.ReadMaskedBits()+previous;
					CheckLength(len,base.Size);
					lenlist[i]=len;
					previous=len;
					total+=len;
				}
				// The last frame takes whatever is left: with base.Size 100, 5 bytes consumed and
				// lengths 20 and 30, it gets 100-5-50=45 bytes.
				lenlist[frameCount]=base.Size-(io.Position-curPos)-total;
				CheckLength(lenlist[frameCount],base.Size);
				Children2=new List<FragmentParser>();
				// frame attributes
				for (int i=0;i<=frameCount;i++)
				{
					data=ReadBytesAt(io,lenlist[i]);
					p=new FragmentParser(ElementIdMap.GetDescriptor(ElementType.Block));
					p.Size=Size;
					p.SequenceNumber=SequenceNumber;
					p.Kind=FourStateMode.Value0;
					p.IsFlagged=IsFlagged;
					p.Payload=data;
					Children2.Add(p);
				}
			}
			else if (Kind!=FourStateMode.Value0)
				throw new NotSupportedException(NumericHelpers.FormatPair<object,string>(GarriTor.Dash.DashReader.DecodeString(1192959360,6,30),Kind,635,551));
			// Element bytes not consumed above become Payload; for an unlaced block that is all
			// data after the header fields.
			long rest=base.Size-(io.Position-curPos);
			CheckLength(rest,base.Size);
			Payload=ReadBytesAt(io,rest);
			return ThreeStateKind.Value0;
		}
		/// <summary>
		/// Negative or above-limit values throw InvalidDataException; zero and a value exactly
		/// equal to limit pass.
		/// </summary>
		private static void CheckLength(long value,long limit)
		{
			if (value<0L||value>limit) throw new InvalidDataException("Invalid block lacing size.");
		}
		static FragmentParser()
		{
		}
	}

	internal sealed class TimestampReader
		: Element
	{
		public DateTime BaseDate=new DateTime(2001,1,1);
		public TimestampReader(ElementDescriptor root)
		{
			Descriptor=root;
		}
		/// <summary>sets BaseDate to the date read from the element
		/// </summary>
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			long nanoseconds;
			DateTime dt;
			this.ReadSize(io);
			// The integer counts nanoseconds from the base date; dividing by 100 gives .NET ticks,
			// so 1,000,000,000 becomes 10,000,000 ticks, one second later, and remainders below
			// 100 ns are dropped.
			nanoseconds=io.ReadUInt64(Size);
			dt=new DateTime(2001,1,1,0,0,0,0);
			BaseDate=GarriTor.MP4Toolkit.HintMaxRate.AddTicksToDate(ref dt,nanoseconds/100L,686,'\u02DA');
			return ThreeStateKind.Value0;
		}
		[StructLayout(LayoutKind.Auto)]
		internal struct TimeRecord
		{
			internal double Scale;
			internal long Ticks;
			internal double Percent;
			internal DateTime Moment;
			internal string Label;
		}
	}

	internal sealed class ScalarReader
		: Element
	{
		public ScalarReader()
		{
			Name=GarriTor.Network.UPnpMappingOperation.DecodeString(25,363467109,2);
			Descriptor=ElementIdMap.GetDescriptor(ElementType.DocType);
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			Name=ReadString(io,base.Size);
			return ThreeStateKind.Value0;
		}
		internal static double ComputeSeconds(ref TimeSpan span,short first,char second)
		{
			return span.TotalSeconds;
		}
		/// <summary>
		/// text and value must be strings, otherwise the as casts give null and the call throws;
		/// both short parameters are unused.
		/// </summary>
		internal static int IndexOfText<T0,T1>(T0 text,T1 value,int startIndex,short first,short second) where T0 : class where T1 : class
		{
			return (text as string).IndexOf(value as string,startIndex);
		}
	}

	internal sealed class DurationReader
		: Element
	{
		private TimeSpan duration;

		public DurationReader()
		{
			Descriptor=ElementIdMap.GetDescriptor(ElementType.Duration);
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			double seconds;
			double ts;
			Element scale;
			this.ReadSize(io);
			seconds=io.ReadDouble(Size);
			// TimecodeScale must already be parsed under the same Parent, or this throws.
			scale=Parent.FindChild(ElementType.TimecodeScale);
			if (scale==null) throw new Exception(DecodeContext.DecodeString(null,1018956596,null,5));
			// For example 1000 with a TimecodeScale of 1,000,000 gives 10,000,000, truncated to
			// long before BlockInfo.ToTimeSpan converts it.
			ts=seconds*(scale as TimecodeScaleElement).TimecodeScale/100d;
			duration=BlockInfo.ToTimeSpan((long)ts,'\u0302',845);
			return ThreeStateKind.Value0;
		}
	}

	internal sealed class EbmlHeaderReader
		: Element
	{
		public EbmlHeaderReader()
		{
			Descriptor=ElementIdMap.GetDescriptor(ElementType.EbmlHeader);
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			this.ParseElement(io);
			return ThreeStateKind.Value0;
		}
		internal sealed class HeaderState
		{
			internal int ReadVersion;
			internal int MaxSizeLength;
			internal bool HasDocType;
			internal int MaxIdLength;
			internal bool IsDocTypeRead;
			internal HeaderState()
			{
			}
		}
	}
}
