using System;
using System.Collections.Generic;

namespace GarriTor.Devices
{
    /// <summary>
    /// Shares one capture device among several clients: a frame fetched once is handed to every
    /// client that asks within one frame duration.
    /// </summary>
    public class CaptureDeviceMulticastProvider
    {
        private readonly List<CaptureDeviceMulticastProviderClient> clients;
        private DateTime lastFrameUpdate;

        private MediaBuffer<byte> currentFrame;
        private TimeSpan frameDuration;
        internal VideoCaptureDeviceFormat SelectedMetrics;
        internal TransformDelegate TransformFunction;

        public CaptureDeviceMulticastProvider(ICaptureDevice captureDevice, VideoCaptureDeviceFormat selectedMetrics, TransformDelegate transformFunction)
        {
            clients = new List<CaptureDeviceMulticastProviderClient>();
            lastFrameUpdate = DateTime.MinValue;
            frameDuration = TimeSpan.Zero;

            this.CaptureDevice = captureDevice;
            this.SelectedMetrics = selectedMetrics;
            this.TransformFunction = transformFunction;
        }

        public ICaptureDevice CaptureDevice { get; internal set; }

        public bool Start()
        {
            // For 30 fps this gives about 33.3 ms. Until Start runs, frameDuration is zero and
            // every request fetches a new frame.
            frameDuration = TimeSpan.FromMilliseconds(1000 / (double) SelectedMetrics.Framerate);
            return true;
        }

        public void Stop()
        {
        }

        public virtual CaptureDeviceMulticastProviderClient AddClient(CaptureDeviceMulticastProviderClient client)
        {
            lock (this)
            {
                // Parent is set under the lock so a client is never in the list without its owner
                // link.
                client.Parent = this;
                clients.Add(client);
                return client;
            }
        }

        public virtual void RemoveClient(CaptureDeviceMulticastProviderClient client)
        {
            lock (this)
            {
                client.Parent = null;
                // Removes by Id, so every registered entry with the same Id goes, not just this
                // instance.
                clients.RemoveAll(p => client.Id == p.Id);
            }
        }

        protected internal virtual MediaBuffer<byte> GetNextFrame(CaptureDeviceMulticastProviderClient sender)
        {
            // A null frame forces a fetch regardless of time, so the first request always reaches
            // the device.
            if (DateTime.UtcNow - lastFrameUpdate >= frameDuration || currentFrame == null)
            {
                currentFrame = CaptureDevice.GetFrame();
                lastFrameUpdate = DateTime.UtcNow;
                return currentFrame;
            }

            return currentFrame;
        }
    }
}
