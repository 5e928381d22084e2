namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// foramt versions for sound tracks
    /// QTFFChap2.pdf - page 131
    /// </summary>
    public class QtSoundDescriptionV1
    {
        //uses in audio samples 'mp4a'
        public uint SamplesPerPacket;	//Samples per packet
        /// <summary>
        /// Fields follow the 32-bit layout of the version 1 sound description extension.
        /// </summary>
        public uint BytesPerPacket;	    //Bytes per packet
        public uint BytesPerFrame;	    //Bytes per frame
        public uint BytesPerSample;	    //Bytes per sample
    }

    /// <summary>
    /// This box is the terminator of other boxes. It's not really a box, but the 4 bytes 0 that marks the end of another box container. 
    /// </summary>
    public class TerminationBox : Box
    {
        public TerminationBox(Box box)
            : base(box)
        {
        }
    }
}
