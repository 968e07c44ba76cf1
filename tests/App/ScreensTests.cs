/*
 * Checks the screens reached from the logged-in menu: news with its detail, font and pushed items,
 * and settings with their effect on the next order and the next start. It also covers changing the
 * password, the contact and about entries, the export folder picker and the error report. Most
 * tests log in with device.LogIn, send menu commands and read back screens, toasts, dialogs and
 * intents. Operator lines push news, messages, permissions and a mail outage. Where persistence is
 * checked, a test reads files in device.DataDir or starts a new Device on the same folder. The
 * error report's mail is read from the files the servers write to ServerHost.MailDir.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Servers;
using Xunit;

namespace WELTEVIA.Tests.App
{
    /// <summary>News, settings, change password, contact/about and the error report (issue 7).</summary>
    public class ScreensTests
    {
        [Fact]
        public void NewsListsDetailSavesFontAndShowsPushedNewsAndFlashMessage()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                device.Send("menu navNews");
                device.WaitFor("started: NewsActivity");
                // The list starts with two stories, the first in Market headed Gold opens steady.
                Assert.Contains("row 0: Market | Gold opens steady | ", device.WaitScreen("lstViewRows ListView 2 rows"));
                device.Send("row lstViewRows 0");
                device.WaitFor("dialog: News Detail");
                Assert.Contains("txtStory TextView \"Gold opened steady on firm overseas cues.\"", device.Screen());
                device.Send("back");
                device.Send("menu EditFont");
                // Font choice 4 is saved into news.xml as FontSize="4".
                device.Send("choose 4");
                device.Send("menu EditSave");
                device.WaitFor("dialog: Save: Information successfully saved.");
                Assert.Contains("FontSize=\"4\"", File.ReadAllText(Path.Combine(device.DataDir, "files/news.xml")));
                device.Send("button OK");

                // The operator push adds a third story at the top, under Notice, and shows a
                // toast.
                servers.Operator("news 2 flash Gold jumps | Gold rose two percent.");
                device.WaitFor("toast: News Arriverd ::   Gold jumps");
                Assert.Contains("lstViewRows ListView 3 rows", device.WaitScreen("row 0: Notice | Gold jumps | "));
                // A plain operator message arrives as a Flash Message dialog.
                servers.Operator("message Markets close early today");
                device.WaitFor("dialog: Flash Message: Markets close early today");
            }
        }

        [Fact]
        public void SettingsAreSavedSentAndShownAgainAndAPushedPermissionDisablesItsSwitch()
        {
            using (var servers = new RunningServers())
            {
                string data;
                using (var device = new Device())
                {
                    data = device.DataDir;
                    device.LogIn();
                    device.Send("menu navSettings");
                    device.WaitFor("started: SettingsActivity");
                    device.Send("check switchAutoLoginSettings on");
                    device.Send("check switchOrderConfirmationAlertSettings off");
                    device.Send("pick spnDefaultOrderPriceSettings MKT");
                    device.Send("check switchEmailSettings on");
                    device.Send("menu btnSaveSettings");
                    device.WaitFor("toast: Information successfully saved.");
                    device.WaitFor("finished: SettingsActivity");
                    // The order settings are written to ob.xml with the confirmation off and MKT
                    // as the default price.
                    string ob = File.ReadAllText(Path.Combine(data, "files/ob.xml"));
                    Assert.Contains("OrderCofirmationRequired=\"False\" DefaultOrderPrice=\"MKT\"", ob);

                    // The pushed permission turns SMS off. The one-second pause gives it time to
                    // arrive before Settings is reopened.
                    servers.Operator("permission 1001 sms off");
                    Thread.Sleep(1000);
                    device.Send("menu navSettings");
                    device.WaitFor("started: SettingsActivity");
                    string screen = device.WaitScreen("switchAutoLoginSettings SwitchCompat \"Auto Login\" checked");
                    // The newline right after the label shows that the switch is no longer
                    // checked.
                    Assert.Contains("switchOrderConfirmationAlertSettings SwitchCompat \"Order Confirmation\"\n", screen);
                    Assert.Contains("spnDefaultOrderPriceSettings Spinner \"MKT\"", screen);
                    Assert.Contains("switchEmailSettings SwitchCompat \"E-mail Alert\" checked", screen);
                    // The SMS switch is shown disabled because of the pushed permission.
                    Assert.Contains("switchSMSSettings SwitchCompat \"SMS Alert\" disabled", screen);

                    // The next order starts at the market price.
                    device.Send("back");
                    device.WaitFor("finished: SettingsActivity");
                    device.Send("check switchENableTrading_ActionbarMarketWatch on");
                    device.Send("click btnAskMarketWatch");
                    // With MKT as the default, the order form opens with its market box checked.
                    device.WaitScreen("chkIsMarketOrderEntry CheckBox \"MKT\" checked");
                }

                // Auto-login: the next start logs in with the saved credentials.
                using (var device = new Device(data))
                {
                    // Only a tap on Login is needed here; no field is typed.
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.WaitFor("started: MDIActivity", 60);
                }
            }
        }

        [Fact]
        public void ChangePasswordChecksTheFieldsAndTheNextLoginNeedsTheNewPassword()
        {
            using (new RunningServers())
            {
                string data;
                using (var device = new Device())
                {
                    data = device.DataDir;
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.WaitFor("started: LoginActivity");
                    device.Send("type txtUserName 1001");
                    device.Send("type txtPassword pass1001");
                    device.Send("type txtMiniAdminID ADMIN");
                    // Auto login is ticked so the third device, on this folder, can use the saved
                    // credentials.
                    device.Send("check chkAutoLogin on");
                    device.Send("click btnLogin");
                    device.WaitFor("started: MDIActivity", 60);
                    device.Send("menu navChangePassword");
                    device.WaitFor("dialog: Change Password");
                    // An empty submit flags the old-password field first.
                    device.Send("click btnUpdatePassword");
                    Assert.Contains("txtOldChangePassword EditText \"\" error=\"This field is required\"", device.Screen());
                    device.Send("type txtOldChangePassword wrong");
                    device.Send("type txtNewChangePassword new1");
                    device.Send("type txtConfirmChangePassword new1");
                    // A wrong old password is caught even though both new entries match.
                    device.Send("click btnUpdatePassword");
                    Assert.Contains("txtOldChangePassword EditText \"wrong\" error=\"Old password is not correct\"", device.Screen());
                    device.Send("type txtOldChangePassword pass1001");
                    device.Send("type txtConfirmChangePassword new2");
                    // A mismatch is flagged on the confirm field.
                    device.Send("click btnUpdatePassword");
                    Assert.Contains("txtConfirmChangePassword EditText \"new2\" error=\"Passwords do not match\"", device.Screen());
                    device.Send("type txtNewChangePassword new");
                    device.Send("type txtConfirmChangePassword new");
                    // 'new', three letters long, fails the four-character minimum.
                    device.Send("click btnUpdatePassword");
                    Assert.Contains("txtNewChangePassword EditText \"new\" error=\"Password must be at least 4 characters\"", device.Screen());
                    device.Send("type txtNewChangePassword new1001");
                    device.Send("type txtConfirmChangePassword new1001");
                    device.Send("click btnUpdatePassword");
                    device.WaitFor("toast: Password successfully changed.");
                }

                // A fresh device shows the server no longer takes the old password.
                using (var device = new Device())
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.WaitFor("started: LoginActivity");
                    device.Send("type txtUserName 1001");
                    device.Send("type txtPassword pass1001");
                    device.Send("type txtMiniAdminID ADMIN");
                    device.Send("click btnLogin");
                    device.WaitFor("dialog: Login Error: Invalid username or password.", 30);
                }

                // The saved credentials (auto-login) hold the new password.
                using (var device = new Device(data))
                {
                    device.WaitFor("started: WebSiteActivity");
                    device.Send("click btnWebSiteLogin");
                    device.WaitFor("started: MDIActivity", 60);
                }
            }
        }

        [Fact]
        public void ContactUsWebsiteRateUsPrintTheirIntentsAboutShowsTheVersionOthersComeSoon()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                device.Send("menu navContactUs");
                device.WaitFor("dialog: Contact Us");
                device.Send("click btnContactWhatsApp");
                device.WaitFor("intent: android.intent.action.VIEW https://api.whatsapp.com/send?phone=15550100100&text=Hi");
                device.Send("click btnTraderMail");
                device.WaitFor("intent: android.intent.action.VIEW mailto:info@trading.example");
                device.Send("click btnSupportMail");
                device.WaitFor("intent: android.intent.action.VIEW mailto:support@trading.example");
                // Phone buttons 1 to 3 each open a number ending in their own index.
                foreach (int i in new[] { 1, 2, 3 })
                {
                    device.Send("click btnPhone" + i);
                    device.WaitFor("intent: android.intent.action.VIEW tel:+91000000000" + i);
                }
                device.Send("back");
                device.Send("menu navWebSite");
                device.WaitFor("intent: android.intent.action.VIEW http://www.vendor.example");
                device.Send("menu navRateUs");
                device.WaitFor("intent: android.intent.action.VIEW https://play.google.com/store/apps/details?id=weltevia.app.djplspot");
                device.Send("menu navAboutUs");
                device.WaitFor("started: AboutUsActivity");
                // The About screen shows the app's version 3.0.
                device.WaitScreen("textViewAboutUs TextView \"QUADELIO Spot Version 3.0\"");
                device.Send("back");
                // Each unfinished menu item shows the same coming-soon toast.
                foreach (string item in new[] { "navMessage", "navAlert", "navUpdate" })
                {
                    device.Send("menu " + item);
                    device.WaitFor("toast: The feature is coming soon.");
                }
            }
        }

        [Fact]
        public void TheFolderPickerReturnsTheShownFolderWhenATappedOneCannotBeListed()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                // The device's storage root lies inside its data folder, so the test can add
                // folders for the picker to list and remove them.
                string top = Path.Combine(device.DataDir, "storage", "emulated", "0");
                Directory.CreateDirectory(Path.Combine(top, "Gone"));
                device.Send("tab 2");
                device.Send("menu Export");
                device.WaitFor("started: ExplorerActivity");
                device.WaitScreen("row 0: Gone");
                // The folder is deleted after it is listed, so tapping it finds nothing to list.
                Directory.Delete(Path.Combine(top, "Gone"));
                device.Send("row listViewExplorer 0");
                // The picker stays on the top folder.
                Assert.Contains("tvCurrentPathExporer TextView \"" + top + "\"", device.Screen());
                device.Send("menu Select");
                // Select reports the shown folder in a toast, matched as the whole line.
                Assert.Equal("toast: " + top, device.WaitFor("toast: " + top));
            }
        }

        [Fact]
        public void ReportAnErrorMailsTheNewestLogsAndSendsNothingWithTheSmtpSideDown()
        {
            string data = Path.Combine(Path.GetTempPath(), "android-data-" + Guid.NewGuid().ToString("N"));
            string logs = Path.Combine(data, "files/ApplicationLog");
            Directory.CreateDirectory(logs);
            // Four logs aged 4, 3, 2 and 1 hours. For example, i - 5 gives -4 hours for old1 and
            // -1 hour for old4.
            for (int i = 1; i <= 4; i++)
            {
                string file = Path.Combine(logs, "AppLog_old" + i + ".log");
                File.WriteAllText(file, "log " + i);
                File.SetLastWriteTime(file, DateTime.Now.AddHours(i - 5));
            }
            using (var servers = new RunningServers())
            using (var device = new Device(data))
            {
                device.LogIn();
                device.Send("menu navReportError");
                device.WaitFor("toast: Sending report.");
                device.WaitFor("toast: Report sent.", 30);
                // Exactly one mail file exists after the first report.
                string mail = File.ReadAllText(Directory.GetFiles(ServerHost.MailDir, "*.eml").Single());
                Assert.Contains("Subject: Error From Android Client ID :: 1001", mail);
                // Three attachments, with old4 present and old1 absent, show that the three newest
                // logs are sent.
                Assert.Contains("filename=AppLog_old4.log", mail);
                Assert.DoesNotContain("filename=AppLog_old1.log", mail);
                Assert.Equal(3, Regex.Matches(mail, "Content-Disposition: attachment").Count);

                // With the mail side off, the app still shows Sending report. After five seconds
                // there is still only one Report sent toast and only one mail file.
                servers.Operator("smtp off");
                device.Send("menu navReportError");
                device.WaitFor("toast: Sending report.");
                Thread.Sleep(5000);
                Assert.Single(Regex.Matches(device.Output, "toast: Report sent."));
                Assert.Single(Directory.GetFiles(ServerHost.MailDir, "*.eml"));
            }
        }
    }
}
