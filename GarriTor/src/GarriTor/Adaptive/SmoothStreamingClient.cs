/*
 * Fetches a Smooth Streaming manifest and drives chunk retrieval for each stream it lists. Init
 * starts a background manifest thread, waits for its first download attempt, then builds one
 * adaptive track per stream index and starts a chunk thread. The two threads coordinate through
 * two auto-reset events: one asks for a manifest download, the other reports that an attempt
 * finished. The parsed manifest is shared under a lock on the instance. For live presentations the
 * chunk thread requests a refresh about every five seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

using GarriTor.Adaptive.Common;
using GarriTor.Adaptive.SmoothStreaming;

namespace GarriTor.Adaptive
{
  public class SmoothStreamingClient : IDisposable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private readonly IMeasuredDownloader downloader;
    /// <summary>
    /// Set by the manifest thread after each attempt; being auto-reset, each Set releases one
    /// waiter, either Start or the chunk thread.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private readonly AutoResetEvent manifestDownloadCompleteEvent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private readonly AutoResetEvent manifestDownloadEvent;

    public List<SmoothStreamingAdaptiveTrackInfo> AdaptiveTracks;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private Thread chunkRetrieverThread;
    /// <summary>
    /// Set by Start and not cleared by Stop, so a second Init on the same instance returns false.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool isInitialized;
    /// <summary>
    /// Loop condition for both threads; Stop clears it to end them.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private bool isRunning;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private Thread manifestManagerThread;

    [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal string ManifestUrl;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] internal string PresentationUrl;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)] private SmoothStreamingMedia smoothStreamingMediaLocked;

    /// <summary>
    /// The passed downloader replaces the default MeasuredHttpDownloader only when it is non-null.
    /// </summary>
    public SmoothStreamingClient(string presentationUrl, string manifestUrl, IMeasuredDownloader measuredDownloader = null)
    {
      downloader = new MeasuredHttpDownloader();
      manifestDownloadCompleteEvent = new AutoResetEvent(false);
      manifestDownloadEvent = new AutoResetEvent(false);
      AdaptiveTracks = new List<SmoothStreamingAdaptiveTrackInfo>();

      PresentationUrl = presentationUrl;
      ManifestUrl = manifestUrl;

      if (measuredDownloader != null)
      {
        downloader = measuredDownloader;
      }
    }

    /// <summary>
    /// The manifest thread replaces the whole object while other threads read it, so every access
    /// goes through the instance lock and readers get either the old or the new manifest.
    /// </summary>
    private SmoothStreamingMedia SmoothStreamingMedia
    {
      get
      {
        lock (this)
        {
          return smoothStreamingMediaLocked;
        }
      }

      set
      {
        lock (this)
        {
          smoothStreamingMediaLocked = value;
        }
      }
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~SmoothStreamingClient()
    {
      Dispose(false);
    }

    #endregion

    /// <summary>
    /// Returns false if already initialized, or if no manifest with stream indices was parsed; in
    /// that case the manifest thread stays alive but the chunk thread is not started.
    /// </summary>
    public bool Init()
    {
      if (isInitialized)
      {
        return false;
      }

      Start();

      if (SmoothStreamingMedia?.StreamIndices == null)
      {
        return false;
      }

      foreach (var streamIndex in SmoothStreamingMedia.StreamIndices)
      {
        // Each track gets its own downloader from Spawn rather than sharing the client's.
        var trackInfo = new SmoothStreamingAdaptiveTrackInfo(this, streamIndex) { MeasuredDownloader = downloader.Spawn() };

        AdaptiveTracks.Add(trackInfo);

        // Quality levels are added lowest bitrate first, so levels of 3000000, 300000 and 1500000
        // are added as 300000, 1500000, 3000000.
        foreach (var qualityLevel in streamIndex.QualityLevels.OrderBy(q => q.Bitrate))
        {
          trackInfo.AddQualityLevel(qualityLevel);
        }
      }

      chunkRetrieverThread = new Thread(ChunkRetrieverThreadProc) { Name = "ChunkRetriever", IsBackground = true };
      chunkRetrieverThread.Start();

      return true;
    }

    private void Start()
    {
      lock (this)
      {
        if (isInitialized)
        {
          throw new Exception("Call Stop first");
        }

        // Set before the thread starts so its while check passes on entry.
        isRunning = true;

        // Pre-setting the event makes the thread's first WaitOne return at once, so the first
        // download starts without another signal.
        manifestDownloadEvent.Set();

        manifestManagerThread = new Thread(ManifestManagerProc) { Name = "ManifestManager", IsBackground = true };
        manifestManagerThread.Start();

        isInitialized = true;
      }

      // Blocks until the manifest thread signals that it has finished a manifest download attempt.
      // The wait has no timeout and WaitOne() without one only returns true; Init checks whether
      // a manifest was actually parsed.
      if (!manifestDownloadCompleteEvent.WaitOne())
      {
        isRunning = false;

        throw new OperationCanceledException("Manifest download failed");
      }
    }

    /// <summary>
    /// The event is set after clearing isRunning to wake the manifest thread from WaitOne so it can
    /// see the flag and exit before Join; the chunk thread exits after finishing its current pass.
    /// </summary>
    private void Stop()
    {
      if (!isInitialized)
      {
        return;
      }

      isRunning = false;

      manifestDownloadEvent.Set();

      manifestManagerThread.Join();

      if (chunkRetrieverThread != null)
      {
        chunkRetrieverThread.Join();
      }

      lock (this)
      {
        foreach (var adaptiveStream in AdaptiveTracks)
        {
          adaptiveStream.Adaptations.Clear();
          adaptiveStream.ClearSamples();
        }

        AdaptiveTracks.Clear();
      }
    }

    internal StreamIndex FindStreamIndex(string name)
    {
      return SmoothStreamingMedia.StreamIndices.Find(i => i.Name == name);
    }

    internal QualityLevel FindQualityLevel(StreamIndex index, uint bitrate)
    {
      return index.QualityLevels.Find(q => q.Bitrate == bitrate);
    }

    internal StreamFragment FindFragmentByTime(StreamIndex index, ulong chunkTimestamp)
    {
      // Returns the first fragment in list order whose time is at or after the timestamp: with
      // times 0, 20000000 and 40000000, a timestamp of 10000000 gives the fragment at 20000000,
      // and one past the last time gives null.
      return index.StreamFragments.Find(f => f.Time >= chunkTimestamp);
    }

    internal StreamFragment FindFragmentByRunningNumber(StreamIndex index, ulong runningNumber)
    {
      return index.StreamFragments.Find(f => f.RunningNumber == runningNumber);
    }

    private void ManifestManagerProc()
    {
      while (isRunning)
      {
        // Released by Start, by Stop, or by the chunk thread asking for a live refresh.
        manifestDownloadEvent.WaitOne();

        // Stop sets the event only to wake this thread, so the flag is checked again before
        // downloading.
        if (!isRunning)
        {
          break;
        }

        System.IO.MemoryStream manifestStream = null;
        try
        {
          manifestStream = downloader.Download(ManifestUrl);
        }
        catch (System.Net.WebException)
        {
          Trace.WriteLine("Manifest could not be downloaded");
        }

        // The event is set after every attempt, so waiters on manifestDownloadCompleteEvent are
        // released even when the download fails or returns nothing.
        if (manifestStream != null)
        {
          Trace.WriteLine("Manifest Downloaded");

          // XDocument.Load reads from the current position, so the stream is rewound first.
          manifestStream.Position = 0;

          XElement parsedManifest = null;
          try
          {
            // Element returns null when the root is not named SmoothStreamingMedia, which leaves
            // the previous manifest in place.
            parsedManifest = XDocument.Load(manifestStream).Element("SmoothStreamingMedia");
          }
          catch (XmlException)
          {
            Trace.WriteLine("Manifest could not be parsed");
          }

          if (parsedManifest != null)
          {
            var updatedSmoothStreamingMedia = new SmoothStreamingMedia(parsedManifest);
            SmoothStreamingMedia = updatedSmoothStreamingMedia;
          }

        }

        manifestDownloadCompleteEvent.Set();
      }

      Trace.WriteLine("Manifest manager stopped");
    }

    private void ChunkRetrieverThreadProc()
    {
      Stopwatch manifestSw = new Stopwatch();

      manifestSw.Start();

      while (isRunning)
      {
        // The chunk thread blocks until the refresh attempt ends, then restarts the stopwatch so
        // the next five-second interval counts from after the refresh.
        if (manifestSw.ElapsedMilliseconds >= 5000 && SmoothStreamingMedia.IsLive)
        {
          Trace.WriteLine("Signalling manager that its time to check for mew manifest");
          manifestDownloadEvent.Set();
          manifestDownloadCompleteEvent.WaitOne();
          manifestSw = Stopwatch.StartNew();

          Trace.WriteLine("Woken up after manifest event");
        }

        // Each pass asks every active track for its next chunk; inactive tracks are skipped.
        foreach (var adaptiveStream in AdaptiveTracks)
        {
          if (adaptiveStream.Active)
          {
            adaptiveStream.GetNextChunk();
          }
        }
      }

      Trace.WriteLine("Chunk retriever stopped");
    }

    /// <summary>
    /// Only the disposing path stops the threads; the finalizer path does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Stop();
      }
    }
  }
}
