/*
 * Allocates jagged arrays with every inner row created up front, turns a string into a
 * zero-terminated byte array, and wraps WebClient.OpenRead; two nested structs group related
 * fields.
 */
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace Codec
{
	internal static class ArrayFactory
	{
		public static PacketInfo[][] CreateJaggedArray(int rows, int columns)
		{
			PacketInfo[][] array = new PacketInfo[rows][];
			for (int i = 0; i < rows; i++)
			{
				array[i] = new PacketInfo[columns];
			}
			return array;
		}

		public static int[][] CreateIntMatrix(int rows, int columns)
		{
			int[][] array = new int[rows][];
			for (int i = 0; i < rows; i++)
			{
				array[i] = new int[columns];
			}
			return array;
		}

		public static Block3[][] CreateObjectMatrix(int rows, int columns)
		{
			Block3[][] array = new Block3[rows][];
			for (int i = 0; i < rows; i++)
			{
				array[i] = new Block3[columns];
			}
			return array;
		}

		/// <summary>
		/// Every level is allocated, so array[d][r][c] is usable for any in-range index; a zero
		/// dimension gives empty arrays, not nulls.
		/// </summary>
		public static float[][][] CreateFloatCube(int depth, int rows, int columns)
		{
			float[][][] array = new float[depth][][];
			for (int i = 0; i < depth; i++)
			{
				array[i] = new float[rows][];
				for (int j = 0; j < rows; j++)
				{
					array[i][j] = new float[columns];
				}
			}
			return array;
		}

		public static float[][] CreateFloatMatrix(int rows, int columns)
		{
			float[][] array = new float[rows][];
			for (int i = 0; i < rows; i++)
			{
				array[i] = new float[columns];
			}
			return array;
		}

		/// <summary>
		/// Each char is cut to its low byte, so only code points below 256 survive intact; the
		/// result is one byte longer than the text and ends in 0, so an empty string yields a
		/// single zero byte.
		/// </summary>
		public static byte[] EncodeAscii(string text)
		{
			byte[] array = new byte[text.Length + 1];
			int index = 0;
			for (; index < text.Length; index++)
			{
				array[index] = (byte)text[index];
			}
			array[index] = 0;
			return array;
		}

		internal static Stream OpenReadStream<T0, T1>(T1 client, T0 address, int key1, int key2) where T0 : class where T1 : WebClient
		{
			// The address is cast through object to string, so a T0 that is not a string at
			// runtime throws InvalidCastException.
			return client.OpenRead((string)(object)address);
		}

		/// <summary>
		/// LayoutKind.Auto lets the runtime reorder these fields, so no fixed byte layout can be
		/// assumed.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct SegmentInfo
		{
			internal ChannelTables Palette;

			internal int Start;

			internal int Length;
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct AppendixHolder
		{
			internal GarriTor.Sdp.IMessageAppendix Appendix;
		}
	}
}
