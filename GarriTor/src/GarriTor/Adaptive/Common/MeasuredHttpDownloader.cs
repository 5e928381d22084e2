using System;
using System.Net;
using System.IO;
namespace GarriTor.Adaptive.Common
{
	/// <summary>
	/// Downloads whole resources into memory and keeps a running throughput estimate for bitrate
	/// decisions.
	/// </summary>
	internal class MeasuredHttpDownloader : IMeasuredDownloader
	{
		private double averageBytesPerSecond;

		/// <summary>
		/// It downloads the supplied url and measures the average download speed
		/// </summary>
		/// <param name="url">The url to be downloaded</param>
		/// <returns>It returns the downloaded bytes as a stream</returns>

		public MemoryStream Download(string url)
		{
			var downloader = new WebClient();
			MemoryStream data;
			// UTC is used so that clock adjustments for local time do not distort the measured
			// duration.
			DateTime time = DateTime.UtcNow;
			try
			{
				// The stream wraps the downloaded array, so the whole body is held in memory
				// before the timing ends.
				data = new MemoryStream(downloader.DownloadData(url));
			}
			finally
			{
				downloader.Dispose();
			}
			TimeSpan diff = DateTime.UtcNow - time;
			// Example: 1,000,000 bytes in 0.5 s gives 2,000,000 bytes per second.
			long bytesPerSeconds = (long)(data.Length / diff.TotalSeconds);
			this.Update(bytesPerSeconds);
			return data;
		}

		/// <summary>
		/// It gets the average bytes per second downloaded.
		/// </summary>

		public long AverageBytesPerSecond
		{
			get
			{
				return (long)this.averageBytesPerSecond;
			}
		}

		public IMeasuredDownloader Spawn()
		{
			return new MeasuredHttpDownloader();
		}

		/// <summary>
		/// Updates the averageBytesPerSecond with the bytesPerSeconds downloaded and the previousBytesPerSeconds passed
		/// </summary>
		/// <param name="bytesPerSeconds">The byte per seconds downloaded at the current download</param>

		private void Update(long bytesPerSeconds)
		{
			var previousBytesPerSeconds = (long)this.averageBytesPerSecond;
			// With no previous rate the first measurement becomes the average directly.
			if (previousBytesPerSeconds == 0)
			{
				this.averageBytesPerSecond = bytesPerSeconds;
				return;
			}
			// Moves the average by one sixteenth of the gap; a rate of 3,200 against a previous
			// average of 1,600 adds 100. The previous value is the current average.
			var d = (bytesPerSeconds - previousBytesPerSeconds) / 16d;
			this.averageBytesPerSecond += d;
		}
	}
}
