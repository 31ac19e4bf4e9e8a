/*
 * Drives the market-data component from the command line and prints everything it reports. A
 * printing handler is attached to every event the provider exposes before any call is made. The
 * program then logs on with the first four arguments and, for each further argument, registers
 * quotes and ticks and asks for tick range totals. It then requests a time packet and the about
 * box, and finally drops each registration. Each call's return code is printed after an arrow, and
 * each event on its own line, so calls and the events they raise appear together in one stream.
 */
namespace GWMktAPLib.Example
{
    using System;
    using System.Linq;

    /// <summary>
    /// Logs on, registers each symbol given for quotes and ticks, asks its tick range totals over
    /// the trading day, asks a time packet and the about box, then drops the registrations. Every
    /// event is printed on one line, its name and then its arguments.
    /// Usage: Example.exe user password ip port symbol...
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Puts the name in front of the arguments and joins them all with single spaces. For
        /// example, Print("OnGetDelayClose", "2330", "N") writes "OnGetDelayClose 2330 N", and a
        /// null argument leaves an empty slot between two spaces.
        /// </summary>
        private static void Print(string name, params object[] args)
        {
            Console.WriteLine(string.Join(" ", new object[] { name }.Concat(args)));
        }

        public static void Main(string[] args)
        {
            // Without four arguments there is no user, password, ip and port to log on with, so
            // the usage text goes to standard error and nothing is created. Symbols are optional.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: Example.exe user password ip port symbol...");
                return;
            }

            GWMktAP component = new GWMktAP();
            // The provider wraps the component, and all handlers are attached here before logon,
            // so events raised by logon and by the registrations are printed as well.
            _DGWMktAPEvents_EventProvider events = new _DGWMktAPEvents_EventProvider(component);
            events._DGWMktAPEvents_Event_AboutBox += () => Print("AboutBox");
            events.OnGetMktAll += (a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s) => Print("OnGetMktAll", a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s);
            events.OnGetBreakResume += (symbol, breakTime, resumeTime) => Print("OnGetBreakResume", symbol, breakTime, resumeTime);
            events.OnGetDelayClose += (symbol, delayClose) => Print("OnGetDelayClose", symbol, delayClose);
            events.OnGetMktData += (priType, symbol, qty, pri) => Print("OnGetMktData", priType, symbol, qty, pri);
            events.OnGetMktQuote += (symbol, disclosure, duration) => Print("OnGetMktQuote", symbol, disclosure, duration);
            events.OnGetTimePack += (tradeType, time) => Print("OnGetTimePack", tradeType, time);
            events.OnGetTradeStatus += (symbol, tradeStatus) => Print("OnGetTradeStatus", symbol, tradeStatus);
            events.OnMktStatusChange += (status, msg) => Print("OnMktStatusChange", status, msg);
            events.OnRegError += (symbol, updmode, errCode) => Print("OnRegError", symbol, updmode, errCode);
            events.OnGetTickRangeData += (symbol, start, end, qty, amt) => Print("OnGetTickRangeData", symbol, start, end, qty, amt);
            events.OnGetTickData += (a, b, c, d, e, f, g, h, i, j) => Print("OnGetTickData", a, b, c, d, e, f, g, h, i, j);
            events.OnTickRangeDataError += (symbol, errCode) => Print("OnTickRangeDataError", symbol, errCode);
            events.OnTickRegError += (symbol, mode, errCode) => Print("OnTickRegError", symbol, mode, errCode);

            // Every argument after the port is a symbol. With none, both loops are skipped, but
            // the time packet and about box are still requested.
            string[] symbols = args.Skip(4).ToArray();
            // Must come before logon: the tests show the timeout being read into the logon status
            // message.
            component.SetConnectionTimeOutSec(10);
            component.SetMktLogon(args[0], args[1], args[2], args[3]);
            foreach (string symbol in symbols)
            {
                // The tests expect 0 for an accepted symbol and 2 for an unknown one. On failure,
                // the "1" passed here comes back as the mode in the error event.
                Print("AddMktReg " + symbol + " ->", component.AddMktReg(symbol, "1"));
                Print("AddTickReg " + symbol + " ->", component.AddTickReg(symbol, "1"));
                // The range covers the whole trading day. Totals arrive through
                // OnGetTickRangeData, and a failed request arrives through OnTickRangeDataError
                // with the same code that is returned here.
                Print("GetTickRangeData " + symbol + " ->", component.GetTickRangeData(symbol, "09:00:00", "13:30:00"));
            }
            component.SetSendTimePack("S", "1");
            component.AboutBox();
            // Registrations are dropped symbol by symbol, quote registration before tick
            // registration. A repeated drop returns nonzero in the tests.
            foreach (string symbol in symbols)
            {
                Print("DelMktReg " + symbol + " ->", component.DelMktReg(symbol));
                Print("DelTickReg " + symbol + " ->", component.DelTickReg(symbol));
            }
        }
    }
}
