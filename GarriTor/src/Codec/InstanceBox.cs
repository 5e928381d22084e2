/*
 * Describes one kind of decodable element: its identifying byte payload, its element kind, the
 * DecodedValue type to build for it and an optional extra constructor argument. MatchesPayload
 * tests incoming id bytes against the payload, and CreateInstance builds the value object by
 * reflection.
 */
using System;
using System.Net.Sockets;
using System.Security;
using GarriTor.Container;
namespace Codec
{
	internal sealed class InstanceBox
	{
		[SecuritySafeCritical]
		internal static void SetSendBufferSize<T0>(T0 socket, int size, short first, char second) where T0 : Socket
		{
			socket.SendBufferSize = size;
		}

		public override string ToString()
		{
			return string.Format(StringResources.Ⴅ(1, null, 964001157), this.elementKind);
		}

		/// <summary>
		/// The constructor is picked by argument count: with state set, targetType needs a
		/// constructor taking (InstanceBox, state); otherwise one taking only the InstanceBox. The
		/// result is null if the created object is not a DecodedValue.
		/// </summary>
		public DecodedValue CreateInstance()
		{
			if (this.targetType == null)
			{
				throw new Exception(string.Format(GarriTor.Rtp.RTPReceiver.Ⴍ(0, typeof(Dsp.Marker), 672284259), this.elementKind));
			}
			DecodedValue decodedValue;
			if (this.state != null)
			{
				decodedValue = (Activator.CreateInstance(this.targetType, new object[]
				{
					this,
					this.state
				}) as DecodedValue);
			}
			else
			{
				decodedValue = (Activator.CreateInstance(this.targetType, new object[]
				{
					this
				}) as DecodedValue);
			}
			return decodedValue;
		}

		public bool MatchesPayload(byte[] id)
		{
			// Arrays of different lengths never match, so the loop below can index both arrays
			// safely.
			if (id.Length == this.payload.Length)
			{
				for (int i = 0; i < id.Length; i++)
				{
					if (id[i] != this.payload[i])
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public byte[] payload;

		public ElementType elementKind;

		public Type targetType;

		public object state;
	}
}
