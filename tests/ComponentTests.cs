/*
 * Checks that each component call raises the expected events, in order, through the provider.
 * xUnit builds a new instance for every test, so each test starts with a fresh component, provider
 * and empty record list. A test attaches handlers that turn each event's arguments into one
 * space-joined line, calls the component, and then compares the whole list with the expected
 * lines. The lines are compared right after the calls, so the events must be raised before each
 * call returns.
 */
namespace GWMktAPLib.Tests
{
    using System.Collections.Generic;
    using Xunit;

    /// <summary>
    /// Each test creates the component and a provider over it, as a caller joins them. The README's
    /// test command points LD_LIBRARY_PATH at the stand-in and MKT_FEED at its sample feed.
    /// </summary>
    public class ComponentTests
    {
        private readonly GWMktAPClass component = new GWMktAPClass();

        /// <summary>
        /// Holds one line per event, in arrival order. Assertions compare the whole list, so an
        /// extra or missing event fails the test.
        /// </summary>
        private readonly List<string> events = new List<string>();

        private readonly _DGWMktAPEvents_EventProvider provider;

        /// <summary>
        /// The provider is built here because a field initializer cannot refer to the component
        /// field.
        /// </summary>
        public ComponentTests()
        {
            this.provider = new _DGWMktAPEvents_EventProvider(this.component);
        }

        /// <summary>
        /// Record("Quote", "2330", 1, 5) adds "Quote 2330 1 5".
        /// </summary>
        private void Record(params object[] args)
        {
            this.events.Add(string.Join(" ", args));
        }

        /// <summary>
        /// The address and port given here reappear in the expected logon status text.
        /// </summary>
        private void LogOn()
        {
            this.component.SetMktLogon("user", "pass", "127.0.0.1", "9000");
        }

        [Fact]
        public void LogonReportsItsStatus()
        {
            this.provider.OnMktStatusChange += (status, msg) => this.Record(status, msg);
            // The timeout is set before logon because the status message reports it as "timeout 7
            // s".
            this.component.SetConnectionTimeOutSec(7);
            this.LogOn();
            // An empty user gives status 0 with the reason as the message, rather than an
            // exception.
            this.component.SetMktConnection("", "127.0.0.1", "9000");
            Assert.Equal(new[] { "1 logged on to 127.0.0.1:9000, timeout 7 s", "0 logon refused: empty user" }, this.events);
        }

        [Fact]
        public void QuotesOfARegisteredSymbolArriveInFeedOrder()
        {
            this.provider.OnGetMktAll += (a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s) => this.Record("All", a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s);
            this.provider.OnGetMktData += (priType, symbol, qty, pri) => this.Record("Data", priType, symbol, qty, pri);
            this.provider.OnGetMktQuote += (symbol, disclosure, duration) => this.Record("Quote", symbol, disclosure, duration);
            this.provider.OnGetDelayClose += (symbol, delayClose) => this.Record("DelayClose", symbol, delayClose);
            this.provider.OnGetBreakResume += (symbol, breakTime, resumeTime) => this.Record("BreakResume", symbol, breakTime, resumeTime);
            this.provider.OnGetTradeStatus += (symbol, tradeStatus) => this.Record("TradeStatus", symbol, tradeStatus);
            this.provider.OnRegError += (symbol, updmode, code) => this.Record("RegError", symbol, updmode, code);
            this.LogOn();
            // Every quote event for 2330 is raised during this call. The expected list puts them
            // before the 9999 error.
            Assert.Equal(0, this.component.AddMktReg("2330", "1"));
            // An unknown symbol returns 2, and OnRegError repeats the symbol, the mode "1" and the
            // same code.
            Assert.Equal(2, this.component.AddMktRegLimit("9999", "1"));
            Assert.Equal(0, this.component.DelMktReg("2330"));
            // A second removal of the same symbol fails. No events follow either removal.
            Assert.NotEqual(0, this.component.DelMktReg("2330"));
            Assert.Equal(
                new[]
                {
                    "All 2330 580 582 590 579 638 522 09:15:02 585 12 8640 35 584 20 585 584 35 585 20",
                    "Data B 2330 35 584",
                    "Data S 2330 20 585",
                    "Quote 2330 1 5",
                    "DelayClose 2330 N",
                    "BreakResume 2330 10:30:00 10:35:00",
                    "TradeStatus 2330 0",
                    "RegError 9999 1 2",
                },
                this.events);
        }

        [Fact]
        public void TicksOfARegisteredSymbolArrive()
        {
            // No label is recorded because the first argument is already the symbol.
            this.provider.OnGetTickData += (a, b, c, d, e, f, g, h, i, j) => this.Record(a, b, c, d, e, f, g, h, i, j);
            this.provider.OnTickRegError += (symbol, mode, code) => this.Record("TickRegError", symbol, mode, code);
            this.LogOn();
            // A known symbol with mode "0" returns 0. For the unknown 9999, the error event echoes
            // mode 2 and code 2.
            Assert.Equal(0, this.component.AddTickRegLimit("2317", "0"));
            Assert.Equal(2, this.component.AddTickReg("9999", "2"));
            Assert.Equal(0, this.component.DelTickReg("2317"));
            // The second tick's 24 is 20 + 4 and its 2510 is 2090 + 420, so the eighth and tenth
            // values run as totals of the seventh and ninth. Each ninth value is the sixth times
            // the seventh: 104.5 × 20 = 2090 and 105 × 4 = 420.
            Assert.Equal(
                new[]
                {
                    "2317 1 09:01:00 104 104.5 104.5 20 20 2090 2090",
                    "2317 2 10:15:30 104.5 105 105 4 24 420 2510",
                    "TickRegError 9999 2 2",
                },
                this.events);
        }

        [Fact]
        public void TickRangeDataSumsTheTicksInTheRange()
        {
            this.provider.OnGetTickRangeData += (symbol, start, end, qty, amt) => this.Record(symbol, start, end, qty, amt);
            this.provider.OnTickRangeDataError += (symbol, code) => this.Record("TickRangeDataError", symbol, code);
            this.LogOn();
            // The start and end times are echoed in the event, followed by the quantity and amount
            // totals for the range.
            Assert.Equal(0, this.component.GetTickRangeData("2330", "09:00:00", "10:00:00"));
            Assert.Equal(2, this.component.GetTickRangeData("9999", "09:00:00", "10:00:00"));
            Assert.Equal(new[] { "2330 09:00:00 10:00:00 15 8725", "TickRangeDataError 9999 2" }, this.events);
        }

        [Fact]
        public void TimePackAndAboutBoxArrive()
        {
            // Only the length of the time is recorded, so the test does not depend on the clock.
            // It needs no logon.
            this.provider.OnGetTimePack += (tradeType, time) => this.Record(tradeType, time.Length);
            this.provider._DGWMktAPEvents_Event_AboutBox += () => this.Record("AboutBox");
            this.component.SetSendTimePack("S", "1");
            this.component.AboutBox();
            Assert.Equal(new[] { "S 8", "AboutBox" }, this.events);
        }

        [Fact]
        public void RemovingAHandlerStopsOnlyThatHandler()
        {
            _DGWMktAPEvents_AboutBoxEventHandler first = () => this.Record("first");
            _DGWMktAPEvents_AboutBoxEventHandler second = () => this.Record("second");
            this.provider._DGWMktAPEvents_Event_AboutBox += first;
            this.provider._DGWMktAPEvents_Event_AboutBox += second;
            this.component.AboutBox();
            this.provider._DGWMktAPEvents_Event_AboutBox -= first;
            // This lambda is a new delegate that was never added, so removing it changes nothing
            // and raises no error.
            this.provider._DGWMktAPEvents_Event_AboutBox -= () => this.Record("never added");
            this.component.AboutBox();
            // The first call reaches both handlers in the order they were added. After first is
            // removed, only second remains.
            Assert.Equal(new[] { "first", "second", "second" }, this.events);
        }
    }
}
