using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GALVETIX.Swift.Backbone
{
    /// <summary>
    /// Byte encodings of the Swift event-logic image: variable-length integers (7 bits a byte,
    /// most significant group first, high bit set on every byte but the last), zigzag signed
    /// integers, fixed-size endian writers and the CRC-16 of commands.
    /// </summary>
    public static class SwiftFormatter
    {
        public static void PackU32var(Stream stream, uint value)
        {
            var groups = new Stack<byte>();
            do
            {
                groups.Push((byte)(value & 0x7F));
                value >>= 7;
            } while (value != 0);
            while (groups.Count > 1)
                stream.WriteByte((byte)(groups.Pop() | 0x80));
            stream.WriteByte(groups.Pop());
        }

        /// <summary>Reads back what PackU32var wrote.</summary>
        public static uint UnpackU32var(Stream stream)
        {
            uint value = 0;
            int b;
            do
            {
                b = stream.ReadByte();
                if (b < 0) throw new EndOfStreamException();
                value = (value << 7) | (uint)(b & 0x7F);
            } while ((b & 0x80) != 0);
            return value;
        }

        /// <summary>Signed values are zigzag-mapped (0, -1, 1, -2 ... to 0, 1, 2, 3 ...) and then packed.</summary>
        public static void PackS32var(Stream stream, int value)
        {
            PackU32var(stream, (uint)((value << 1) ^ (value >> 31)));
        }

        /// <summary>Length in UTF-16 code units as a uintvar, then the code units big-endian.</summary>
        public static void PackUnicodeString(Stream stream, string value)
        {
            var bytes = Encoding.BigEndianUnicode.GetBytes(value ?? string.Empty);
            PackU32var(stream, (uint)(bytes.Length / 2));
            stream.Write(bytes, 0, bytes.Length);
        }

        public static void WriteBeUInt16(Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        public static void WriteBeUInt32(Stream stream, uint value)
        {
            WriteBeUInt16(stream, (ushort)(value >> 16));
            WriteBeUInt16(stream, (ushort)value);
        }

        public static void WriteLeUInt16(byte[] array, int offset, ushort value)
        {
            array[offset] = (byte)value;
            array[offset + 1] = (byte)(value >> 8);
        }

        /// <summary>CRC-16/CCITT: polynomial 0x1021, initial value 0xFFFF, no reflection.</summary>
        public static int calc_crc16(byte[] array, int offset, int length)
        {
            var crc = 0xFFFF;
            for (var i = offset; i < offset + length; i++)
            {
                crc ^= array[i] << 8;
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }
    }

    public static class GeoHelper
    {
        /// <summary>Centroid of the polygon's area (mean of the points when the area is zero); null without points.</summary>
        public static GALVETIX.PrivaZa.Objects.SwiftGeoPoint GetPolygonCenter(IList<GALVETIX.PrivaZa.Objects.SwiftGeoPoint> points)
        {
            if (points == null || points.Count == 0) return null;
            double area = 0, cx = 0, cy = 0;
            for (var i = 0; i < points.Count; i++)
            {
                var p = points[i];
                var q = points[(i + 1) % points.Count];
                var cross = p.Longitude * q.Latitude - q.Longitude * p.Latitude;
                area += cross;
                cx += (p.Longitude + q.Longitude) * cross;
                cy += (p.Latitude + q.Latitude) * cross;
            }
            if (Math.Abs(area) < 1e-12)
                return new GALVETIX.PrivaZa.Objects.SwiftGeoPoint(points.Average(p => p.Latitude), points.Average(p => p.Longitude));
            area *= 0.5;
            return new GALVETIX.PrivaZa.Objects.SwiftGeoPoint(cy / (6 * area), cx / (6 * area));
        }
    }
}
