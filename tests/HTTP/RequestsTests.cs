/*
 * Calls the library's GET, POST and Execute helpers against the local server from ServersFixture
 * and parses each reply as JSON. The server's reply reports what it received in the fields method,
 * query, headers and body, so each assertion checks what actually went over the wire.
 */
using System.Net;
using CORE.Library.HTTP;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CORE.Tests.HTTP
{
    [Collection("Servers")]
    public class RequestsTests
    {
        readonly ServersFixture server;

        public RequestsTests(ServersFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void GetPostAndExecuteReachTheServerWithTheirBodyAndHeaders()
        {
            JObject get = JObject.Parse(Requests.GET(server.Address + "/items?id=7", new WebHeaderCollection { { "X-Tool", "CORE" } }));
            // POST with only a URL still sends a Content-Length header of 0.
            JObject post = JObject.Parse(Requests.POST(server.Address + "/items"));
            // Execute sets the body, the content type and the extra headers together.
            JObject execute = JObject.Parse(Requests.Execute(server.Address + "/items", RequestType.POST, new WebHeaderCollection { { "X-Tool", "CORE" } }, "{\"id\":7}", "application/json"));

            Assert.Equal("GET", (string)get["method"]);
            Assert.Equal("7", (string)get["query"]["id"]);
            Assert.Equal("CORE", (string)get["headers"]["X-Tool"]);
            Assert.Equal("POST", (string)post["method"]);
            Assert.Equal("0", (string)post["headers"]["Content-Length"]);
            Assert.Equal("{\"id\":7}", (string)execute["body"]);
            Assert.Equal("application/json", (string)execute["headers"]["Content-Type"]);
            Assert.Equal("CORE", (string)execute["headers"]["X-Tool"]);

            // Headers may be null, and a non-ASCII body sent with a utf-8 charset must come back
            // byte for byte.
            JObject city = JObject.Parse(Requests.Execute(server.Address + "/items", RequestType.POST, null, "{\"city\":\"Z\u00fcrich\"}", "application/json; charset=utf-8"));
            Assert.Equal("{\"city\":\"Z\u00fcrich\"}", (string)city["body"]);
        }

        [Fact]
        public void OnlyPostAndPutSendTheBodyAndAFailedRequestGivesAnEmptyString()
        {
            // DELETE is given a body, but the server must report an empty one.
            JObject delete = JObject.Parse(Requests.Execute(server.Address + "/items", RequestType.DELETE, null, "{\"id\":7}"));
            JObject put = JObject.Parse(Requests.Execute(server.Address + "/items", RequestType.PUT, null, "{\"id\":7}"));

            Assert.Equal("", (string)delete["body"]);
            Assert.Equal("{\"id\":7}", (string)put["body"]);
            // A request to port 1 on loopback is expected to fail, and GET must then return an
            // empty string rather than throw.
            Assert.Equal("", Requests.GET("http://127.0.0.1:1/"));
        }
    }
}
