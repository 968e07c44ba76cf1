/*
 * Runs the app end to end. Each test opens a RunningServers and a Device in using blocks, so both
 * are disposed when the test ends, the device first. It then logs user 1001 in, turns trading on,
 * sends console commands and checks the text screens the app prints. A screen has one view or list
 * row per line, so Text, Row and Number pull a view's quoted text or a row's cells out with
 * regular expressions and read numbers in the invariant culture. The tests expect order numbers to
 * start at 100001 in each run and rise by one per order. Tabs 0 to 4 are the market watch, order
 * book, trade book, net position and surveillance pages.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Xunit;

namespace WELTEVIA.Tests.App
{
    /// <summary>
    /// Orders and the books (issue 6): order entry from the market watch, order book, held order, trade book
    /// with its PDF export, net position, surveillance and the operator's pushes. User 1001 holds 2 lots of
    /// GOLD bought at 61800 two days ago; a GOLD lot is 1 KG quoted per 10 GM, so 100 a price unit.
    /// </summary>
    public class BooksTests
    {
        /// <summary>
        /// Shared start of every test: waits until the market watch lists its three rows before
        /// turning on the action bar's trading switch, and each test's order entry starts after
        /// that.
        /// </summary>
        private static void LogIn(Device device)
        {
            device.LogIn();
            device.WaitScreen("lstView_MarketWatch_FragmentMarketWatch ListView 3 rows");
            device.Send("check switchENableTrading_ActionbarMarketWatch on");
        }

        /// <summary>Buys (Ask) or sells (Bid) GOLD at the market, confirmed, and waits for the fill.</summary>
        private static void MarketOrder(Device device, string button, int lots)
        {
            device.Send("click " + button);
            device.Send("pick npQtyOrderEntry " + lots);
            device.Send("check chkIsMarketOrderEntry on");
            device.Send("click btnOrderEntrySubmit");
            device.Send("button Yes");
            // Matches only the notification's title, so any order number is accepted. WaitFor
            // scans only lines after the read cursor, so a confirmation already consumed by an
            // earlier wait or screen can't satisfy it.
            device.WaitFor("notification: QUADELIO Spot Order Confirmed");
        }

        /// <summary>The text a view shows, from a `screen`.</summary>
        private static string Text(string screen, string id)
        {
            // The pattern is the id as a whole word, one word for the view's type, then the quoted
            // text. For example `tvSymbolOrderEntry TextView "GOLD"` gives GOLD. A missing view
            // fails the assertion with the whole screen as its message.
            Match m = Regex.Match(screen, @"\b" + id + @" \w+ ""([^""]*)""");
            Assert.True(m.Success, screen);
            return m.Groups[1].Value;
        }

        /// <summary>The index and cells of the first list row holding the text.</summary>
        private static (int, string[]) Row(string screen, string holding)
        {
            // Takes the first line of the form "row N: ..." that contains the text anywhere. The
            // lazy cell part leaves out an optional trailing " bg=#..." row colour, and the cells
            // are split on " | ". For example "row 0: 1001 | x | 100001 bg=#FF0000FF" gives (0,
            // ["1001", "x", "100001"]).
            Match m = Regex.Match(screen, @"row (\d+): ([^\n]*" + Regex.Escape(holding) + @"[^\n]*?)( bg=#\w+)?(\n|$)");
            Assert.True(m.Success, screen);
            return (int.Parse(m.Groups[1].Value), m.Groups[2].Value.Split(new[] { " | " }, StringSplitOptions.None));
        }

        /// <summary>
        /// The invariant culture keeps "60.3" a decimal on any machine locale. A cell that is empty
        /// or not a number throws.
        /// </summary>
        private static double Number(string cell) => double.Parse(cell, CultureInfo.InvariantCulture);

        /// <summary>
        /// Searches the whole saved layout. Single throws unless exactly one Column element carries
        /// the name.
        /// </summary>
        private static XmlElement Column(XmlDocument doc, string name) =>
            doc.SelectNodes("//Column").Cast<XmlElement>().Single(c => c.GetAttribute("Name") == name);

        [Fact]
        public void AnOrderFromTheMarketWatchIsCheckedConfirmedAndBookedWithItsFill()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                device.Send("click btnAskMarketWatch");
                string form = device.WaitScreen("tvTitleOrderEntry TextView \"Buy Order Entry\"");
                Assert.Contains("tvSymbolOrderEntry TextView \"GOLD\"", form);
                Assert.Contains("spnOrderTypeOrderEntry Spinner \"Regular\"", form);
                // The ask read from the form is the base for the out-of-range price below. For
                // example, an ask of 62000 gives a picked price of 63860.
                double ask = Number(Text(form, "tvBuyPriceOrderEntry"));

                // The quantity picker stops at the symbol's maximum of 10 lots.
                device.Send("pick npQtyOrderEntry 15");
                // With a lot of 1 KG, the 10-lot cap shows as 10 KG.
                Assert.Contains("tvLotDescOrderEntry TextView \" = [10 KG]\"", device.Screen());

                // A regular buy 3 % above the ask is inside the daily range (5 %) but over the immediate one (1 %).
                device.Send("pick npQtyOrderEntry 2");
                device.Send("pick npPriceOrderEntry " + Math.Round(ask * 1.03));
                device.Send("click btnOrderEntrySubmit");
                // Two lots are confirmed as 2 KG.
                device.WaitFor("dialog: Order Submission: Are you sure?\\nYou are going to place order for 2 KG Gold BUY [Yes, No]");
                device.Send("button Yes");
                device.WaitFor("dialog: Error Message: Invalid price for regular order [OK]");
                device.Send("button OK");

                // A stop loss has a price of its own: it can't go at the market.
                device.Send("pick spnOrderTypeOrderEntry Stop Loss");
                device.Send("check chkIsMarketOrderEntry on");
                // Turning the market check on leaves the price picker disabled.
                Assert.Matches("npPriceOrderEntry NumberPicker \"\\d+\" disabled", device.Screen());
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                device.WaitFor("dialog: Error Message: Invalid price for stop loss order. [OK]");
                device.Send("button OK");

                // Nothing turns the market check off after the stop loss, so this regular buy is
                // sent at the market, and the books below expect it Executed.
                device.Send("pick spnOrderTypeOrderEntry Regular");
                device.Send("type txtRemarkOrderEntry first buy");
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                // First order of the run, so the server numbers it 100001.
                device.WaitFor("notification: QUADELIO Spot Order Confirmed: Your QUADELIO Spot order no. '100001'\\nfor 2 KG, Gold Buy\\nhas been confirmed!");

                device.Send("tab 1");
                string orders = device.WaitScreen("| Executed | first buy |");
                // The trailing bg value pins the row colour the order book gives an executed
                // order.
                Assert.Matches(@"row 0: [^|]+\| GOLD \| Regular \| 2 \| \d+ \| Buy \| [^|]+\| Executed \| first buy \| [^|]+\| 100001 bg=#FF006400", orders);
                device.Send("tab 2");
                string trades = device.WaitScreen("| first buy |");
                // Brokerage: 100 a lot.
                Assert.Matches(@"row 0: 1001 \| [^|]+\| Regular \| GOLD \| 2 \| \d+ \| Buy \| [^|]+\| first buy \| [^|]+\| 200 \| 100001 bg=#FF0000FF", trades);
            }
        }

        /// <summary>Waits until the app's Symbol Info shows the text, after an operator's symbol change.</summary>
        private static void WaitSymbolInfo(Device device, string text)
        {
            // Up to 20 rounds of opening Symbol Info, dumping the screen and going back. Each
            // screen takes at least 0.7 s. The assertion then shows the last dump if the text
            // never came.
            string info = "";
            for (int i = 0; i < 20 && !info.Contains(text); i++)
            {
                device.Send("menu Symbol Info");
                info = device.Screen();
                device.Send("back");
            }
            Assert.Contains(text, info);
        }

        [Fact]
        public void ThePricePickerKeepsToTheSymbolsStepInsideTheDailyRange()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                // Sets a price step of 5 for symbol 1. The wait below holds off the order entry
                // until the app shows that step.
                servers.Operator("symbol 1 incdec 5");
                WaitSymbolInfo(device, "tvTickSizePopupSymbolInfo TextView \"5\"");
                device.Send("click btnAskMarketWatch");
                double ask = Number(Text(device.WaitScreen("Buy Order Entry"), "tvBuyPriceOrderEntry"));

                // Both ends of the picker are steps of 5 inside the daily range, 5 % either side of the ask.
                device.Send("pick npPriceOrderEntry 99999999");
                double top = Number(Text(device.Screen(), "npPriceOrderEntry"));
                device.Send("pick npPriceOrderEntry 0");
                double bottom = Number(Text(device.Screen(), "npPriceOrderEntry"));
                Assert.Equal(0, top % 5);
                // The top may be at most one step below the range end. For example, an ask of
                // 62000 gives 65100, so the top must lie in [65095, 65100].
                Assert.InRange(top, ask * 1.05 - 5, ask * 1.05 + 1e-6);
                Assert.Equal(0, bottom % 5);
                Assert.InRange(bottom, ask * 0.95 - 1e-6, ask * 0.95 + 5);

                // The price picked is the price booked.
                double price = Math.Floor(ask * 0.97 / 5) * 5;
                device.Send("pick npPriceOrderEntry " + price);
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                device.Send("tab 1");
                // A whole double prints without decimals, so the row is sought as "| 60150 | Buy
                // |".
                device.WaitScreen("| " + price + " | Buy |");

                // A tenth step with a range reaching down to 0: a modified order's picker starts at its own price.
                servers.Operator("symbol 1 incdec 0.1");
                // With a range of 100 % around a price of 100, the picker's range runs from 0 to
                // 200.
                servers.Operator("symbol 1 dpr 100");
                servers.Operator("price 1 100");
                device.Send("tab 0");
                WaitSymbolInfo(device, "tvDailyPriceRangePopupSymbolInfo TextView \"100\"");
                device.Send("click btnAskMarketWatch");
                device.Send("pick npPriceOrderEntry 60.3");
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                device.Send("tab 1");
                // The server's pending order, not the placeholder row shown until its answer.
                device.Send("hold listViewOB " + Row(device.WaitScreen("| 100002"), "| 100002").Item1);
                device.Send("menu Modify");
                // The modify form must show 60.3 exactly, not a value snapped to another step.
                Assert.Equal("60.3", Text(device.Screen(), "npPriceOrderEntry"));
            }
        }

        [Fact]
        public void TheOrderBookModifiesCancelsFiltersAndKeepsItsLayout()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                // A buy 4 % under the ask and a sell 4 % over the bid stay pending.
                foreach (var (button, rate, factor) in new[] { ("btnAskMarketWatch", "tvBuyPriceOrderEntry", 0.96), ("btnBidMarketWatch", "tvSellPriceOrderEntry", 1.04) })
                {
                    device.Send("click " + button);
                    device.Send("pick npPriceOrderEntry " + Math.Round(Number(Text(device.Screen(), rate)) * factor));
                    device.Send("click btnOrderEntrySubmit");
                    device.Send("button Yes");
                }
                device.Send("tab 1");
                string book = device.WaitScreen("listViewOB ListView 2 rows");
                // Order numbers follow the submission order: the buy is 100001 and the sell
                // 100002, each pinned with its own row colour.
                Assert.Matches(@"Pending \| [^|]+\| 100001 bg=#FF0000FF", book);
                Assert.Matches(@"Pending \| [^|]+\| 100002 bg=#FFFF0000", book);

                // hold long-presses the list row whose index Row found.
                device.Send("hold listViewOB " + Row(book, "100001").Item1);
                device.Send("menu Modify");
                device.Send("pick npQtyOrderEntry 3");
                device.Send("pick npPriceOrderEntry " + Math.Round(Number(Text(device.Screen(), "tvBuyPriceOrderEntry")) * 0.97));
                // The waits use the value the picker shows, which may differ from the number sent
                // to it.
                string price = Text(device.Screen(), "npPriceOrderEntry");
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                book = device.WaitScreen("| 3 | " + price + " | Buy |");
                // Cell 7 is the order status.
                Assert.Equal("Pending", Row(book, "100001").Item2[7]);

                device.Send("hold listViewOB " + Row(book, "100002").Item1);
                device.Send("menu Cancel");
                device.WaitFor("dialog: Order Cancellation: Do you want to cancel order no. '100002'?");
                device.Send("button Yes");
                Assert.Matches(@"Cancelled \| [^|]+\| 100002 bg=#FF808080", device.WaitScreen("| Cancelled |"));

                // The Pending filter hides the cancelled sell and leaves only 100001.
                device.Send("menu Pending");
                book = device.WaitScreen("listViewOB ListView 1 rows");
                Assert.Contains("100001", book);
                device.Send("menu Cancel All");
                device.WaitFor("dialog: Order Cancellation: Do you want to cancel all pending order(s)?");
                device.Send("button Yes");
                device.WaitScreen("listViewOB ListView 0 rows");
                // The All filter brings both orders back, each now cancelled.
                device.Send("menu All");
                Assert.Equal(2, Regex.Matches(device.WaitScreen("listViewOB ListView 2 rows"), @"\| Cancelled \|").Count);

                device.Send("menu Font Size");
                device.Send("choose 4");
                device.Send("menu Add/Remove Column");
                // Choice 8 hides the Remark column, as the header and saved layout checks confirm.
                device.Send("choose 8");
                device.Send("button OK");
                device.Send("menu Move Column");
                device.Send("row listviewMoveSymbol 1");
                // Moving list row 1 up swaps the first two columns: Symbol becomes 0 and
                // UpdateTime 1.
                device.Send("click btnUpDirection");
                device.Send("click btnCloseMoveSymbol");
                string header = device.WaitScreen("txtOBItem0 TextView \"Symbol\"");
                Assert.Contains("txtOBItem1 TextView \"UpdateTime\"", header);
                Assert.DoesNotMatch("TextView \"Remark\"(\n|$)", header);
                device.Send("menu Save");
                device.WaitFor("dialog: Save: Information successfully saved.");
                var saved = new XmlDocument();
                // The saved order-book layout lands under the device's data folder in
                // files/ob.xml.
                saved.Load(Path.Combine(device.DataDir, "files", "ob.xml"));
                Assert.Equal("4", saved.DocumentElement.GetAttribute("FontSize"));
                Assert.Equal("0", Column(saved, "Symbol").GetAttribute("Index"));
                Assert.Equal("False", Column(saved, "Remark").GetAttribute("Visible"));
            }
        }

        [Fact]
        public void AnUnansweredOrderIsReloadedAfter6SecondsAndDroppedWithTheConnectionAfter11()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                Func<string> serverLog = servers.KeepLog();
                LogIn(device);
                // After this operator command the server keeps the next order unanswered.
                servers.Operator("hold");
                device.Send("click btnAskMarketWatch");
                device.Send("check chkIsMarketOrderEntry on");
                device.Send("click btnOrderEntrySubmit");
                device.Send("button Yes");
                DateTime placed = DateTime.Now;
                device.Send("tab 1");
                // Until the server answers, the book shows a placeholder row with status Placed
                // and the order number 999999999999999.
                Assert.Matches(@"\| Placed \| [^|]+\| 999999999999999 bg=#FFCCCCCC", device.WaitScreen("| Placed |"));

                // Polls the server log every 0.1 s, for at most 10 s after submission, for the
                // reload request.
                while (!serverLog().Contains("reload: 1001 held without answer") && DateTime.Now < placed.AddSeconds(10))
                {
                    Thread.Sleep(100);
                }
                // The app times from the submission's whole second.
                Assert.InRange((DateTime.Now - placed).TotalSeconds, 4.5, 8);
                Assert.Contains("| Placed |", device.Screen());

                // An empty dialog with no buttons is expected when the connection is dropped.
                device.WaitFor("dialog: :  []");
                Assert.InRange((DateTime.Now - placed).TotalSeconds, 9.5, 13);
                device.WaitScreen("listViewOB ListView 0 rows");
                // Waits up to about 10 s for the app to log on again.
                for (int i = 0; i < 100 && !serverLog().Contains("relogon: 1001 ok"); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("relogon: 1001 ok", serverLog());
            }
        }

        [Fact]
        public void TheTradeBookEditsARemarkKeepsItsLayoutAndExportsAPdf()
        {
            using (new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                MarketOrder(device, "btnAskMarketWatch", 1);
                device.Send("tab 2");
                string book = device.WaitScreen("lstViewRows ListView 1 rows");
                // One lot at 100 a lot gives a brokerage of 100.
                Assert.Matches(@"row 0: 1001 \| [^|]+\| Regular \| GOLD \| 1 \| \d+ \| Buy \| [^|]+\| [^|]+\| 100 \| 100001 bg=#FF0000FF", book);

                device.Send("hold lstViewRows 0");
                device.Send("menu Modify Remark");
                Assert.Contains("tvOrderNoModifyTradeRemark TextView \"100001\"", device.Screen());
                device.Send("type txtRemarkModifyTradeRemark gift");
                device.Send("click btnModifyTradeRemark");
                device.WaitFor("dialog: Message: Information update successfully. [OK]");
                device.Send("button OK");
                device.WaitScreen("| gift |");

                device.Send("menu Font Size");
                // Choice 0 is the smallest font and is saved as FontSize 0. Column choice 0 hides
                // TradeNo.
                device.Send("choose 0");
                device.Send("menu Add/Remove Column");
                device.Send("choose 0");
                device.Send("button OK");
                device.Send("menu Move Column");
                device.Send("row lstSymbolMoveSymbol 1");
                device.Send("click btnDownMoveSymbol");
                device.Send("click btnSavePosMoveSymbol");
                string header = device.WaitScreen("txtBhav1 TextView \"Symbol\"");
                Assert.Contains("txtBhav2 TextView \"OrderType\"", header);
                Assert.Contains("txtBhav0 TextView \"UpdateTime\"", header);
                Assert.DoesNotMatch("TextView \"TradeNo\"(\n|$)", header);
                device.Send("menu Save");
                device.WaitFor("dialog: Save: Information successfully saved.");
                device.Send("button OK");
                var saved = new XmlDocument();
                saved.Load(Path.Combine(device.DataDir, "files", "tb.xml"));
                Assert.Equal("0", saved.DocumentElement.GetAttribute("FontSize"));
                Assert.Equal("1", Column(saved, "Symbol").GetAttribute("Index"));
                Assert.Equal("False", Column(saved, "TradeNo").GetAttribute("Visible"));

                // The export browser starts from the emulated external storage. The Download
                // folder is created first so it appears as a row.
                string folder = Path.Combine(device.DataDir, "storage", "emulated", "0", "Download");
                Directory.CreateDirectory(folder);
                device.Send("menu Export");
                device.WaitFor("started: ExplorerActivity");
                device.Send("row listViewExplorer " + Row(device.WaitScreen("row 0: Download"), "Download").Item1);
                device.WaitScreen("tvCurrentPathExporer TextView \"" + folder + "\"");
                device.Send("menu Select");
                device.WaitFor("toast: " + folder);
                string text = "";
                // Polls up to 50 times, 0.1 s apart. Opening a file still being written can throw,
                // so errors are dropped and retried. Single also throws while no TradeFile_ pdf,
                // or more than one, exists.
                for (int i = 0; i < 50 && !text.Contains("gift"); i++)
                {
                    Thread.Sleep(100);
                    try
                    {
                        using (var pdf = UglyToad.PdfPig.PdfDocument.Open(Directory.GetFiles(folder, "TradeFile_*.pdf").Single()))
                        {
                            // The page words are joined with single spaces, so the checks below
                            // read the table cells as space-separated words.
                            text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                        }
                    }
                    catch (Exception) { }
                }
                Assert.Contains("Example Traders (Booking Invoice)", text);
                // The brokerage 100 comes just before the trade number 100001.
                Assert.Matches(@"1001 .*GOLD 1 \d+ Buy .*gift .*100 100001", text);
            }
        }

        [Fact]
        public void NetPositionsShowTodayOrTillDateAndFollowTheRates()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                MarketOrder(device, "btnAskMarketWatch", 2);
                device.Send("tab 3");
                // Cell 2 of today's position is the 2 lots just bought.
                Assert.Equal("2", Row(device.WaitScreen("lstView ListView 1 rows"), "GOLD").Item2[2]);
                device.Send("menu Till Date");
                // Till Date adds the 2 lots already held: 2 + 2 = 4.
                device.WaitScreen("GOLD | Gold 995 Spot | 4 |");

                servers.Operator("price 1 63000");
                string[] row = null;
                // Re-reads the screen, up to 30 times, until cell 11 is within 100 of the pushed
                // rate, since live rates may drift around it.
                for (int i = 0; i < 30 && (row == null || Math.Abs(Number(row[11]) - 63000) > 100); i++)
                {
                    row = Row(device.Screen(), "GOLD").Item2;
                }
                Assert.InRange(Number(row[11]), 62900, 63100);
                // The amount is the rate × 100 a price unit × 4 lots. For example 63000 × 100 × 4
                // = 25,200,000.
                Assert.Equal(Number(row[11]) * 100 * 4, Number(row[12]));
                // Checked to 6 decimal places.
                Assert.Equal(Number(row[12]) + Number(row[9]), Number(row[13]), 6);

                device.Send("menu Font Size");
                device.Send("choose 4");
                device.Send("menu Font Size");
                // Reopening the menu checks that the chosen size stays marked. back then closes
                // it.
                Assert.Contains("choice 4: X-Large checked", device.Screen());
                device.Send("back");
                device.Send("menu Add/Remove Column");
                // Choice 1 hides the description column, as the last check shows.
                device.Send("choose 1");
                device.Send("button OK");
                device.Send("menu Move Column");
                device.Send("row lstSym 1");
                device.Send("click btnMoveUp");
                device.Send("click btnMoveOk");
                string screen = device.WaitScreen("txtNetItem0 TextView \"BuyQty\"");
                Assert.Contains("txtNetItem1 TextView \"Symbol\"", screen);
                // After the move, each row starts with the quantity and then the symbol.
                Assert.Matches("row 0: 4 \\| GOLD \\| ", screen);
                Assert.DoesNotContain("Gold 995 Spot", screen);
            }
        }

        [Fact]
        public void SurveillanceAddsTheLiveMtmToTheTrialBalance()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                // The trade book's page, made first, has a row list of the same id.
                device.Send("tab 2");
                device.Send("tab 4");
                string[] row = Row(device.WaitScreen("| Test Trader |"), "1001").Item2;
                // Balance 500000; margin used: 2 lots of 5000; brokerage paid 400.
                Assert.Equal(new[] { "1001", "Test Trader", "500000" }, row.Take(3));
                Assert.Equal("10000", row[4]);
                // Cell 3 is the balance plus cell 6 less the 400 brokerage. Cell 5 is 80 % of cell
                // 3.
                Assert.Equal(500000 + Number(row[6]) - 400, Number(row[3]));
                Assert.Equal(Number(row[3]) * 0.8, Number(row[5]), 6);

                servers.Operator("price 1 63000");
                // Gives the pushed rate time to reach the app before Reset recomputes the row.
                Thread.Sleep(1500);
                device.Send("menu Reset");
                row = Row(device.Screen(), "1001").Item2;
                // The 2 held lots at 100 a unit, moved from 61800 to 63000, give 2 × 100 × 1200 =
                // 240000. The range allows for rate drift.
                Assert.InRange(Number(row[6]), 220000, 260000);
                Assert.Equal(500000 + Number(row[6]) - 400, Number(row[3]));
                Assert.Equal(Number(row[3]) * 0.8, Number(row[5]), 6);

                device.Send("menu Font Size");
                device.Send("choose 5");
                device.Send("menu Font Size");
                // Choice 5 is the largest size, Huge.
                Assert.Contains("choice 5: Huge checked", device.Screen());
                device.Send("back");
                device.Send("menu Add/Remove Column");
                device.Send("choose 1");
                device.Send("button OK");
                device.Send("menu Move Column");
                device.Send("row lv 0");
                device.Send("click btnDownMoveSymbol");
                // Moving list row 0 down puts CurrentBalance first and ClientID second, and the
                // hidden name column is gone.
                device.Send("click btnOKMoveSymbol");
                string screen = device.WaitScreen("txtBhav0 TextView \"CurrentBalance\"");
                Assert.Contains("txtBhav1 TextView \"ClientID\"", screen);
                Assert.Matches("row 0: 500000 \\| 1001 \\| ", screen);
                Assert.DoesNotContain("Test Trader", screen);
            }
        }

        [Fact]
        public void OperatorPushesChangeTheBooksSymbolInfoAndTheNextBrokerage()
        {
            using (var servers = new RunningServers())
            using (var device = new Device())
            {
                LogIn(device);
                MarketOrder(device, "btnAskMarketWatch", 1);
                device.Send("tab 2");
                device.WaitScreen("lstViewRows ListView 1 rows");
                // The operator's edit sets 3 lots, 61990 and a remark on trade 100001. Both books
                // must follow it.
                servers.Operator("edittrade 100001 3 61990 corrected");
                device.WaitScreen("| GOLD | 3 | 61990 | Buy | ");
                device.Send("tab 1");
                Assert.Matches(@"\| GOLD \| Regular \| 3 \| 61990 \| Buy \| [^|]+\| Executed \| corrected \| [^|]+\| 100001", device.WaitScreen("| corrected |"));
                // A remark-only edit reaches the order book too, and a remark edited in the trade book
                // keeps the admin marker it was sent with.
                servers.Operator("edittrade 100001 3 61990 Entered by admin");
                device.WaitScreen("| Executed | Entered by admin |");
                device.Send("tab 2");
                device.WaitScreen("| Entered by admin |");
                device.Send("hold lstViewRows 0");
                device.Send("menu Modify Remark");
                // The remark form opens empty, not with the admin remark.
                Assert.Contains("txtRemarkModifyTradeRemark EditText \"\"", device.Screen());
                device.Send("type txtRemarkModifyTradeRemark gift");
                device.Send("click btnModifyTradeRemark");
                device.WaitFor("dialog: Message: Information update successfully. [OK]");
                device.Send("button OK");
                // The typed remark is shown with the admin marker after it, in both books.
                device.WaitScreen("| giftEntered by admin |");
                device.Send("tab 1");
                device.WaitScreen("| Executed | giftEntered by admin |");
                // Deleting the trade empties the order book and the trade book.
                servers.Operator("deletetrade 100001");
                device.WaitScreen("listViewOB ListView 0 rows");
                device.Send("tab 2");
                device.WaitScreen("lstViewRows ListView 0 rows");

                servers.Operator("symbol 1 maxlot 7");
                // Sets the per-lot brokerage of symbol 1 to 150 for buys and 170 for sells, as
                // Symbol Info then shows.
                servers.Operator("brokerage 1 L 150 170");
                device.Send("tab 0");
                string info = "";
                // The push is handled off the UI thread, so a dialog opened while it is applied may show the buy side
                // before it changes; wait for both sides.
                for (int i = 0; i < 20 && !(info.Contains("tvBuyBrokeragePopupSymbolInfo TextView \"150\"") && info.Contains("tvSellBrokeragePopupSymbolInfo TextView \"170\"")); i++)
                {
                    device.Send("menu Symbol Info");
                    info = device.Screen();
                    device.Send("back");
                }
                Assert.Contains("tvMaxLotSizePopupSymbolInfo TextView \"7\"", info);
                Assert.Contains("tvBuyBrokeragePopupSymbolInfo TextView \"150\"", info);
                Assert.Contains("tvSellBrokeragePopupSymbolInfo TextView \"170\"", info);

                // Asks for 9 lots, but the picker stops at the new maximum of 7.
                MarketOrder(device, "btnBidMarketWatch", 9);
                device.Send("tab 2");
                // Seven lots at the sell brokerage of 170 give 7 × 170 = 1190. The order number
                // 100002 follows the deleted 100001.
                Assert.Matches(@"\| GOLD \| 7 \| \d+ \| Sell \| [^|]+\| [^|]+\| 1190 \| 100002", device.WaitScreen("| Sell |"));
            }
        }
    }
}
