/*
 * Contracts for adaptive streaming: a downloader that fetches a URL into memory, spawns another
 * downloader and reports its throughput, and a client that lists and selects bitrates.
 */
namespace GarriTor.Adaptive.Common
{
    using System.Collections.Generic;
    using System.IO;

    public interface IMeasuredDownloader
    {
        MemoryStream Download(string url);

        IMeasuredDownloader Spawn();

        long AverageBytesPerSecond { get; }
    }

    public interface IAdjustableBitrate
    {
        IEnumerable<uint> GetBitrates();

        void SelectBitrate(uint bitrate);

        long AverageBitrate { get; }
    }
}
