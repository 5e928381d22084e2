using GarriTor.Container;
using System;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// The H264TransformPackage class encompasses the collection
    /// of objects needed to create one sample for an MP4 file representing one H264 encoded
    /// frame. This package includes all data needed for either encapsulating a sample
    /// in a video MP4 file or fragmenting
    /// </summary>
    public class H264TransformPackage
    {
        // Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public H264TransformPackage()
        {
            // The list starts empty, so callers can add frame buffers without a null check.
            FrameData = new List<MediaBuffer<byte> > ();
        }
        
        // Properties
        /// <summary>
        /// Array with pps data
        /// </summary>
        public byte[] Pps { get; set; }

        /// <summary>
        /// List with data used for creating a sample
        /// </summary>
        public List<MediaBuffer<byte> > FrameData;

        /// <summary>
        /// Array with sps data
        /// </summary>
        public byte[] Sps { get; set; }
    }
}
