/*
 * Describes the protocol-buffer envelope for each Cast message, with routing ids, a namespace and
 * either a text or a binary payload; GetResponseType reads the message kind out of the text
 * payload.
 */
using System;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using ProtoBuf;

namespace GarriTor.Devices.Chromecast.CastV2
{
	[ProtoContract]
	[Serializable]
	public class CastMessage
	{
		/// <summary>
		/// The ProtoMember numbers set the wire order, so declaring the fields in a different order
		/// has no effect on encoding.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "destination_id")]
		public string DestinationId;

		[ProtoMember(4, IsRequired = true, Name = "namespace")]
		public string Namespace;

		[ProtoMember(7, IsRequired = false, Name = "payload_binary")]
		public byte[] PayloadBinary;

		[ProtoMember(5, IsRequired = true, Name = "payload_type")]
		public int PayloadType;

		[ProtoMember(6, IsRequired = false, Name = "payload_utf8")]
		public string PayloadUtf8;

		[ProtoMember(1, IsRequired = true, Name = "protocol_version")]
		public int ProtocolVersion;

		[ProtoMember(2, IsRequired = true, Name = "source_id")]
		public string SourceId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetResponseType()
		{
			// The text payload is parsed as untyped JSON and its "type" property is read
			// dynamically. No particular shape is checked, so a payload that is not JSON throws
			// here.
			object obj = JsonConvert.DeserializeObject(PayloadUtf8);
			return (string)((dynamic)obj).type;
		}
	}
}
