/*
 * Drives the app on a device through its first screens and checks how the public page copes when
 * its web service is absent, partly failing or running. Each test opens a Device, waits for lines
 * it reports, such as started activities, dialogs and toasts, sends it commands and reads screen
 * dumps. The second test starts its own SOAP listener on 8080 that records every operation asked
 * and faults one chosen operation. The third test runs against RunningServers instead.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace WELTEVIA.Tests.App
{
    public class StartTests
    {
        [Fact]
        public void AppStartsOnThePublicPage()
        {
            using (var device = new Device())
            {
                // No web service is started here, so the public page is expected to end in a
                // Network Error dialog after the three activities start.
                device.WaitFor("started: MainActivity");
                device.WaitFor("started: FirstActivity");
                device.WaitFor("started: WebSiteActivity");
                device.WaitFor("dialog: Network Error");
                // After the dialog is dismissed the page must stay usable: the status label still
                // reads "Connecting..." and the Login button is shown.
                device.Send("button OK");
                string screen = device.WaitScreen("lblWebSiteDataStatus TextView \"Connecting...\"");
                Assert.Contains("btnWebSiteLogin Button \"Login\"", screen);
            }
        }

        /// <summary>
        /// The public page's web service on 8080, answering as Servers.exe does but with a SOAP fault for the failing
        /// operation; the operations asked are kept in calls.
        /// </summary>
        private static HttpListener WebService(string failing, List<string> calls)
        {
            var listener = new HttpListener();
            // The * host matches requests whatever host name they carry, not only localhost.
            listener.Prefixes.Add("http://*:8080/");
            listener.Start();
            // The accept loop runs on a background thread so it cannot keep the test process
            // alive. Disposing the listener makes GetContext throw, and the empty catch ends the
            // thread.
            new Thread(() =>
            {
                var results = new Dictionary<string, string>
                {
                    ["GetSymbolSeq"] = "GOLD-1-1 KG", ["GetAnnounceString"] = "Rates are indicative.",
                    ["GetNewsHeadlines"] = "Gold steady###Last update", ["ConnectionLogWebsite"] = "",
                };
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        string op = (c.Request.Headers["SOAPAction"] ?? "").Trim('"').Replace("http://tempuri.org/", "");
                        // The test thread reads calls while this thread writes it, so both sides
                        // lock on the list.
                        lock (calls) calls.Add(op);
                        // The failing operation and any unknown one get a fault. An empty canned
                        // result, as for ConnectionLogWebsite, yields a Response element with no
                        // Result child.
                        string body = op != failing && results.ContainsKey(op)
                            ? "<" + op + "Response xmlns=\"http://tempuri.org/\">" + (results[op] == "" ? "" : "<" + op + "Result>" + results[op] + "</" + op + "Result>") + "</" + op + "Response>"
                            : "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>down</faultstring></soap:Fault>";
                        byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                        // A fault is sent with status 500 and a normal answer with 200.
                        c.Response.StatusCode = body.StartsWith("<soap:Fault") ? 500 : 200;
                        c.Response.ContentType = "text/xml; charset=utf-8";
                        c.Response.OutputStream.Write(reply, 0, reply.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void AFailedHeadlineFetchOrVisitLogLoadsThePublicPageOnce()
        {
            // The same scenario runs twice, once with each of the two operations faulting.
            foreach (string failing in new[] { "GetNewsHeadlines", "ConnectionLogWebsite" })
            {
                var calls = new List<string>();
                using (WebService(failing, calls))
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    // This waits until the symbol list from GetSymbolSeq is on screen, so the page
                    // has loaded once.
                    device.WaitScreen("row 0: GOLD | [1 KG] | 0 | [0]");
                    // The fixed pause gives any reload caused by the fault time to happen before
                    // the calls are counted.
                    Thread.Sleep(5000);
                    lock (calls) Assert.Contains(failing, calls);
                    // Exactly one GetSymbolSeq shows that the fault did not make the page load
                    // again.
                    lock (calls) Assert.Single(calls, op => op == "GetSymbolSeq");
                    Assert.DoesNotContain("dialog: Network Error", device.Output);
                }
            }
        }

        [Fact]
        public void EmptyLoginMarksEveryFieldAndBackTwiceExits()
        {
            // Unlike the first test, the servers run here, so the public page can open the login
            // screen.
            using (new RunningServers())
            using (var device = new Device())
            {
                device.WaitFor("started: WebSiteActivity");
                device.Send("click btnWebSiteLogin");
                device.WaitFor("started: LoginActivity");
                device.Send("click btnLogin");
                string screen = device.Screen();
                foreach (string field in new[] { "txtUserName", "txtPassword", "txtMiniAdminID" })
                {
                    // Each of the three empty fields must carry the required-field error on its
                    // own.
                    Assert.Contains(field + " EditText \"\" error=\"This field is required\"", screen);
                }
                device.Send("back");
                device.WaitFor("started: WebSiteActivity");
                // On the public page the first back only shows a toast, and the second back exits.
                device.Send("back");
                device.WaitFor("toast: Press BACK again to exit.");
                device.Send("back");
                // This polls up to 50 × 100 ms, about 5 seconds, for the process to end.
                for (int i = 0; i < 50 && !device.HasExited; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(device.HasExited);
            }
        }
    }
}
