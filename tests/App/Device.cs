/*
 * Starts the app under mono inside the Android host, with a fresh data folder and its web service
 * and feed pointed at the local machine. Every output line goes into a list under its own lock.
 * Send writes console commands to the host's input. WaitFor and Screen share one read cursor, so
 * each output line is consumed at most once: Screen moves the cursor to the end before and after
 * its dump, and a later WaitFor sees only newer lines. Dispose asks the host to quit and kills it
 * after 3 s.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace WELTEVIA.Tests.App
{
    /// <summary>
    /// Runs the app in the Android stand-in, as the README's start command does, and talks to it
    /// through the device console.
    /// </summary>
    public sealed class Device : IDisposable
    {
        /// <summary>
        /// Found once, on first use of the type, by walking up from the test binaries to the folder
        /// holding WELTEVIA.sln.
        /// </summary>
        public static readonly string Root = FindRoot();
        private readonly Process process;
        /// <summary>
        /// Filled by the output handler and read by the waits, always under a lock on the list
        /// itself.
        /// </summary>
        private readonly List<string> lines = new List<string>();
        /// <summary>
        /// Index of the first line not yet consumed by WaitFor or Screen.
        /// </summary>
        private int read;
        public readonly string DataDir;

        public Device(string dataDir = null)
        {
            // Unless a folder is given, each device gets a new temp folder, and the tests read
            // saved layouts and exports from it.
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "android-data-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(Root, "stubs/Android/bin/Debug/net48/AndroidHost.exe") + "\" \""
                    + Path.Combine(Root, "001_WELTEVIAAPP/bin/Debug/net48/WELTEVIA.APP.dll") + "\"",
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["ANDROID_DATA"] = DataDir;
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:8080";
            start.EnvironmentVariables["WELTEVIA_WEB_SERVICE_URL"] = "http://127.0.0.1:8080/AppWebService.asmx";
            start.EnvironmentVariables["WELTEVIA_FEED_URL"] = "ws://127.0.0.1:8081/ws.ashx";
            process = new Process { StartInfo = start };
            // A null line marks the end of the stream and is skipped. PulseAll wakes a WaitFor
            // blocked on the list.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) { lines.Add(e.Data); Monitor.PulseAll(lines); } };
            // Standard error is read and thrown away, so its pipe keeps draining.
            process.ErrorDataReceived += (s, e) => { };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // If no parent holds the solution file, GetDirectoryName reaches null and Path.Combine
            // throws.
            while (!File.Exists(Path.Combine(dir, "WELTEVIA.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        /// <summary>
        /// WaitForExit(0) returns at once with whether the host has ended.
        /// </summary>
        public bool HasExited => process.WaitForExit(0);

        public void Send(string command)
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }

        /// <summary>Waits for an output line, after the ones already read, that contains the text.</summary>
        public string WaitFor(string text, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            lock (lines)
            {
                while (true)
                {
                    // Lines passed over without a match are consumed too, and a matching line
                    // moves the cursor past itself. A later call never sees them.
                    for (; read < lines.Count; read++)
                    {
                        if (lines[read].Contains(text))
                        {
                            return lines[read++];
                        }
                    }
                    TimeSpan left = end - DateTime.Now;
                    // Wait releases the lock until a new line pulses it or the time left runs out.
                    // On time-out it throws with the last 60 lines for diagnosis.
                    if (left <= TimeSpan.Zero || !Monitor.Wait(lines, left))
                    {
                        throw new TimeoutException("no line with \"" + text + "\" in:\n" + string.Join("\n", lines.Skip(Math.Max(0, lines.Count - 60))));
                    }
                }
            }
        }

        /// <summary>The lines `screen` prints.</summary>
        public string Screen()
        {
            // Moving the cursor first keeps earlier output out of this dump.
            lock (lines) { read = lines.Count; }
            Send("screen");
            // The host gives no end marker, so the dump is whatever arrives in 0.7 s. Lines
            // arriving later are dropped when the next Screen moves the cursor to the end.
            Thread.Sleep(700);
            lock (lines)
            {
                string text = string.Join("\n", lines.Skip(read));
                read = lines.Count;
                return text;
            }
        }

        /// <summary>From the public page, logs in through the login screen and waits for the main screen.</summary>
        public void LogIn(string id = "1001", string password = "pass1001", string adminId = "ADMIN")
        {
            WaitFor("started: WebSiteActivity");
            Send("click btnWebSiteLogin");
            WaitFor("started: LoginActivity");
            Send("type txtUserName " + id);
            Send("type txtPassword " + password);
            Send("type txtMiniAdminID " + adminId);
            Send("click btnLogin");
            // Login gets 60 s, longer than the usual 20.
            WaitFor("started: MDIActivity", 60);
        }

        /// <summary>Repeats `screen` until it shows the text.</summary>
        public string WaitScreen(string text, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            string screen;
            // Each try takes at least 0.7 s, and the deadline is checked only after a miss, so one
            // dump may run past it.
            while (!(screen = Screen()).Contains(text))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("no \"" + text + "\" on the screen:\n" + screen);
                }
            }
            return screen;
        }

        public string Output
        {
            get { lock (lines) { return string.Join("\n", lines); } }
        }

        public void Dispose()
        {
            try
            {
                // Sends quit, waits up to 3 s for the host to end, then kills it. Errors, such as
                // a host already gone, are ignored.
                if (!process.HasExited)
                {
                    Send("quit");
                    if (!process.WaitForExit(3000))
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
