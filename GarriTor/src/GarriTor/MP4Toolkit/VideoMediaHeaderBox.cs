using System;
using System.Linq;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Video Media Header Box
    /// </summary>
    public class VideoMediaHeaderBox: FullBox
    {
        #region Data fields

        /// <summary>
        /// graphics mode which specifies a composition mode for this video track.
        /// A value of 0 copies the video image over the graphics or background.
        /// </summary>
        public ushort GraphicsMode;

        /// <summary>
        /// a group of three unsigned short values defining the red, green, and blue
        /// colors for the GraphicsMode value.
        /// May be used for dither images when sorting algorithms are at work.
        /// </summary>
        public ushort[] OpColor = new ushort[]{0,0,0};

        #endregion

        #region Ctors

        /// <summary>
        /// a new instance of the VideoMediaHeaderBox class
        /// </summary>
        /// <param name="box">The box to read from.</param>
        public VideoMediaHeaderBox(Box box)
            :
            base(box)
        {
            // Field order matters: the graphics mode comes first, then the three colour values,
            // matching what WriteBox emits.
            this.GraphicsMode = reader.ReadUShort();
            // Reads as many values as OpColor already holds, so the field initializer fixes the
            // count at three.
            this.OpColor = reader.ReadUShortBuffer(this.OpColor.Length);
        }

        /// <summary>
        /// Initialize a new instance of the VideoMediaHeaderBox class
        /// </summary>
        /// <param name="Version">The box version.</param>
        /// <param name="Flags">The box flags.</param>
        public VideoMediaHeaderBox(byte Version, uint Flags)
            :
            base(BoxType.vmhd, Version, Flags)
        {
            // Writing needs exactly three colour values, and a fresh zeroed array gives that.
            this.OpColor = new ushort[3];
        }

        #endregion

        #region To MP4 streams

        /// <summary>
        /// Write to MP4 stream
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            // The body is built in its own writer and handed to the base class, which can then
            // prefix the header with the final size.
            var w = new MP4StreamWriter();
            w.WriteUShort(this.GraphicsMode);
            w.WriteUShortBuffer(this.OpColor);
            // Bytes already in the host writer are appended after this box's own fields.
            w.ReadFrom(hostWriter);
            return base.WriteBox(w);
        }

        #endregion
    }
}
