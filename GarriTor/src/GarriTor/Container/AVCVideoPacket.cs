namespace GarriTor.Container
{
    /// <summary>
    /// Stores the packet type and composition time of one AVC video packet.
    /// </summary>
    public class AVCVideoPacket
    {
        public AVCPacketType AVCType;

        public int CompositionTime;
    }
}
