/*
 * Bundles a buffer of frame bytes with the channel configuration, sample frequency and
 * decoder-specific byte array that go with it; each property reads and writes its field directly,
 * without validation.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.MP4;

public class AacTransformPackage
{
    /// <summary>
    /// These attributes hide the backing fields from the debugger and editor, so only the matching
    /// properties show.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private int channelConfig;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private byte[] decSpec;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private MediaBuffer<byte> frameData;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private int sampleFrequency;

    public int ChannelConfig
    {
        get
        {
            return channelConfig;
        }
        set
        {
            channelConfig = value;
        }
    }

    /// <summary>
    /// The array is kept by reference, so later changes the caller makes to it are seen here.
    /// </summary>
    public byte[] DecSpec
    {
        get
        {
            return decSpec;
        }
        set
        {
            decSpec = value;
        }
    }

    public MediaBuffer<byte> FrameData
    {
        get
        {
            return frameData;
        }
        set
        {
            frameData = value;
        }
    }

    public int SampleFrequency
    {
        get
        {
            return sampleFrequency;
        }
        set
        {
            sampleFrequency = value;
        }
    }

    /// <summary>
    /// Null arguments are stored as given.
    /// </summary>
    public AacTransformPackage(int channelConfig, byte[] decSpec, MediaBuffer<byte> frameData, int sampleFrequency)
    {
        ChannelConfig = channelConfig;
        DecSpec = decSpec;
        FrameData = frameData;
        SampleFrequency = sampleFrequency;
    }

    /// <summary>
    /// Leaves the array and buffer null and both integers zero until set.
    /// </summary>
    public AacTransformPackage()
    {
    }
}
