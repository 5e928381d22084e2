using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace GarriTor.MotionJpeg
{
    // HTTP JPEG stream source
    public class HttpJpegSource : HttpMotionJpegSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HttpJpegSource"/> class.
        /// </summary>
        public HttpJpegSource(string url, string username, string password)
            : base(url, new NetworkCredential(username, password))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpJpegSource"/> class.
        /// </summary>
        public HttpJpegSource(string url)
            : base(url)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpJpegSource"/> class.
        /// </summary>
        protected HttpJpegSource(string url, NetworkCredential credentials)
            : base(url, credentials)
        {
        }

        #region Overrides
        // Worker task that fetches one JPEG picture after another until cancelled
        protected override async Task WorkerTaskProc()
        {
            // Our content stream
            Stream stream = null;

            // Each pass issues a new request and reads one whole picture, so a response is
            // expected to hold a single JPEG.
            while (!CancellationTokenSource.Token.IsCancellationRequested)
            {
                // Create our HttpWebRequest
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                // Check if we have credentials
                if (Credentials != null)
                {
                    // Credentials are set per request, because a new HttpWebRequest is created on
                    // every pass.
                    httpWebRequest.Credentials = Credentials;
                }
                // Get our response from the web.
                WebResponse webResponse;
                try
                {
                    webResponse = httpWebRequest.GetResponse();
                }
                catch (WebException)
                {
                    break;
                }
                // Get our content stream of our WebResponse
                stream = webResponse.GetResponseStream();

                // Create our byte[] buffer
                var camMem = new byte[PictureBufferSize];
                // Reset our length count
                int totaldataLen = 0;

                // Read until the picture is complete or we are cancelled
                while (!CancellationTokenSource.Token.IsCancellationRequested)
                {
                    // When cancellation happens mid-read, the exception is swallowed and the loop
                    // condition then ends the read.
                    try
                    {
                        // packets
                        if (stream != null)
                        {
                            // At most PictureBufferSize bytes are read per picture; once the
                            // buffer is full the count asked for is zero, so a larger picture is
                            // cut short.
                            var byteLen = await stream.ReadAsync(camMem, totaldataLen, PictureBufferSize - totaldataLen, CancellationTokenSource.Token);

                            // If we have received no data, the picture is complete.
                            if (byteLen == 0)
                                break;

                            // Update our data we have read so far
                            totaldataLen += byteLen;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }

                // Close this pass's stream, which also releases its response
                stream?.Close();

                // A cancelled or empty read still decodes whatever partial data arrived, as long
                // as at least one byte was read.
                if (totaldataLen != 0)
                {
                    // Increment our total frames received
                    FramesReceived++;
                    // Update our totalBytes received
                    BytesReceived += totaldataLen;
                    // Create our new picture object from our MemoryStream
                    Bitmap bitmap;
                    try
                    {
                        bitmap = (Bitmap)Image.FromStream(new MemoryStream(camMem, 0, totaldataLen));
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    // Call our New Frame event handler, so we can draw our image.
                    OnNewFrame(new MJpegSourceNewFrameEventArgs(bitmap));

                    // Clear out our client image byte[]
                    camMem = null;
                }
            }

            // Call the overloaded OnStopped handler.
            this.OnStopped(new MJpegSourceStoppedEventArgs());
        }
        #endregion
    }
}
