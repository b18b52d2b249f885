/*
 * Exercises the usage-logging client against a local upload server whose log file records one
 * request per line as ampersand-separated fields. One test drives every submit variant, checks the
 * field values it sends, and checks that each TOKEN is the MD5 of eleven fields concatenated in
 * fixed order plus a key. Another test shows that nothing reaches the log while a process named
 * like the debug notifier runs. A third test checks the stopwatch-style Timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CORE.Library.Cryptography;
using CORE.Library.Datalog;
using CORE.Tests.HTTP;
using Timer = CORE.Library.Datalog.Timer;
using Xunit;

#pragma warning disable CS0618 // SubmitSync is marked for testing only

namespace CORE.Tests.Datalog
{
    [Collection("Servers")]
    public class DatabaseTests
    {
        /// <summary>
        /// Shared fixture giving the upload server's base address and the path of the log it
        /// writes.
        /// </summary>
        readonly ServersFixture server;

        public DatabaseTests(ServersFixture server)
        {
            this.server = server;
        }

        // The upload server's log as one field map a request, keyed by tool.
        Dictionary<string, Dictionary<string, string>> Uploads(int count)
        {
            string[] lines = new string[0];
            // Polls the log up to 100 times, 100 ms apart, because asynchronous submits may land
            // after the calls return; it stops once count lines exist and otherwise returns
            // whatever is present after about ten seconds.
            for (int i = 0; i < 100 && lines.Length < count; i++, Thread.Sleep(100))
                lines = File.ReadAllLines(server.Log);
            // Each field splits only at its first '=', so values containing '=' survive; a
            // repeated key in one line, or two requests with the same TOOL, makes ToDictionary
            // throw.
            return lines.Select(l => l.Split('&').Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]))
                .ToDictionary(f => f["TOOL"]);
        }

        [Fact]
        public void EverySubmitReachesTheUploadServerWithItsFieldsAndToken()
        {
            string project = @"P:\Projects\N21042.01\tower.3dm";
            // Every call below uses a distinct TOOL so the log can be keyed by tool; the last one
            // posts synchronously to the given URL and returns the server's reply.
            Database.Submit(typeof(DatabaseTests), ReturnStatus.Failed, project, 3);
            Database.Submit("CORE.Tool.Sync", ReturnStatus.Cancelled, sync: true);
            Database.Submit("CORE.Tool.Async", ReturnStatus.Succeeded);
            Database.SubmitWithTime("CORE.Tool.Timed", ReturnStatus.Succeeded, "", 2, 1500, "7");
            Database.SubmitToTable("CORE.Tool.Table", "favourites", "", 4);
            Database.SubmitLog("CORE.Tool.Log", "ada", new DateTime(2024, 5, 6, 7, 8, 9), "N21042.01", 5, 60);
            string answer = Database.SubmitSync(server.Address + "/datalog/upload.php", typeof(Timer), ReturnStatus.Succeeded);

            var uploads = Uploads(7);
            var submitted = uploads[typeof(DatabaseTests).FullName];
            Assert.Equal(7, uploads.Count);
            // Failed is sent as -1, and the expected PROJECT is the project-number segment of the
            // path rather than the whole path.
            Assert.Equal(new[] { "usagestatistics", Environment.UserName, Environment.MachineName, "-1", "N21042.01", "3" },
                new[] { "TABLE", "USER", "MACHINE", "STATUS", "PROJECT", "SELECTIONCOUNTER" }.Select(f => submitted[f]));
            // Cancelled maps to 0, and a submit without a project sends a default project number.
            Assert.Equal("0", uploads["CORE.Tool.Sync"]["STATUS"]);
            Assert.Equal("X00000.00", uploads["CORE.Tool.Async"]["PROJECT"]);
            Assert.Equal(new[] { "1500", "7" }, new[] { uploads["CORE.Tool.Timed"]["PROCESSINGTIME"], uploads["CORE.Tool.Timed"]["NUMBEROFHITS"] });
            Assert.Equal("favourites", uploads["CORE.Tool.Table"]["TABLE"]);
            // SubmitLog formats its time as year-month-day hour:minute:second, sends Succeeded as
            // 1, leaves MACHINE empty and sets UTC to 0.
            Assert.Equal(new[] { "ada", "2024-05-06 07:08:09", "", "1", "0", "60" },
                new[] { "USER", "TIME", "MACHINE", "STATUS", "UTC", "PROCESSINGTIME" }.Select(f => uploads["CORE.Tool.Log"][f]));
            Assert.StartsWith("TABLE=usagestatistics&", answer);
            foreach (var fields in uploads.Values)
            {
                // The order of these names fixes the concatenation, so reordering them would
                // produce a different hash.
                string clean = string.Concat(new[] { "TIME", "USER", "MACHINE", "DOMAIN", "STATUS", "PROJECT", "TOOL", "UTC", "SELECTIONCOUNTER", "PROCESSINGTIME", "NUMBEROFHITS" }.Select(f => fields[f]));
                Assert.Equal(MD5.GetMd5Hash(clean + "<API_KEY>"), fields["TOKEN"]);
            }
        }

        [Fact]
        public void NothingIsSentWhileTheDebugNotifierRuns()
        {
            int before = File.ReadAllLines(server.Log).Length;
            string notifier = Path.Combine(Path.GetTempPath(), "CORE.Library.Datalog.DebugNotifier");
            // Copies the system sleep binary under the notifier's name so that a process of that
            // name runs for 30 seconds; this needs /bin/sleep to exist.
            File.Copy("/bin/sleep", notifier, true);
            Process process = Process.Start(notifier, "30");
            try
            {
                Assert.Equal("", Database.SubmitSync(server.Address + "/datalog/upload.php", typeof(Timer), ReturnStatus.Succeeded));
                Database.SubmitLog("CORE.Tool.Log", "ada", DateTime.Now, "");
            }
            finally
            {
                // Killing the process in finally stops it even when an assertion fails, so later
                // tests can submit again.
                process.Kill();
            }
            Assert.Equal(before, File.ReadAllLines(server.Log).Length);
        }

        [Fact]
        public void TheTimerCountsFromStartUntilStopAndStartResetsIt()
        {
            Timer.Start();
            Thread.Sleep(60);
            Timer.Stop();
            long stopped = Timer.Value;
            Thread.Sleep(20);

            // The 5000 ms ceiling tolerates slow machines. Value stays frozen after Stop, and
            // Start resets it, so the next reading is below the stopped one.
            Assert.InRange(stopped, 60, 5000);
            Assert.Equal(stopped, Timer.Value);
            Timer.Start();
            Assert.True(Timer.Value < stopped);
        }
    }
}
