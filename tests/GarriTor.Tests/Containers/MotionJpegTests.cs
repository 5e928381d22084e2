using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using GarriTor.MotionJpeg;
using Xunit;

namespace GarriTor.Tests.Containers
{
    public class MotionJpegTests
    {
        internal static byte[] Jpeg(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var output = new MemoryStream())
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.Orange);
                bitmap.Save(output, ImageFormat.Jpeg);
                return output.ToArray();
            }
        }

        /// <summary>Starts the source and waits for its first frame's size.</summary>
        private static Size FirstFrame(HttpMotionJpegSource source, Action feed)
        {
            var size = Size.Empty;
            var received = new ManualResetEventSlim();
            source.NewFrame += (s, e) =>
            {
                size = e.Bitmap.Size;
                received.Set();
            };
            source.Start();
            try
            {
                for (var i = 0; i < 200 && !received.IsSet; i++)
                {
                    feed();
                    received.Wait(50);
                }
            }
            finally
            {
                source.Stop();
            }
            return size;
        }

        [Fact]
        public void ServesMJpegAndPullsItBack()
        {
            var url = "http://127.0.0.1:" + ContainerReaderTests.FreePort() + "/";
            var server = new HttpMJpegServer(new[] { url });
            // A wrong address gets a web page, which ends the source; two such sources must not
            // hold up the next connection to the same server.
            var pages = new CountdownEvent(2);
            server.OnInitialRequest += (object sender, HttpListenerContext context, HttpListenerRequest request, HttpListenerResponse response, string guid, ref bool cancel) =>
            {
                if (request.Url.AbsolutePath != "/page")
                    return;
                response.ContentType = "text/html";
                var page = Encoding.ASCII.GetBytes("<html><body>camera</body></html>");
                response.OutputStream.Write(page, 0, page.Length);
                cancel = true;
                pages.Signal();
            };
            server.Start();
            try
            {
                new HttpMJpegSource(url + "page").Start();
                new HttpMJpegSource(url + "page").Start();
                Assert.True(pages.Wait(10000));
                var jpeg = Jpeg(32, 24);
                Assert.Equal(new Size(32, 24), FirstFrame(new HttpMJpegSource(url), () => server.Enqueue(new MemoryStream(jpeg))));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void PullsSingleJpegPictures()
        {
            var folder = Media.TempDir();
            File.WriteAllBytes(Path.Combine(folder, "snapshot.jpg"), Jpeg(40, 30));
            using (var http = new AdaptiveTests.FolderServer(folder))
                Assert.Equal(new Size(40, 30), FirstFrame(new HttpJpegSource(http.Url + "snapshot.jpg"), () => { }));
        }

        [Fact]
        public void JpegSourceStopsWhenTheServerIsUnreachable()
        {
            var stopped = new ManualResetEventSlim();
            var source = new HttpJpegSource("http://127.0.0.1:" + ContainerReaderTests.FreePort() + "/snapshot.jpg");
            source.Stopped += (s, e) => stopped.Set();
            source.Start();
            Assert.True(stopped.Wait(TimeSpan.FromSeconds(10)));
            source.Stop();
        }
    }
}
