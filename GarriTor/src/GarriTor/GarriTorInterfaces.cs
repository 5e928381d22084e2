/*
 * Defines the reader, writer and transform contracts of the media pipeline, and the metadata and
 * factory contracts of codec plug-ins. Readers and writers both offer Init from a file name or
 * from a stream and work track by track. A codec module creates ITransform instances that expose
 * an output queue.
 */
namespace GarriTor
{
    using System;
    using System.Collections.Generic;

    public interface IReader : IDisposable
    {
        System.TimeSpan Position
        {
            get;
            set;
        }

        System.Collections.Generic.List<TrackInfo> Tracks
        {
            get;
        }

        /// <summary>
        /// Returns the next frame for one track; GetTrackStatus reports whether that track is fine,
        /// at its end or short of data.
        /// </summary>
        MediaBuffer<byte> GetNextFrame(TrackInfo track);
        TrackStatus GetTrackStatus(TrackInfo trackInfo);
        bool Init(string fileName);
        bool Init(System.IO.Stream inputStream);
    }

    public interface IWriter : IDisposable
    {
        TrackInfo AddTrack(TrackInfo track);
        void EndTrack(TrackInfo track);
        bool Init(string filename);
        bool Init(System.IO.Stream inputStream);
        bool WriteTrack(TrackInfo track, MediaBuffer<Byte> inputBuffer);
    }

    public interface ITransform
    {
        MediaBufferCollection<MediaBuffer<Byte>> OutputQueue { get; }
        CodecOperationStatus Transform(MediaBuffer<Byte> inputBuffer);
    }

    namespace Additional.Plugins
    {
        public enum MediaSuiteExtensionVendor
        {
            Amd,
            Nvidia,
            Intel,
            Software,
            Generic,
            GarriTor
        }

        public enum MediaSuiteExtensionOperationDomain
        {
            Protocol,
            Video,
            Audio,
            Media,
            Codec,
            Encode
        }

        public enum MediaSuiteExtensionOperationType
        {
            Encoder,
            Decoder,
            Convert
        }

        /// <summary>
        /// Describes a plug-in by display name, description, version string, vendor, operation
        /// domain, operation type and the name it implements.
        /// </summary>
        public interface IMediaSuiteModuleInfo
        {
            string DisplayName { get; }
            string Description { get; }
            string Version { get; }
            MediaSuiteExtensionVendor Vendor { get; }
            MediaSuiteExtensionOperationDomain OperationDomain { get; }
            MediaSuiteExtensionOperationType OperationType { get; }
            string Implements { get; }
        }

        /// <summary>
        /// Marks a plug-in module; its metadata has the members of IMediaSuiteModuleInfo.
        /// </summary>
        public interface IMediaSuiteModuleExtension
        {
        }

        // Codec API

        public interface ICodecModule : IMediaSuiteModuleExtension
        {
            /// <summary>
            /// Each call creates a codec transform instance.
            /// </summary>
            ITransform CreateInstance();
        }
    }
}
