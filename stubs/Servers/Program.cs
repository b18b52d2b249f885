// Stand-in for the servers that CORE.Library calls, which cannot be had here. Plain HTTP on
// 127.0.0.1, no real authentication:
// - the datalog upload (Datalog.Database): each GET on /datalog/upload.php has its fields
//   recorded as one line to the log file and to the output, and the line is the answer;
// - single sign-on (SSO.User): POST /api/users/authenticate/token answers the profile of the
//   form's token from the accounts file, or success: false for an unknown token or an
//   application password other than the library's (its placeholder, as written there);
// - any other route is an API service (HTTP.Requests, SSO.User.ApiRequest) that answers, as
//   JSON, the request it received: method, path, query, headers and body.
// Start: mono stubs/Servers/bin/Debug/net48/Servers.exe PORT [LOG_FILE] [ACCOUNTS_FILE]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace CORE.Stubs.Servers
{
    public static class Program
    {
        const string ApplicationPassword = "<SSO_API_PASSWORD>";
        static readonly string[] UploadFields = { "TABLE", "TIME", "USER", "MACHINE", "DOMAIN", "STATUS", "PROJECT", "TOOL", "UTC", "SELECTIONCOUNTER", "PROCESSINGTIME", "NUMBEROFHITS", "TOKEN" };

        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            string log = args.Length > 1 ? args[1] : "datalog.log";
            string accounts = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    answer = Answer(context.Request, log, accounts);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    answer = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Answer(HttpListenerRequest request, string log, string accounts)
        {
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                body = reader.ReadToEnd();
            string route = request.HttpMethod + " " + request.Url.AbsolutePath;
            if (route == "GET /datalog/upload.php")
            {
                string line = string.Join("&", UploadFields.Select(field => field + "=" + request.QueryString[field]));
                File.AppendAllText(log, line + Environment.NewLine);
                Console.WriteLine(line);
                return line;
            }
            if (route == "POST /api/users/authenticate/token")
            {
                NameValueCollection form = Form(body);
                string[] account = File.ReadLines(accounts).Select(l => l.Split('\t')).FirstOrDefault(a => a[0] == form["token"]);
                if (account == null || form["applicationPassword"] != ApplicationPassword)
                    return JsonConvert.SerializeObject(new { success = false });
                var profile = new { user = new { name = account[2], company = account[3], gravatarLink = account[4] } };
                return JsonConvert.SerializeObject(new { success = true, user = new { email = account[1], profile } });
            }
            return JsonConvert.SerializeObject(new
            {
                method = request.HttpMethod,
                path = request.Url.AbsolutePath,
                query = request.QueryString.AllKeys.ToDictionary(k => k, k => request.QueryString[k]),
                headers = request.Headers.AllKeys.ToDictionary(k => k, k => request.Headers[k]),
                body
            });
        }

        // An application/x-www-form-urlencoded body as name/value pairs.
        static NameValueCollection Form(string body)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (string[] pair in body.Split('&').Select(p => p.Split('=')).Where(p => p.Length == 2))
                form[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair[1].Replace('+', ' '));
            return form;
        }
    }
}
