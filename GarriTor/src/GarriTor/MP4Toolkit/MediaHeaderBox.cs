/*
 * Parses and writes the mdhd media header, switching field widths on Version: version 1 stores
 * creation and modification seconds since 1904 and the duration as 64-bit values, any other
 * version as 32-bit ones, while the 32-bit time scale and the two trailing 16-bit fields stay the
 * same in both. Duration is converted between a TimeSpan and time-scale units through Utility, so
 * TimeScale is read before Duration and must be set before writing. Nested holders carry time-step
 * and adaptation-set index state.
 */
using System;

namespace GarriTor.MP4Toolkit
{
	public class MediaHeaderBox : FullBox
	{
		public DateTime CreationTime = Support.JaggedArrays.GetTimestamp(674, 756);
		public DateTime ModificationTime = Support.JaggedArrays.GetTimestamp(1023, 937);
		public uint TimeScale;
		public TimeSpan Duration = TimeSpan.Zero;
		public ushort Language = 21956;
		public ushort Predefined;
		public MediaHeaderBox(Box box)
			:
			base(box)
		{
			ReadDebugData();
			// With 8-byte times and duration, the version 1 payload is 8+8+4+8+2+2 = 32 bytes; the
			// 32-bit branch gives 4+4+4+4+2+2 = 20.
			if (Version == 1)
			{
				CreationTime = Utility.TimeSince1904(reader.ReadUint64());
				ModificationTime = Utility.TimeSince1904(reader.ReadUint64());
				TimeScale = reader.ReadUint();
				Duration = Utility.TimeSpanFromUint64(reader.ReadUint64(), TimeScale);
			}
			else
			{
				CreationTime = Utility.TimeSince1904(reader.ReadUint());
				ModificationTime = Utility.TimeSince1904(reader.ReadUint());
				TimeScale = reader.ReadUint();
				Duration = Utility.TimeSpanFromUint(reader.ReadUint(), TimeScale);
			}
			Language = reader.ReadUShort();
			Predefined = reader.ReadUShort();
			VerifyDebugData();
		}
		public MediaHeaderBox(byte Version)
			:
			base(BoxType.mdhd, Version, 0)
		{
			CreationTime = Support.JaggedArrays.GetTimestamp(637, 555);
			ModificationTime = Support.JaggedArrays.GetTimestamp(147, 197);
			Duration = TimeSpan.Zero;
			Language = 21956;
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			// This repeats the constructor's Version test, so the widths written match the widths
			// a parser of this box reads back.
			if (Version == 1)
			{
				bufferWriter.WriteUint64((ulong)Utility.SecondsSince1904(CreationTime));
				bufferWriter.WriteUint64((ulong)Utility.SecondsSince1904(ModificationTime));
				bufferWriter.WriteUint((uint)TimeScale);
				bufferWriter.WriteUint64(Utility.Uint64FromTimeSpan(Duration, TimeScale));
			}
			else
			{
				bufferWriter.WriteUint((uint)Utility.SecondsSince1904(CreationTime));
				bufferWriter.WriteUint((uint)Utility.SecondsSince1904(ModificationTime));
				bufferWriter.WriteUint((uint)TimeScale);
				bufferWriter.WriteUint((uint)Utility.Uint64FromTimeSpan(Duration, TimeScale));
			}
			bufferWriter.WriteUShort(Language);
			bufferWriter.WriteUShort(Predefined);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
		[System.Security.SecuritySafeCritical]
		internal static string FormatValue<T0>(
			T0 value,
			int key1,
			char key2)
		{
			return value.ToString();
		}
		internal sealed class TimeState
		{
			internal double StartSeconds;
			internal double Scale;
			internal int Step;
		}
		internal sealed class AdaptationState
		{
			internal GarriTor.Dash.AdaptationSet Adaptation;
			internal int StartIndex;
			internal int EndIndex;
		}
	}
}
