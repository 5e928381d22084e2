/*
 * Carries a media item's description, streaming URL and file size as a data-contract value type
 * for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace GarriTor.iBase
{
    [DataContract]
    public struct MediaEventDS
    {
        [DataMember]
        public string               Description;
        [DataMember]
        public string           StreamingUrl;
        [DataMember]
        public Int64                FileSize;
    }
}
