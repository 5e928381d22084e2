#define FRAMEWORK

using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Drawing;

namespace GarriTor.MotionJpeg
{
    /// <summary>
    /// Mjpeg video source, which connects to remote mjpeg or im camera
    /// </summary>
    public class HttpMJpegSource : HttpMotionJpegSource
    {
        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="url">URL param</param>
        /// <param name="username">Username param</param>
        /// <param name="password">Password param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpMJpegSource(string url, string username, string password) : base(url, new NetworkCredential(username, password))
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="url">URL param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpMJpegSource(string url) : base(url)
        {
        }
        /// <summary>
        /// Destructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~HttpMJpegSource()
        {
            // The finalizer cancels the worker so that a source which is collected while running
            // stops reading from the network.
            Stop();
        }
        #endregion

        #region base methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="url">URL param</param>
        /// <param name="credentials">Credentials param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HttpMJpegSource(string url, NetworkCredential credentials) : base(url, credentials)
        {
        }

        /// <summary>
        /// Override worker thread method
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override async Task WorkerTaskProc()
        {
            // This marker, the blank line that ends a part's headers, is searched for only in the
            // first 100 bytes after each frame separator, and the picture data starts right after it.
            byte[] JPEG_EYE_CATCHER = ToByteArray("\r\n\r\n");
            Stream responseStream = null;
            // This method carries Conditional("FRAMEWORK"), so calls to it exist only while the
            // FRAMEWORK symbol at the top of the file is defined.
            ToggleAllowUnsafeHeaderParsing(false);
            // The outer loop opens a new request each time the inner read loop ends, until
            // cancellation is requested.
            while (!CancellationTokenSource.Token.IsCancellationRequested)
            {
                // The previous connection's stream, which also releases its response, is closed
                // before reconnecting.
                responseStream?.Close();
                var request = (HttpWebRequest)WebRequest.Create(Url);
                if (Credentials != null)
                {
                    request.Credentials = Credentials;
                }
                WebResponse response;
                try
                {
                    response = request.GetResponse();
                }
                catch (WebException e) when (e.Message.Contains("417 (Expectation Failed)"))
                {
                    // After a 417 response, this switches the marker, turns on lenient header
                    // parsing for the whole process and retries with a fresh request.
                    JPEG_EYE_CATCHER = ToByteArray("СГИ");
                    ToggleAllowUnsafeHeaderParsing(true);
                    continue;
                }
                catch (Exception)
                {
                    // Any other request failure ends the worker, and Stopped is raised below.
                    break;
                }
                string contenttype = response.ContentType;
                // A content type that starts with "text" is taken as a wrong URL. The exception
                // ends the task without raising Stopped, so the token is cancelled first.
                if (contenttype.IndexOf("text", StringComparison.Ordinal) == 0)
                {
                    CancellationTokenSource.Cancel();
                    response.Close();
                    const string ErrorMessage = "Связь написана в неверном формате. Пожалуйста, проверьте URL или обратитесь к тех. поддержку.";
                    throw (new Exception(ErrorMessage));
                }
                ASCIIEncoding encoding = new ASCIIEncoding();
                // The part separator comes from the content type header and is forced to begin
                // with "--", the form the separator takes inside the body.
                string FRAME_SEPARATOR_T = contenttype.Substring(contenttype.IndexOf("boundary=", 0, StringComparison.Ordinal) + 9);
                if (!FRAME_SEPARATOR_T.StartsWith("--", StringComparison.Ordinal))
                {
                    FRAME_SEPARATOR_T = "--" + FRAME_SEPARATOR_T;
                }
                byte[] FRAME_SEPARATOR = encoding.GetBytes(FRAME_SEPARATOR_T);
                byte[] JPEG_TERMINATOR = ToByteArray(FRAME_SEPARATOR_T ?? "");
                responseStream = response.GetResponseStream();
                // Each read fills at most PictureBufferSize bytes (64000 by default). Position is
                // reset to 0 after every read, so each read starts at the front of the buffer.
                byte[] buffer = new byte[PictureBufferSize];
                int position = 0;
                MemoryStream mStream = new MemoryStream();
                while (!CancellationTokenSource.Token.IsCancellationRequested)
                {
                    int count = 0;
                    try
                    {
                        if (responseStream != null)
                        {
                            // The read takes the token, so Stop can interrupt a blocked read. The
                            // cancellation catch then falls back to the loop condition, which
                            // exits.
                            count = await responseStream.ReadAsync(buffer, position, PictureBufferSize - position, CancellationTokenSource.Token);
                        }
                        // Zero bytes means the server closed the stream, so the worker drops to
                        // the outer loop and reconnects.
                        if (count == 0)
                        {
                            break;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        continue;
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    BytesReceived = BytesReceived + count;
                    // mStream gathers bytes across reads. After each read every whole frame it
                    // holds, from one separator to the next, is raised in order, and the bytes of
                    // the part that is not yet whole stay for the next read.
                    mStream.Write(buffer, 0, count);
                    position = 0;
                    // GetBuffer returns the backing array, which can be longer than the data
                    // written. mCount limits every search to the bytes actually written.
                    byte[] mBuffer = mStream.GetBuffer();
                    int mCount = (int)mStream.Position;
                    int imgStart = FindPattern(mBuffer, 0, mCount, FRAME_SEPARATOR);
                    while (imgStart != -1)
                    {
                        // A frame is complete only once the next separator has arrived, so the
                        // search starts after the first separator.
                        int imgStartEnd = FindPattern(mBuffer, imgStart + FRAME_SEPARATOR.Length, mCount - imgStart, JPEG_TERMINATOR);
                        if (imgStartEnd != -1)
                        {
                            int jpgFrameStart = FindPattern(mBuffer, imgStart, 100, JPEG_EYE_CATCHER);
                            if (jpgFrameStart != -1)
                            {
                                int jpgDataStart = jpgFrameStart + JPEG_EYE_CATCHER.Length;
                                // The size runs from the picture's first byte to the next
                                // separator. For example, with the marker at 40 and the next
                                // separator at 5040, the size is 4996.
                                int mPictureSize = imgStartEnd - jpgDataStart;
                                // The frame is counted before decoding, so frames that fail to
                                // decode still add to FramesReceived.
                                FramesReceived += 1;
                                MemoryStream mPicture = new MemoryStream();
                                mPicture.Write(mBuffer, jpgDataStart, mPictureSize);
                                mPicture.Position = 0;
                                try
                                {
                                    // Undecodable pictures are dropped without notice, and the
                                    // stream carries on.
                                    Bitmap newFrame = (Bitmap)Bitmap.FromStream(mPicture);
                                    OnNewFrame(new MJpegSourceNewFrameEventArgs(newFrame));
                                }
                                catch (Exception)
                                {
                                    ;
                                }
                                // The bytes after the copied picture, including the next
                                // separator, move to a new stream so the start of the next frame
                                // is kept.
                                MemoryStream nBuffer = new MemoryStream();
                                nBuffer.Write(mBuffer, jpgDataStart + mPictureSize,
                                    mCount - jpgDataStart - mPictureSize);
                                mStream = nBuffer;
                                mBuffer = mStream.GetBuffer();
                                mCount = (int)mStream.Position;
                                imgStart = FindPattern(mBuffer, 0, mCount, FRAME_SEPARATOR);
                                continue;
                            }
                        }
                        break;
                    }
                }
                // The per-connection buffers are released before the outer loop reconnects.
                FRAME_SEPARATOR = null;
                JPEG_TERMINATOR = null;
                buffer = null;
                mStream = null;
            }
            // Stopped is raised whenever the worker leaves its loops, except when the content type
            // check throws.
            OnStopped(new MJpegSourceStoppedEventArgs());
            try
            {
                // The last response stream opened is closed here, and any error while closing is
                // ignored.
                responseStream?.Close();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Convert string to byte array
        /// </summary>
        /// <param name="str">string param</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ToByteArray(string str)
        {
            return Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        /// Find pattern position
        /// </summary>
        /// <param name="array">array param</param>
        /// <param name="offset">offset param</param>
        /// <param name="count">count param</param>
        /// <param name="sub">sub param</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindPattern(byte[] array, int offset, int count, byte[] sub)
        {
            // Returns -1 when the searched range is not longer than the pattern.
            if (count <= sub.Length)
            {
                return -1;
            }
            // end is the last start index at which the pattern could still fit inside
            // offset..offset+count.
            for (int i = offset, end = i + count - sub.Length; i <= end; i++)
            {
                int j = 0;
                if (i + sub.Length < end)
                {
                    for (j = 0; j < sub.Length; j++)
                    {
                        if (array[i + j] != sub[j])
                        {
                            break;
                        }
                    }
                }
                if (j == sub.Length)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Toggle allow unsafe header parsing
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("FRAMEWORK")]
        private static void ToggleAllowUnsafeHeaderParsing(bool enable)
        {
            // This uses reflection to set the internal useUnsafeHeaderParsing flag, which affects
            // the whole process. If the type, instance or field is not found, nothing changes.
            Type section = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection))?.GetType("System.Net.Configuration.SettingsSectionInternal");
            object instance = section?.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
            if (instance != null)
            {
                FieldInfo field = section.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    field.SetValue(instance, enable);
                }
            }
        }
        #endregion
    }
}
