/*
 * Checks the logged-in market watch: its rows, live rates, symbol info, editing and saving the
 * watch list, market status and log-off. It also checks how sessions end or recover when the
 * operator or a second login acts. Rows reduces a screen to its row symbols in order. MoveGold
 * sets a known GOLD price through the operator and polls until the row shows it, so later asserts
 * get fixed numbers despite live ticks. Each test logs in with device.LogIn before it works on the
 * screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WELTEVIA.Tests.App
{
    public class MarketWatchTests
    {
        /// <summary>The market-watch rows of a screen, symbols only, in order.</summary>
        private static string[] Rows(string screen)
        {
            // Only rows whose second column is a number match. For example, row 0: GOLD | 61950 |
            // gives GOLD.
            return Regex.Matches(screen, @"row \d+: (\w+) \| [-\d.]+ \| ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// The operator moves GOLD to 50000 and the row follows (ticks of a few points come after it;
        /// the previous close is 61900): the row's match, bid and day change as groups 1 and 2.
        /// </summary>
        private static Match MoveGold(RunningServers servers, Device device)
        {
            servers.Operator("price 1 50000");
            Match gold = null;
            // Reads at most 20 screens. The regex accepts a bid from 49990 to 50099, so small
            // ticks after the move still match, and it needs a five-digit negative day change. If
            // no screen matches, the test fails with the device's output.
            for (int i = 0; i < 20 && (gold == null || !gold.Success); i++)
            {
                gold = Regex.Match(device.Screen(), @"row 0: GOLD \| (4999\d|500\d\d) \| [\d.]+ \| [^|]+ \| High : [\d.]+ \| Low : [\d.]+ \| [^|]+ \| Day Chg :  (-1\d{4})");
            }
            Assert.True(gold.Success, device.Output);
            return gold;
        }

        [Fact]
        public void InitialLoadShowsTheTabsTheMarketStatusAndTheWatchList()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                string screen = device.WaitScreen("lstView_MarketWatch_FragmentMarketWatch ListView 3 rows");
                Assert.Contains("tabLayout TabLayout \"*Market Watch* | Order Book | Trade Book | Net Position | Surveillance\"", screen);
                Assert.Contains("tvTradingServer TextView \"Open\"", screen);
                // The list holds exactly these three symbols, in this order.
                Assert.Equal(new[] { "GOLD", "SILVER", "GOLDMINI" }, Rows(screen));
            }
        }

        [Fact]
        public void LiveRatesSymbolInfoAndTheTradingSwitch()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                Match gold = MoveGold(servers, device);
                // 50000 less the previous close of 61900 is -11900; the check allows 30 either way
                // for ticks.
                Assert.InRange(int.Parse(gold.Groups[2].Value), -11930, -11870);

                // The popup shows GOLD's 1 KG lot with its margin per lot, brokerage, daily price
                // range and session times.
                device.Send("menu Symbol Info");
                string info = device.WaitScreen("tvLotSizePopupSymbolInfo TextView \"1 KG\"");
                Assert.Contains("tvMarginLabelPopupSymbolInfo TextView \"MARGIN (Lot)\"", info);
                Assert.Contains("tvMarginPopupSymbolInfo TextView \"5000\"", info);
                Assert.Contains("tvBuyBrokeragePopupSymbolInfo TextView \"100\"", info);
                Assert.Contains("tvDailyPriceRangePopupSymbolInfo TextView \"5\"", info);
                Assert.Contains("tvMonPopupSymbolInfo TextView \"Start  between  09:00:00 AM  to  11:30:00 PM\"", info);
                device.Send("back");

                // Bid/Ask are plain text until trading is switched on, then buttons (GOLD is tradable).
                device.Send("click btnBidMarketWatch");
                device.WaitFor("error: btnBidMarketWatch is not shown");
                device.Send("check switchENableTrading_ActionbarMarketWatch on");
                // With trading on, the tap goes through without an error. Switching trading off
                // hides the button again.
                device.Send("click btnBidMarketWatch");
                device.Send("check switchENableTrading_ActionbarMarketWatch off");
                device.Send("click btnBidMarketWatch");
                device.WaitFor("error: btnBidMarketWatch is not shown");
                device.Screen();
                // Exactly two refusals, one for each tap made while trading was off.
                Assert.Equal(2, Regex.Matches(device.Output, "btnBidMarketWatch is not shown").Count);
            }
        }

        [Fact]
        public void AddRemoveMoveAndSaveKeepTheWatchListForTheNextLogin()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                device.WaitScreen("ListView 3 rows");
                // The dialog lists the symbols sorted: GOLD, GOLDMINI, SILVER.
                device.Send("menu Add/Remove Symbol");
                // Entry 0 toggles GOLD. The first pass removes it, and the second adds it back at
                // the end.
                device.Send("choose 0");
                device.Send("button OK");
                Assert.Equal(new[] { "SILVER", "GOLDMINI" }, Rows(device.WaitScreen("row 1: GOLDMINI |")));
                device.Send("menu Add/Remove Symbol");
                device.Send("choose 0");
                device.Send("button OK");
                Assert.Equal(new[] { "SILVER", "GOLDMINI", "GOLD" }, Rows(device.WaitScreen("row 2: GOLD |")));

                device.Send("menu Move Symbol");
                // GOLD, at index 2, moves up one place, above GOLDMINI.
                device.Send("row listViewMGs_MoveSymbol 2");
                device.Send("click buttonMoveUp_MoveSymbol");
                device.Send("click buttonMoveClose_MoveSymbol");
                Assert.Equal(new[] { "SILVER", "GOLD", "GOLDMINI" }, Rows(device.WaitScreen("row 1: GOLD |")));

                device.Send("menu Save");
                device.WaitFor("dialog: Save: Information successfully saved.");
                device.Send("button OK");
                string ws = File.ReadAllText(Path.Combine(device.DataDir, "files", "ws.xml"));
                // Newlines are removed so that . can span the file. The quote after GOLD keeps it
                // from matching the start of GOLDMINI.
                Assert.Matches("SILVER.*GOLD\".*GOLDMINI", ws.Replace("\n", ""));

                // Back and Yes log off, and the new login must bring back the saved order.
                device.Send("back");
                device.Send("button Yes");
                device.LogIn();
                Assert.Equal(new[] { "SILVER", "GOLD", "GOLDMINI" }, Rows(device.WaitScreen("row 1: GOLD |")));
            }
        }

        [Fact]
        public void AnUnreadableWatchListShowsNoRowsAndLogOffStillReturnsToThePublicPage()
        {
            // The data folder is prepared before the device starts and holds a cut-off ws.xml.
            string data = Path.Combine(Path.GetTempPath(), "android-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(data, "files"));
            File.WriteAllText(Path.Combine(data, "files", "ws.xml"), "<Symbols>");
            using (new RunningServers())
            using (var device = new Device(data))
            {
                device.LogIn();
                // The unreadable list gives zero rows.
                device.WaitScreen("lstView_MarketWatch_FragmentMarketWatch ListView 0 rows");
                device.Send("menu Logout");
                device.Send("button Yes");
                device.WaitFor("started: WebSiteActivity");
                // Logging off afterwards prints no error line.
                Assert.DoesNotContain("error: ", device.Output);
            }
        }

        [Fact]
        public void MarketCloseAndOpenByTheOperatorChangeTheLabel()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                device.WaitScreen("tvTradingServer TextView \"Open\"");
                // Each operator change shows a toast and updates the status label.
                servers.Operator("close");
                device.WaitFor("toast: Trading Server : Closed");
                device.WaitScreen("tvTradingServer TextView \"Closed\"");
                servers.Operator("open");
                device.WaitFor("toast: Trading Server : Open");
                device.WaitScreen("tvTradingServer TextView \"Open\"");
            }
        }

        [Fact]
        public void LogOffAsksThenReturnsToThePublicPageWithoutTheCredentials()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                device.LogIn();
                // Back from the market watch asks to log off; No keeps MDIActivity on screen.
                device.Send("back");
                device.WaitFor("dialog: LogOff: Are you sure!");
                device.Send("button No");
                Assert.StartsWith("screen: MDIActivity", device.Screen());

                device.Send("menu Logout");
                device.WaitFor("dialog: LogOff: Are you sure!");
                device.Send("button Yes");
                device.WaitFor("finished: MDIActivity");
                device.WaitFor("toast: Logging Off Please Wait...");
                device.WaitFor("started: WebSiteActivity");
                device.Send("click btnWebSiteLogin");
                device.WaitFor("started: LoginActivity");
                // The login form opens with no user name filled in.
                Assert.Contains("txtUserName EditText \"\"", device.Screen());
            }
        }

        [Fact]
        public void ASecondLoginElsewhereOrTheOperatorEndsTheSession()
        {
            using (var servers = new RunningServers())
            using (var first = new Device())
            using (var second = new Device())
            {
                // The second login on the same account ends the first device's session with a
                // toast.
                first.LogIn();
                second.LogIn();
                second.WaitScreen("ListView 3 rows");
                first.WaitFor("toast: You have logged on somewhere else.");
                first.WaitFor("finished: MDIActivity");

                // Killing the account's session closes the second device's market watch and
                // returns it to the public page.
                servers.Operator("kill 1001");
                second.WaitFor("finished: MDIActivity");
                second.WaitFor("started: WebSiteActivity");

                // Shutting the servers down ends the first device's renewed session.
                first.LogIn();
                first.WaitScreen("ListView 3 rows");
                servers.Operator("shutdown");
                first.WaitFor("finished: MDIActivity");
                first.WaitFor("started: WebSiteActivity");
                // The toast appears only once, for the second login, and never on the second
                // device.
                Assert.Single(Regex.Matches(first.Output, "logged on somewhere else"));
                Assert.DoesNotContain("logged on somewhere else", second.Output);
            }
        }

        [Fact]
        public void AfterALogOffAndASecondLoginADroppedConnectionIsReconnected()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                // Server output is kept from here on, so the relogon line can be waited for.
                Func<string> serverLog = servers.KeepLog();
                // The log-off and second login come first, so the reconnect is checked for a
                // session opened again on the same device.
                device.LogIn();
                device.Send("menu Logout");
                device.Send("button Yes");
                device.LogIn();
                device.WaitScreen("ListView 3 rows");
                servers.Operator("drop 1001");
                // Waits up to 300 × 100 ms, 30 s in all, for the servers to log a successful
                // relogon for 1001 after the drop.
                for (int i = 0; i < 300 && !serverLog().Contains("relogon: 1001 ok"); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("relogon: 1001 ok", serverLog());
                // Then waits up to 20 × 250 ms for the Reconnecting label to clear.
                for (int i = 0; i < 20 && device.Screen().Contains("Reconnecting..."); i++)
                {
                    Thread.Sleep(250);
                }
                Assert.DoesNotContain("Reconnecting...", device.Screen());
            }
        }

        [Fact]
        public void AfterAServersRestartTheAppLogsInAgainAndRatesResume()
        {
            // servers is replaced partway through, so try/finally rather than using disposes
            // whichever instance is current at the end.
            var servers = new RunningServers();
            try
            {
                using (var device = new Device())
                {
                    device.LogIn();
                    device.WaitScreen("ListView 3 rows");
                    // Stopping the servers makes the app show Reconnecting.
                    servers.Dispose();
                    device.WaitScreen("\"Reconnecting...\"");
                    // A new instance starts on fresh data. The app must get back to MDIActivity
                    // (timeout 30), and MoveGold proves the rates come from the new instance.
                    servers = new RunningServers();
                    device.WaitScreen("screen: MDIActivity", 30);
                    MoveGold(servers, device);
                }
            }
            finally
            {
                servers.Dispose();
            }
        }
    }
}
