/*
 * Exercises WebService against an in-process HttpListener on a free loopback port. Each request is
 * served by one AnswerOnce task, which records what arrived and replies with fixed text. The task
 * is started before the client call, because GetContext blocks until a request comes in. The test
 * then compares the recorded request and the parsed reply.
 */
using Bravevio.Core.WebService;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Bravevio.Tests
{
    public class WebServiceTests
    {
        /// <summary>
        /// Adds an Echo property to the base reply fields, so the test can check that a custom JSON
        /// property is mapped next to api_status and err_msg.
        /// </summary>
        public class Reply : GetAnyRecordsApi
        {
            public string Echo { get; set; }
        }

        internal static int FreePort()
        {
            // Port 0 makes the OS pick an unused port, which is read back and then released for
            // the HttpListener.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Task<string> AnswerOnce(HttpListener listener, string body) => Task.Run(() =>
        {
            var context = listener.GetContext();
            string seen;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                // The parts are joined with single spaces. A GET has no content type and an empty
                // body, which leaves the two trailing spaces seen in the expected GET string.
                seen = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + context.Request.ContentType + " " + reader.ReadToEnd();
            }

            var bytes = Encoding.UTF8.GetBytes(body);
            // Setting the length before writing sends a fixed-length response rather than a
            // chunked one.
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            return seen;
        });

        [Fact]
        public void GetAndPostTalkJson()
        {
            var port = FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                var service = new WebService("http", "127.0.0.1", port.ToString());

                var served = AnswerOnce(listener, "{\"api_status\":1,\"err_msg\":\"\",\"Echo\":\"get\"}");
                var got = service.Get<Reply>("svc/items", new KeyValuePair<string, string>("q", "a b"), new KeyValuePair<string, string>("n", null));
                // The space in "a b" is sent as %20, and the null value of n becomes an empty
                // value.
                Assert.Equal("GET /svc/items?q=a%20b&n=  ", served.Result);
                Assert.Equal((1, "get"), (got.ApiStatus, got.Echo));

                served = AnswerOnce(listener, "{\"api_status\":0,\"err_msg\":\"失敗\"}");
                var posted = service.Post<Dictionary<string, string>, Reply>("svc/save", new Dictionary<string, string> { { "appkn_id", "1" } });
                Assert.Equal("POST /svc/save application/json {\"appkn_id\":\"1\"}", served.Result);
                Assert.Equal((0, "失敗"), (posted.ApiStatus, posted.ErrMessage));

                // A blank body is expected to make Get return null rather than a Reply.
                served = AnswerOnce(listener, " ");
                Assert.Null(service.Get<Reply>("svc/empty"));
                // The server task is allowed to finish before the listener is disposed.
                served.Wait();
            }
        }
    }
}
