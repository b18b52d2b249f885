using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

namespace CORE.Library.SSO
{
    /**
     * 
     * CORE SSO .NET API
     * 
     * Requirements: Newtonsoft.Json
     * 
     * Include this single file in any .NET projects that use CORE SSO to
     * simplify authentication and work with users. Create an instance of
     * a CORE SSO user with an encapsulated authentication token via the
     * WindowSsoLogin example or the static GetUserFromCookie() method. 
     * 
    **/
    public class User
    {
        private static string ssoServer = Environment.GetEnvironmentVariable("CORE_SSO_SERVER") ?? "https://coresso.example"; // SSO server
        public string Email { get; set; } // user email
        public string Username { get; set; } // user username (from email if company domain)
        public string GravatarURL { get; set; } // user avatar
        public string Name { get; set; } // display name in user directory
        public string Company { get; set; } // user's company in user directory
        public Dictionary<string, object> ApplicationUsers = new Dictionary<string, object>(); // dictionary of application user objects
        private string adServer = "http://coredevbeta.example:8081"; // Active Directory auth server
        private string ssoApiPassword = "<SSO_API_PASSWORD>"; // SSO POST password
        private string token = ""; // authentication token
        private DateTime? loginTime; // last login time

        // user constructor: email
        public User(string usernameOrEmail)
        {
            if (usernameOrEmail.Contains("@"))
            {
                Email = usernameOrEmail;
                if (usernameOrEmail.Contains("@company.example"))
                    Username = usernameOrEmail.Split('@')[0]; // company email
                else
                    Username = null; // username unknown
            }
            else
            {
                Username = usernameOrEmail; // username entered
                Email = usernameOrEmail + "@company.example";
            }
        }
        // user constructor with token (new user object)
        public User(string token, int dummy = 0)
        {
            login(token);
            getUserProfile();
        }
        // quiet constructor
        private User() {}

        // return SSO server address
        public static String getSsoServerAddress() { return ssoServer; }

        // authenticate the user using an authentication token stored in the SSO cookie
        public static User GetUserFromCookie()
        {
            string cookiePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\CORE_SSO_COOKIE.txt";
            if (!File.Exists(cookiePath))
                return null; // no cookie file
            string token = null;
            using (StreamReader sr = new StreamReader(cookiePath))
                token = sr.ReadLine();
            if (string.IsNullOrEmpty(token))
                return null; // blank cookie file
            User user = new User();
            user.login(token);
            user.getUserProfile();
            if (string.IsNullOrEmpty(user.Email))
                return null; // invalid authentication token
            return user;
        }

        public string GetToken()
        {
            return token;
        }

        // user login authentication to SSO only
        [Obsolete("Username and password logins will be deprecated, as not all accounts will log in using passwords known to CORE SSO. All .NET apps should use the token login seen in WindowSsoLogin.", true)]
        public bool Login(string password, bool activeDirOnly = false)
        {
            bool success = false; // login success
            string adToken = postAdAuth(password, activeDirOnly);
            string adProfile = null;
            if (adToken != null)
            {
                if (activeDirOnly)
                    success = true;
                adProfile = getAdProfile();
            }
            if (!activeDirOnly)
                success = postSsoAuth(password, adToken, adProfile);
            return success;
        }

        //In the event a custom action is being made-outside the conent of the APIRequest method, return the authorization header. 
        public static string RequestAuthorizationHeader(string apiToken)
        {
            return "Basic " + apiToken;
        }

        //Authenticate a WebClient
        public static WebClient AuthenticateClient(string apiToken)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = RequestAuthorizationHeader(apiToken);
                return client;
            }
        }

        // Requests data from an api service including authentication
        public static object ApiRequestWithAuth(string requestType, string responseType, string url, string apiToken, NameValueCollection arguments = null)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = RequestAuthorizationHeader(apiToken);
                return StandardizeApiRequest(client, requestType, responseType, url, arguments);
            }
        }

        // Requests data from an api services with no authentication
        public static object ApiRequest(string requestType, string responseType, string url, NameValueCollection arguments = null)
        {
            using (WebClient client = new WebClient())
            {
                return StandardizeApiRequest(client, requestType, responseType, url, arguments);
            }
        }

        //Process an API request through a webclient using the specified method
        public static object StandardizeApiRequest(WebClient client, string requestType, string responseType, string url, NameValueCollection arguments = null)
        {
            string responseString = "";
            object json = null;
            try
            {
                //create a web request
                if (requestType == "POST")
                {
                    //create a new post request
                    byte[] response = client.UploadValues(url, arguments);
                    responseString = Encoding.Default.GetString(response);
                }
                else if (requestType == "GET")
                {
                    //Apply arguments to the URL
                    if (arguments != null)
                        client.QueryString = arguments;

                    //create a new get request
                    responseString = client.DownloadString(url);
                }
                else if (requestType == "DELETE")
                {
                    byte[] response = client.UploadValues(url, "DELETE", arguments);
                    responseString = Encoding.Default.GetString(response);
                }
                //parse the response as a json object for further processing
                json = JsonConvert.DeserializeObject(responseString);
            }
            catch (Exception) //Something went wrong while trying to get a response from the server
            {
            }

            //decide what kind of response the user wants
            if (responseType == "string")
                return responseString;
            else //Otherwise, return whatever the server gave you as a json object
                return json;
        }

        // am I authenticated? token check: does it exist and is it non-expired?
        public bool IsAuthenticated()
        {
            if (!string.IsNullOrEmpty(token))
            {
                TimeSpan? span = DateTime.Now - loginTime;
                TimeSpan day = new TimeSpan(24, 0, 0);
                if (span < day)
                    return true;
            }
            return false;
        }

        // log out of SSO
        public bool Logout()
        {
            token = null;
            loginTime = null;
            // delete the cookie
            string cookiePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\CORE_SSO_COOKIE.txt";
            if (File.Exists(cookiePath))
            {
                try { File.Delete(cookiePath); }
                catch { }
            }
            return true;
        }

        // save cookie to assembly directory
        public void RememberUser()
        {
            RememberUser(null);
        }

        // save cookie to directory
        public void RememberUser(string cookieDirectory)
        {
            if (!IsAuthenticated())
                return;
            string path = cookieDirectory == null ? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) : cookieDirectory;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            using (StreamWriter sw = new StreamWriter(path + @"\CORE_SSO_COOKIE.txt"))
                sw.WriteLine(token);
        }

        // forget this user
        public void ForgetUser()
        {
            ForgetUser(null);
        }

        // forget this user with passed directory
        public void ForgetUser(string cookieDirectory)
        {
            string cookiePath = (cookieDirectory == null ? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) : cookieDirectory) + @"\CORE_SSO_COOKIE.txt";
            if (File.Exists(cookiePath))
            {
                try { File.Delete(cookiePath); }
                catch { }
            }
        }

        // attach application user
        public void AttachApplicationUser(string applicationKey, Object applicationUser)
        {
            ApplicationUsers[applicationKey] = applicationUser;
        }

        // toString
        public override string ToString()
        {
            return "CORE User: " + Email;
        }

        // make new authentication form
        private NameValueCollection newAuthForm()
        {
            return new NameValueCollection()
            {
                { "applicationPassword", ssoApiPassword }
            };
        }
        
        // authenticate with active directory by posting to AD Authentication API
        [Obsolete("Username and password logins will be deprecated, as not all accounts will log in using passwords known to CORE SSO. All .NET apps should use the token login seen in WindowSsoLogin.", true)]
        private string postAdAuth(string password, bool activeDirOnly = false)
        {
            NameValueCollection authForm = new NameValueCollection();
            authForm["username"] = Username;
            authForm["password"] = password;
            dynamic result = ApiRequest("POST", "json", adServer + "/core/auth", authForm);
            if (result != null && result.success == true)
            {
                // AD authentication successful; check SSO
                if (activeDirOnly) // logging in with active directory only
                {
                    login((string)result.token); // encapsulate authentication token via AD token
                }
                return result.token; // return AD authentication token
            }
            else
                return null; // could not log in
        }

        // retrieve user's active directory profile
        [Obsolete("Username and password logins will be deprecated, as not all accounts will log in using passwords known to CORE SSO. All .NET apps should use the token login seen in WindowSsoLogin.", true)]
        private string getAdProfile()
        {
            return (string)ApiRequest("GET", "string", adServer + "/core/users/" + Username);
        }

        // authenticate with CORE SSO by posting to Core SSO API
        [Obsolete("Username and password logins will be deprecated, as not all accounts will log in using passwords known to CORE SSO. All .NET apps should use the token login seen in WindowSsoLogin.", true)]
        private bool postSsoAuth(string password, string adToken, string adProfile)
        {
            NameValueCollection form = newAuthForm();
            form["email"] = Email;
            form["password"] = password;
            form["adToken"] = adToken;
            form["adProfile"] = adProfile;
            form["timeOut"] = "24 hours";
            dynamic result = ApiRequest("POST", "json", ssoServer + "/api/users/authenticate", form);
            if ((bool)result.success)
            {
                login((string)result.token); // user logged in
            }
            else
            {  // user login unsuccessful
                token = null; // invalidate any existing token
            }
            return true;
        }

        // encapsulate authentication token in user
        private void login(string token)
        {
            this.loginTime = DateTime.Now;
            this.token = token;
            getUserProfile(); // get details
        }

        // get user profile details
        private void getUserProfile()
        {
            NameValueCollection form = newAuthForm();
            form["token"] = token;

            dynamic json = ApiRequest("POST", "json", ssoServer + "/api/users/authenticate/token", form);
            if (json == null)
            {
                return; // API didn't work
            }
            if ((bool)json.success && json.user != null)
            {
                // user exists
                Email = json.user.email;
                if (Email.Contains("@company.example"))
                    Username = Email.Split('@')[0];
                else
                    Username = Email;
                Name = json.user.profile.user.name;
                Company = json.user.profile.user.company;
                GravatarURL = json.user.profile.user.gravatarLink;
            }
            else
                token = null; // token refused: invalidate it
        }
    }
}
