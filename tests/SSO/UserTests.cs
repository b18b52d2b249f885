/*
 * Runs the SSO User class against the shared test server. It covers signing in by token and
 * reading the profile, saving and clearing the sign-in cookie, deriving usernames from addresses,
 * and the raw API request helpers with and without a Basic header. xUnit passes the shared
 * ServersFixture to the constructor, and its Address is the base of every request URL.
 */
using System.Collections.Specialized;
using CORE.Library.SSO;
using CORE.Tests.HTTP;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CORE.Tests.SSO
{
    /// <summary>
    /// Test classes in the same collection share one fixture and are not run in parallel with each
    /// other.
    /// </summary>
    [Collection("Servers")]
    public class UserTests
    {
        readonly ServersFixture server;

        public UserTests(ServersFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ATokenSignsTheUserInAndTheCookieRemembersIt()
        {
            // A token the server knows fills in the profile fields read below.
            User user = new User("token-ada", 0);

            Assert.Equal("ada.lovelace@company.example", user.Email);
            Assert.Equal("ada.lovelace", user.Username);
            Assert.Equal("Ada Lovelace", user.Name);
            Assert.Equal("Company", user.Company);
            Assert.Equal("https://avatar.example/ada.png", user.GravatarURL);
            Assert.True(user.IsAuthenticated());
            user.RememberUser();
            // RememberUser stores the user so that GetUserFromCookie can rebuild it. ForgetUser
            // clears it again, and Logout then ends authentication.
            Assert.Equal("ada.lovelace@company.example", User.GetUserFromCookie().Email);
            user.ForgetUser();
            Assert.Null(User.GetUserFromCookie());
            user.Logout();
            Assert.False(user.IsAuthenticated());
        }

        [Fact]
        public void TheUsernameComesFromACompanyAddressOnly()
        {
            // A bare name gets the company domain added, but a user made this way is not signed
            // in.
            User byName = new User("ada");

            Assert.Equal("ada@company.example", byName.Email);
            Assert.False(byName.IsAuthenticated());
            Assert.Equal("ada", new User("ada@company.example").Username);
            // Only an address in the company domain yields a username. For a token user from
            // another domain, the whole address is expected instead.
            Assert.Null(new User("ada@elsewhere.example").Username);
            Assert.Equal("grace@elsewhere.example", new User("token-grace", 0).Username);
        }

        [Fact]
        public void AnUnknownTokenOrALoggedOutCookieGivesNoUser()
        {
            User stranger = new User("token-unknown", 0);
            // Remembering a user whom the token did not identify stores nothing that
            // GetUserFromCookie can return.
            stranger.RememberUser();

            Assert.Null(stranger.Email);
            Assert.Null(User.GetUserFromCookie());
            User user = new User("token-ada", 0);
            user.RememberUser();
            // Logout also clears a remembered cookie.
            user.Logout();
            Assert.Null(User.GetUserFromCookie());
        }

        [Fact]
        public void ARefusedOrEmptyTokenOrAWrongApplicationPasswordSignsNoOneIn()
        {
            Assert.False(new User("token-unknown", 0).IsAuthenticated());
            Assert.False(new User("", 0).IsAuthenticated());
            NameValueCollection form = new NameValueCollection { { "applicationPassword", "wrong" }, { "token", "token-ada" } };
            JObject answer = (JObject)User.ApiRequest("POST", "json", server.Address + "/api/users/authenticate/token", form);
            // With a wrong application password, the token endpoint answers with success set to
            // false rather than failing the request.
            Assert.False((bool)answer["success"]);
        }

        [Fact]
        public void ApiRequestsSendTheirMethodArgumentsAndBasicHeader()
        {
            NameValueCollection arguments = new NameValueCollection { { "id", "7" } };

            JObject get = (JObject)User.ApiRequestWithAuth("GET", "json", server.Address + "/items", "key", arguments);
            string post = (string)User.ApiRequest("POST", "string", server.Address + "/items", arguments);
            JObject delete = (JObject)User.ApiRequestWithAuth("DELETE", "json", server.Address + "/items", "key", arguments);

            // The header is Basic followed by the key exactly as passed.
            Assert.Equal("Basic key", (string)get["headers"]["Authorization"]);
            // GET arguments go into the query string, while POST and DELETE send them as the form
            // body id=7.
            Assert.Equal("7", (string)get["query"]["id"]);
            Assert.Equal("POST", (string)JObject.Parse(post)["method"]);
            Assert.Equal("id=7", (string)JObject.Parse(post)["body"]);
            // ApiRequest, which takes no key, sends no Authorization header.
            Assert.Null(JObject.Parse(post)["headers"]["Authorization"]);
            Assert.Equal("DELETE", (string)delete["method"]);
            Assert.Equal("id=7", (string)delete["body"]);
        }

        [Fact]
        public void AFailedRequestGivesNullJsonOrAnEmptyString()
        {
            // An unreachable address gives null for json and an empty string for string, and a PUT
            // to the test endpoint also gives null.
            Assert.Null(User.ApiRequest("GET", "json", "http://127.0.0.1:1/"));
            Assert.Equal("", User.ApiRequest("GET", "string", "http://127.0.0.1:1/"));
            Assert.Null(User.ApiRequest("PUT", "json", server.Address + "/items"));
        }
    }
}
