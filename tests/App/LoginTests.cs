/*
 * Drives the Android app through a Device and checks its public page and its login paths against
 * servers started in the test process by RunningServers. Each test opens its servers and devices
 * in using blocks, so they are stopped when the test ends. Tests that check what is kept keep
 * device.DataDir and start a second Device on that folder. Commands go to the device as text lines
 * (click, type, check, button), and WaitFor, WaitScreen and Screen return its printed lines, which
 * the asserts match as substrings. Server-side changes, such as a newer app version, come from
 * Operator lines sent between devices.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace WELTEVIA.Tests.App
{
    public class LoginTests
    {
        /// <summary>
        /// Finds the public-page GOLD row and returns its price and its bracketed day change as
        /// text. The regex needs the [1 KG] lot column. A screen without such a row fails the test,
        /// with the whole screen as the message.
        /// </summary>
        private static string[] GoldRow(string screen)
        {
            Match m = Regex.Match(screen, @"row \d+: GOLD \| \[1 KG\] \| ([-\d.]+) \| \[([-\d.]+)\]");
            Assert.True(m.Success, screen);
            return new[] { m.Groups[1].Value, m.Groups[2].Value };
        }

        [Fact]
        public void PublicPageShowsMovingQuotesAndItsButtonsOpenOtherApps()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                // The news headline marks that the public page has loaded its data; the timeout
                // given is 30.
                string screen = device.WaitScreen("lblNewsHeadLine TextView \"Gold steady in early trade\"", 30);
                Assert.Contains("lblWebSiteDataStatus TextView \"Connected\"", screen);
                Assert.Contains("lblAnnouceWebSite TextView \"Rates are indicative. Trading hours 09:00 to 23:30.\"", screen);
                Assert.Contains("row 1: SILVER | [30 KG]", screen);
                // The added newline makes the match stop right after the button's text, so nothing
                // may follow it on that line.
                Assert.Contains("btnWebSiteWhatsApp Button \"WhatsApp\"\n", screen + "\n");

                // The day change shown is the quote's own field: price less the previous close (61900).
                string[] gold = GoldRow(screen);
                // Price less change gives back the previous close. For example, 62010 with [110]
                // gives 61900, which lies inside the window from 61850 to 61950.
                Assert.InRange(double.Parse(gold[0]) - double.Parse(gold[1]), 61850, 61950);
                string moved = screen;
                // Reads at most 20 more screens and stops as soon as GOLD's price differs from the
                // first one read. NotEqual then fails if the price never moved.
                for (int i = 0; i < 20 && GoldRow(moved)[0] == gold[0]; i++)
                {
                    moved = device.Screen();
                }
                Assert.NotEqual(gold[0], GoldRow(moved)[0]);

                // Each contact button must raise its own intent: a VIEW link for the messaging
                // button, DIAL for the phone and SENDTO for mail.
                device.Send("click btnWebSiteWhatsApp");
                device.WaitFor("intent: android.intent.action.VIEW https://api.whatsapp.com/send?phone=15550100100");
                device.Send("click btnTel02");
                device.WaitFor("intent: android.intent.action.DIAL tel:+15550100102");
                device.Send("click btnMail1");
                device.WaitFor("intent: android.intent.action.SENDTO mailto:info@jeweller.example");
            }
        }

        [Fact]
        public void RightCredentialsReachTheSplashAndAutoLoginLogsInNextTime()
        {
            using (new RunningServers())
            {
                // The data folder outlives the first device, so the second device can start on it
                // with the saved credentials.
                string data;
                using (var device = new Device())
                {
                    data = device.DataDir;
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.Send("type txtUserName 1001");
                    device.Send("type txtPassword pass1001");
                    device.Send("type txtMiniAdminID ADMIN");
                    // Auto login is ticked so the credentials are kept for the next start.
                    device.Send("check chkAutoLogin on");
                    device.Send("click btnLogin");
                    // The expiry toast shows before the splash screen starts.
                    device.WaitFor("toast: Account Expiry Date : ");
                    device.WaitFor("started: SplashActivity");
                }
                // The saved password is not in plain text in the app's preferences.
                Assert.DoesNotContain("pass1001", System.IO.File.ReadAllText(System.IO.Path.Combine(data, "shared_prefs", "credential.xml.xml")));
                // Started on the same folder, a tap on Login with nothing typed must reach the
                // splash (timeout 30) from the saved credentials alone.
                using (var device = new Device(data))
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.WaitFor("started: SplashActivity", 30);
                }
            }
        }

        [Fact]
        public void RefusedLoginsShowTheirOwnMessageAndKeepTheForm()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.WaitFor("started: WebSiteActivity");
                device.Send("click btnWebSiteLogin");
                device.WaitFor("started: LoginActivity");
                // Each case holds user, password, admin ID and the expected dialog line. The cases
                // are a wrong password, a wrong admin ID, a non-numeric user, a blocked account
                // and an expired one. The non-numeric user's dialog is titled Login Failed rather
                // than Login Error.
                var cases = new[]
                {
                    new[] { "1001", "wrong", "ADMIN", "dialog: Login Error: Invalid username or password." },
                    new[] { "1001", "pass1001", "OTHER", "dialog: Login Error: Invalid admin ID." },
                    new[] { "abc", "pass1001", "ADMIN", "dialog: Login Failed: Invalid username or password." },
                    new[] { "1002", "pass1002", "ADMIN", "dialog: Login Error: Account blocked. Contact your dealer." },
                    new[] { "1003", "pass1003", "ADMIN", "dialog: Login Error: Your account has expired." },
                };
                // Every case types all three fields into the same form before tapping Login.
                foreach (string[] c in cases)
                {
                    device.Send("type txtUserName " + c[0]);
                    device.Send("type txtPassword " + c[1]);
                    device.Send("type txtMiniAdminID " + c[2]);
                    device.Send("click btnLogin");
                    device.WaitFor(c[3]);
                    // After OK the login form must still be on screen with its Login button.
                    device.Send("button OK");
                    Assert.Contains("btnLogin Button \"Login\"", device.WaitScreen("screen: LoginActivity"));
                }
                // No refused case may have opened the splash at any point in the run.
                Assert.DoesNotContain("started: SplashActivity", device.Output);
            }
        }

        [Fact]
        public void ExpiryAlertGoesOnAfterOkAndANewerServerVersionAsksForTheUpdate()
        {
            using (var servers = new RunningServers())
            {
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.Send("type txtUserName 1004");
                    device.Send("type txtPassword pass1004");
                    device.Send("type txtMiniAdminID ADMIN");
                    device.Send("click btnLogin");
                    // User 1004 is three days from expiry. The alert holds the login, and only OK
                    // lets it go on to the splash.
                    device.WaitFor("dialog: Expiry Alert: Your account is going to expire after 3 day(s).");
                    Assert.DoesNotContain("started: SplashActivity", device.Output);
                    device.Send("button OK");
                    device.WaitFor("started: SplashActivity");
                }
                // Raising the server's version makes the next login answer with an update demand
                // instead of logging in.
                servers.Operator("version 4");
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.Send("type txtUserName 1001");
                    device.Send("type txtPassword pass1001");
                    device.Send("type txtMiniAdminID ADMIN");
                    device.Send("click btnLogin");
                    // The dialog line returned by WaitFor is checked for the update text.
                    string dialog = device.WaitFor("dialog: ");
                    Assert.DoesNotContain("started: SplashActivity", device.Output);
                    Assert.Contains("Update: Your QUADELIO Spot version has been too old.", dialog);
                    // OK opens the store page and goes back to the public page. The splash must
                    // never start on this path.
                    device.Send("button OK");
                    device.WaitFor("intent: android.intent.action.VIEW https://play.google.com/store/apps/details?id=weltevia.app.djplspot");
                    device.WaitFor("started: WebSiteActivity");
                    Assert.DoesNotContain("started: SplashActivity", device.Output);
                }
            }
        }

        [Fact]
        public void ForgotPasswordChecksItsFieldsAndAsksTheServerForTheSms()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.WaitFor("started: WebSiteActivity");
                device.Send("click btnWebSiteLogin");
                device.Send("click btnForgotPassword");
                device.WaitFor("dialog: Forgot Password:");
                // Sending the empty form marks the user field with an error.
                device.Send("click btnSend");
                Assert.Contains("txtUserNameForgot EditText \"\" error=\"Invalid detail(s)\"", device.Screen());
                device.Send("type txtUserNameForgot 1001");
                // A five-digit mobile number gets its own error on the mobile field.
                device.Send("type txtMobileForgot 98765");
                device.Send("click btnSend");
                Assert.Contains("txtMobileForgot EditText \"98765\" error=\"Invalid mobile no.\"", device.Screen());
                // A well-formed number that the server refuses brings up the server's refusal
                // dialog.
                device.Send("type txtMobileForgot 9999999999");
                device.Send("click btnSend");
                device.WaitFor("dialog: Forgot Password: Unable to reset password.");
                device.Send("button OK");
                // The form is opened again after that dialog. The number the server accepts then
                // gets the SMS confirmation.
                device.Send("click btnForgotPassword");
                device.Send("type txtUserNameForgot 1001");
                device.Send("type txtMobileForgot 9876543210");
                device.Send("click btnSend");
                device.WaitFor("dialog: Forgot Password: Password SMS set to your mobile.");
            }
        }

        [Fact]
        public void AFailedCheckEndsTheAttemptAndAFailedSmsRequestLeavesTheNextTapALogin()
        {
            // No servers run at first, so the start itself shows a network error.
            using (var device = new Device())
            {
                device.WaitFor("dialog: Network Error");
                device.Send("button OK");
                device.Send("click btnWebSiteLogin");
                device.WaitFor("started: LoginActivity");
                device.Send("type txtUserName 1001");
                device.Send("type txtPassword pass1001");
                device.Send("type txtMiniAdminID ADMIN");
                // A login attempt without servers ends in the network dialog.
                device.Send("click btnLogin");
                device.WaitFor("dialog: Network Error: Please check internet connection.");
                device.Send("button OK");
                device.Send("click btnForgotPassword");
                device.Send("type txtUserNameForgot 1001");
                device.Send("type txtMobileForgot 9876543210");
                // The SMS request fails the same way.
                device.Send("click btnSend");
                device.WaitFor("dialog: Network Error: Please check internet connection.");
                device.Send("button OK");
                device.Screen();
                // Neither failure may print a Server not connecting message.
                Assert.DoesNotContain("Server not connecting", device.Output);

                // Once the servers are up, one tap on Login with the fields still filled must log
                // in and reach the splash. The earlier SMS request must leave this tap as a login.
                using (new RunningServers())
                {
                    device.Send("click btnLogin");
                    device.WaitFor("started: SplashActivity", 30);
                }
            }
        }

        [Fact]
        public void FirstLoginMustResetThePasswordWhichTheServerThenKeeps()
        {
            using (new RunningServers())
            {
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.Send("type txtUserName 1005");
                    device.Send("type txtPassword pass1005");
                    device.Send("type txtMiniAdminID ADMIN");
                    // User 1005 must set a new password at the first login.
                    device.Send("click btnLogin");
                    device.WaitFor("dialog: Reset Password:");
                    device.Send("type txtNewResetPassword abcd");
                    device.Send("type txtConfirmResetPassword abce");
                    // Entries that differ are refused with an error on the form.
                    device.Send("click btnSaveResetPassword");
                    Assert.Contains("error=\"Passwords do not match\"", device.Screen());
                    device.Send("type txtNewResetPassword abc");
                    device.Send("type txtConfirmResetPassword abc");
                    // Matching three-letter entries fail the four-character minimum.
                    device.Send("click btnSaveResetPassword");
                    Assert.Contains("error=\"Password must be at least 4 characters\"", device.Screen());
                    device.Send("type txtNewResetPassword newpw5");
                    device.Send("type txtConfirmResetPassword newpw5");
                    // A valid new password leads on to MDIActivity (timeout 60).
                    device.Send("click btnSaveResetPassword");
                    device.WaitFor("started: MDIActivity", 60);
                }
                // A fresh device shows the server kept the new password. The old password is
                // refused, the new one logs in, and the reset dialog does not come back.
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.Send("type txtUserName 1005");
                    device.Send("type txtPassword pass1005");
                    device.Send("type txtMiniAdminID ADMIN");
                    device.Send("click btnLogin");
                    device.WaitFor("dialog: Login Error: Invalid username or password.");
                    device.Send("button OK");
                    device.Send("type txtPassword newpw5");
                    device.Send("click btnLogin");
                    device.WaitFor("started: SplashActivity", 30);
                    Assert.DoesNotContain("Reset Password", device.Output);
                }
            }
        }
    }
}
