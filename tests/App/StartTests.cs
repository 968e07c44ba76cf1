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
                device.WaitFor("started: MainActivity");
                device.WaitFor("started: FirstActivity");
                device.WaitFor("started: WebSiteActivity");
                device.WaitFor("dialog: Network Error");
                device.Send("button OK");
                string screen = device.WaitScreen("lblWebSiteDataStatus TextView \"Connecting...\"");
                Assert.Contains("btnWebSiteLogin Button \"Login\"", screen);
            }
        }

        [Fact]
        public void EmptyLoginMarksEveryFieldAndBackTwiceExits()
        {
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
                    Assert.Contains(field + " EditText \"\" error=\"This field is required\"", screen);
                }
                device.Send("back");
                device.WaitFor("started: WebSiteActivity");
                device.Send("back");
                device.WaitFor("toast: Press BACK again to exit.");
                device.Send("back");
                for (int i = 0; i < 50 && !device.HasExited; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(device.HasExited);
            }
        }
    }
}
