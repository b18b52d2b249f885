/*
 * Collects usage statistics for the tools and sends each record as one HTTP GET request to a
 * datalog endpoint, unless a process named CORE.Library.Datalog.DebugNotifier is running. The
 * public submit methods gather a tool name, status, file, element count and elapsed time, and pass
 * them to one of two SendGETRequest overloads, most of them on a started Task. Those overloads add
 * user, domain and time, append an MD5 token built over the same fields, and call
 * HTTP.Requests.GET. Timer holds one static stopwatch shared by the whole process: callers start
 * it, and several submit methods read its Value, which also stops it. The exception path through
 * SendQuery and MySQLClient is marked obsolete as an error, so it cannot be called.
 */
using System;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using CORE.Library.Cryptography;

namespace CORE.Library.Datalog
{
    /// <summary>
    /// Methods in order to send information related to the CORE tools.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Read once, when the class is first used: the CORE_DATALOG_SERVER environment variable,
        /// or the built-in default when it is unset. Every submit method except SubmitSync sends to
        /// this address, so changing the variable later has no effect in a running process.
        /// </summary>
        private static string hardCodedServerAddress = Environment.GetEnvironmentVariable("CORE_DATALOG_SERVER") ?? "https://datalog.example/datalog/upload.php";

        /// <summary>
        /// The program will send an URL statement in order to upload information related to the CORE tools. Instead of entering a given destination for the server, this method uses an asynchronous task that uploads the information to a hardcoded destination.
        /// </summary>
        /// <param name="senderClass">type of the tool sending the information</param>
        /// <param name="status">result of the tool</param>
        /// <param name="activeFilepath">file the tool worked on</param>
        /// <param name="numberOfComputedElements">number of elements processed by the tool</param>
        public static void Submit(Type senderClass, ReturnStatus status, string activeFilepath = "", int numberOfComputedElements = 0)
        {
            // Fire-and-forget: exceptions in the task are not observed, and the caller never
            // learns whether the upload succeeded.
            // Timer.Value is read when Submit is called, and reading it also stops the stopwatch.
            long elapsedTime = Timer.Value;
            Task t = new Task(() => {
                SendGETRequest(hardCodedServerAddress, senderClass.FullName, status, activeFilepath, numberOfComputedElements, elapsedTime, "usagestatistics");
                   });
            t.Start();
        }

        /// <summary>
        /// With sync true the request runs on the calling thread and blocks until the reply
        /// arrives; with false it is queued on a task, as in the Type overload. In both cases
        /// Timer.Value is read on the calling thread, so the timer stops at the call.
        /// </summary>
        public static void Submit(string toolName, ReturnStatus status, string activeFilepath = "", int numberOfComputedElements = 0, bool sync = false)
        {
            if (sync)
            {
                SendGETRequest(hardCodedServerAddress, toolName, status, activeFilepath, numberOfComputedElements, Timer.Value, "usagestatistics");
            }
            else
            {
                long elapsedTime = Timer.Value;
                Task t = new Task(() => {
                    SendGETRequest(hardCodedServerAddress, toolName, status, activeFilepath, numberOfComputedElements, elapsedTime, "usagestatistics");
                       });
                t.Start();
            }
        }

        /// <summary>
        /// Takes the elapsed time from the caller and leaves Timer untouched; numberOfHits is sent
        /// as text and also enters the token.
        /// </summary>
        public static void SubmitWithTime(Type senderClass, ReturnStatus status, string activeFilepath = "", int numberOfComputedElements = 0, int elapsedTime = 0, string numberOfHits = "")
        {
            Task t = new Task(() => {
                SendGETRequest(hardCodedServerAddress, senderClass.FullName, status, activeFilepath, numberOfComputedElements, elapsedTime, "usagestatistics", numberOfHits);
            });
            t.Start();
        }

        public static void SubmitWithTime(string toolName, ReturnStatus status, string activeFilepath = "", int numberOfComputedElements = 0, int elapsedTime = 0, string numberOfHits = "")
        {
            Task t = new Task(() => {
                SendGETRequest(hardCodedServerAddress, toolName, status, activeFilepath, numberOfComputedElements, elapsedTime, "usagestatistics", numberOfHits);
            });
            t.Start();
        }

        /// <summary>
        /// Obsolete with the error flag set, so any call to this method is a compile error.
        /// </summary>
        [Obsolete("Deprecated Method: May 3, 2023 Security Updates.", true)]
        public static void SubmitException(Type senderClass, Exception exception, string info = "", bool showDialog = true)
        {
            // Erasing special characters here before tracking in database. Includes removing "?", "&", "\", "/", "'", """, ";".
            string error = exception.Message != null ? exception.Message.RemoveCharacters(@"?&\/'"";") : "";
            string stacktrace = exception.StackTrace != null ? exception.StackTrace.RemoveCharacters(@"?&\/'"";") : "";

            Task t = new Task(() => {
                SendQuery(senderClass.FullName, error, stacktrace, info, "errors");
            });
            t.Start();

            // Starts the help-desk application with the sender's full type name as its argument,
            // right after queuing the query and without waiting for it.
            if (showDialog)
            {
                System.Diagnostics.Process.Start(CORE.Library.Standards.Paths.HelpDeskApplication, senderClass.FullName);
            }
        }

        /// <summary>
        /// Sends to the given table instead of usagestatistics, always with status Succeeded and
        /// name in the TOOL field. Timer.Value is read, and the timer stopped, at the call.
        /// </summary>
        public static void SubmitToTable(string name, string table, string activeFilepath = "", int numberOfComputedElements = 0)
        {
            long elapsedTime = Timer.Value;
            Task t = new Task(() => {
                SendGETRequest(hardCodedServerAddress, name, ReturnStatus.Succeeded, activeFilepath, numberOfComputedElements, elapsedTime, table);
            });
            t.Start();
        }

        /// <summary>
        /// Runs synchronously and discards the server's reply. Unlike the other submit methods, it
        /// takes the user name, timestamp and project ID from the caller and never reads Timer.
        /// </summary>
        public static void SubmitLog(string toolName, string userName, DateTime timeStamp, string projectID, int numberOfComputedElements = 0, long timer = 0)
        {
            SendGETRequest(hardCodedServerAddress, toolName, userName, timeStamp, projectID, numberOfComputedElements, timer, "usagestatistics");
        }

        /// <summary>
        /// Sends to the given server address on the calling thread and returns the reply text, with
        /// element count and elapsed time sent as 0.
        /// </summary>
        [Obsolete("SubmitSync is for testing only, please use Submit instead.", false)]
        public static string SubmitSync(string serverAddress, Type senderClass, ReturnStatus status, string activeFilepath = "")
        {
            return SendGETRequest(serverAddress, senderClass.FullName, status, activeFilepath, 0, 0);
        }

        private static string SendGETRequest(string URL, string commandName, ReturnStatus returnStatus, string activeFilepath, int elementCounter, long elapsedTime, string table = "usagestatistics", string numberofhits = "")
        {
            // While a process with this name is running, nothing is sent and the empty string is
            // returned; every submit path goes through this check.
            if (System.Diagnostics.Process.GetProcessesByName("CORE.Library.Datalog.DebugNotifier").Length == 0)
            {
                // UTC time on a 24-hour clock. The same string goes into both the URL and the
                // token.
                string checkpoint = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
                int result = (int)returnStatus;
                // Only the whole hours of the local zone's base offset, so a +5:30 zone sends 5,
                // and daylight saving time is not reflected.
                string UTC = System.TimeZoneInfo.Local.BaseUtcOffset.Hours.ToSafeString();
                string user = System.Environment.UserName;
                string machine = System.Environment.MachineName;
                string domain = System.Environment.UserDomainName;
                // Built from the active file path; its ID fills PROJECT and also enters the token.
                CORE.Library.Projects.ProjectID project = new CORE.Library.Projects.ProjectID(activeFilepath);

                string api = "<API_KEY>";

                // Token input: the raw, unescaped field values joined with no separators in this
                // fixed order, then the api string. Its MD5 hash is sent as TOKEN, so changing any
                // field, its order or its formatting changes the token.
                string clean = checkpoint + user + machine + domain + result.ToString() + project.ID + commandName + UTC + elementCounter.ToString() + elapsedTime.ToString() + numberofhits + api;

                string requestUrl = "{0}?TABLE={10}&TIME={1}&USER={2}&MACHINE={3}&DOMAIN={4}&STATUS={5}&PROJECT={6}&TOOL={7}&UTC={8}&SELECTIONCOUNTER={11}&PROCESSINGTIME={12}&NUMBEROFHITS={13}&TOKEN={9}";
                // The placeholders are not in order: {9} is the token and {10} the table. Text
                // fields are escaped with Uri.EscapeDataString. Status, UTC and the counters are
                // numeric text and go in as they are. A null tool name, table or hit count becomes
                // an empty value.
                requestUrl = string.Format(requestUrl, URL, Uri.EscapeDataString(checkpoint), Uri.EscapeDataString(user), Uri.EscapeDataString(machine), Uri.EscapeDataString(domain), result, Uri.EscapeDataString(project.ID), Uri.EscapeDataString(commandName ?? ""), UTC, MD5.GetMd5Hash(clean), Uri.EscapeDataString(table ?? ""), elementCounter.ToString(), elapsedTime.ToString(), Uri.EscapeDataString(numberofhits ?? ""));

                // Returns the server's reply text; the task-based callers drop it.
                return HTTP.Requests.GET(requestUrl, null);
            }
            return "";
        }

        /// <summary>
        /// Variant for records supplied by the caller. Status is fixed to Succeeded and UTC to 0,
        /// MACHINE and NUMBEROFHITS are sent empty, and the domain is still that of the current
        /// process.
        /// </summary>
        private static string SendGETRequest(string URL, string toolName, string userName, DateTime timeStamp, string projectID, int elementCounter, long elapsedTime, string table = "usagestatistics")
        {
            if (System.Diagnostics.Process.GetProcessesByName("CORE.Library.Datalog.DebugNotifier").Length == 0)
            {
                // The caller's timestamp is formatted as given, with no conversion to UTC.
                string checkpoint = timeStamp.ToString("yyyy-MM-dd HH:mm:ss");
                int result = (int)ReturnStatus.Succeeded;
                string UTC = "0";
                string machine = "";
                string domain = System.Environment.UserDomainName;
                string api = "<API_KEY>";
                string numberofhits = "";

                // Same field order as the other overload's token, but numberofhits is left out;
                // since it is empty here, the text comes out the same.
                string clean = checkpoint + userName + machine + domain + result.ToString() + projectID + toolName + UTC + elementCounter.ToString() + elapsedTime.ToString() + api;

                string requestUrl = "{0}?TABLE={10}&TIME={1}&USER={2}&MACHINE={3}&DOMAIN={4}&STATUS={5}&PROJECT={6}&TOOL={7}&UTC={8}&SELECTIONCOUNTER={11}&PROCESSINGTIME={12}&NUMBEROFHITS={13}&TOKEN={9}";
                requestUrl = string.Format(requestUrl, URL, Uri.EscapeDataString(checkpoint), Uri.EscapeDataString(userName ?? ""), machine, Uri.EscapeDataString(domain), result, Uri.EscapeDataString(projectID ?? ""), Uri.EscapeDataString(toolName ?? ""), UTC, MD5.GetMd5Hash(clean), Uri.EscapeDataString(table ?? ""), elementCounter.ToString(), elapsedTime.ToString(), numberofhits);

                return HTTP.Requests.GET(requestUrl, null);
            }
            return "";
        }

        [Obsolete("Deprecated Method  : May 3, 2023 Security Updates", true)]
        private static void SendQuery(string commandName, string error, string stacktrace, string info, string table = "errors")
        {
            MySQLClient client = new MySQLClient("coredev");
            // Each value is escaped with MySqlHelper.EscapeString and quoted. TIME comes from the
            // client's Timestamp, which is set when the client is constructed. The returned table
            // is not used.
            System.Data.DataTable queryTable = client.Query(string.Format("INSERT INTO {0} (USER,MACHINE,TIME,ERROR,STACKTRACE,INFO,TOOL) VALUES ('{1}','{2}','{3}','{4}','{5}','{6}','{7}');",
                table,
                MySqlHelper.EscapeString(System.Environment.UserName),
                MySqlHelper.EscapeString(System.Environment.MachineName),
                client.Timestamp,
                MySqlHelper.EscapeString(error ?? ""),
                MySqlHelper.EscapeString(stacktrace ?? ""),
                MySqlHelper.EscapeString(info ?? ""),
                MySqlHelper.EscapeString(commandName ?? "")));
        }
    }

    /// <summary>
    /// One stopwatch shared by the whole process through static members, so tools timing at the
    /// same time restart and stop the same watch.
    /// </summary>
    public class Timer
    {
        private Timer(){ }

        public static void Start()
        {
            if (watch == null)
                watch = new System.Diagnostics.Stopwatch();
            // The stopwatch is created on the first Start. Reset before Start makes every call
            // count from zero instead of adding to the last run.
            watch.Reset();
            watch.Start();
        }

        public static void Stop()
        {
            if(watch != null)
                watch.Stop();
        }

        /// <summary>
        /// Returns 0 if Start was never called. Reading stops the watch, so later reads return the
        /// same value until Start runs again.
        /// </summary>
        public static long Value
        {
            get
            {
                if (watch == null)
                    return 0;
                else
                {
                    watch.Stop();
                    return watch.ElapsedMilliseconds;
                }
            }
        }

        static System.Diagnostics.Stopwatch watch;
    }

    [Obsolete("Deprecated Class : May 3, 2023 Security Updates. Reason: Hardcoded credentials.", true)]
    public class MySQLClient
    {
        /// <summary>
        /// Taken from CORE_DATALOG_DB_SERVER when set, otherwise from the built-in default.
        /// </summary>
        string Server = Environment.GetEnvironmentVariable("CORE_DATALOG_DB_SERVER") ?? "db.example";

        string User = "<DB_USER>";

        string Password = "<DB_PASSWORD>";

        internal string Database;

        private string ConnectionString;

        public string Timestamp;

        public MySQLClient(string database)
        {
            Database = database;
            // Fixed when the client is created, so every query through one client uses the same
            // time.
            Timestamp = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            ConnectionString = "SERVER=" + Server + ";" + "DATABASE=" + database + ";" + "UID=" + User + ";" + "PASSWORD=" + Password + ";";
        }

        /// <summary>
        /// Runs the given SQL text unchanged on a new connection opened for this call. On any
        /// exception the connection is closed and the table is returned as it stood, often empty,
        /// so a failure looks the same as a query with no rows.
        /// </summary>
        public System.Data.DataTable Query(string Query)
        {
            MySqlConnection connection = new MySqlConnection(ConnectionString);
            MySqlCommand command = connection.CreateCommand();
            command.CommandText = Query;

            System.Data.DataTable table = new System.Data.DataTable();

            try
            {
                connection.Open();
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                adapter.Fill(table);
                connection.Close();
            }
            catch (Exception)
            {
                connection.Close();
            }

            return table;
        }
    }
}
