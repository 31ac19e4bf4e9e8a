/*
 * Connects the events of a COM component's _DGWMktAPEvents connection point to .NET delegates. The
 * event provider views the component as an IConnectionPointContainer. Adding a handler to one of
 * its events builds a new sink helper, stores the handler in the sink's matching delegate field,
 * advises the sink on the connection point and keeps the returned cookie. When the component
 * raises an event it calls the sink's method, which passes the arguments to the stored delegate.
 * Removing a handler finds the sink that holds it, unadvises its cookie and drops it from the
 * list, which also serves as the lock for both paths. Warning CS1591, for public members without
 * XML comments, is turned off for the file.
 */
#pragma warning disable 1591

namespace GWMktAPLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// With no class interface of its own, the sink is seen by COM only through _DGWMktAPEvents,
    /// and the FHidden flag keeps the type out of type library browsing. The provider creates one
    /// instance per added handler and sets only one delegate field on it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DGWMktAPEvents_SinkHelper : _DGWMktAPEvents
    {
        /// <summary>
        /// Each delegate field stays null unless the provider's add accessor filled it. The method
        /// of the same event below calls it when it is set.
        /// </summary>
        public _DGWMktAPEvents_AboutBoxEventHandler m_AboutBoxDelegate;

        public _DGWMktAPEvents_OnMktStatusChangeEventHandler m_OnMktStatusChangeDelegate;

        public _DGWMktAPEvents_OnRegErrorEventHandler m_OnRegErrorDelegate;

        public _DGWMktAPEvents_OnGetMktDataEventHandler m_OnGetMktDataDelegate;

        public _DGWMktAPEvents_OnGetMktQuoteEventHandler m_OnGetMktQuoteDelegate;

        public _DGWMktAPEvents_OnGetMktAllEventHandler m_OnGetMktAllDelegate;

        public _DGWMktAPEvents_OnGetDelayCloseEventHandler m_OnGetDelayCloseDelegate;

        public _DGWMktAPEvents_OnGetBreakResumeEventHandler m_OnGetBreakResumeDelegate;

        public _DGWMktAPEvents_OnGetTradeStatusEventHandler m_OnGetTradeStatusDelegate;

        public _DGWMktAPEvents_OnTickRegErrorEventHandler m_OnTickRegErrorDelegate;

        public _DGWMktAPEvents_OnGetTickDataEventHandler m_OnGetTickDataDelegate;

        public _DGWMktAPEvents_OnTickRangeDataErrorEventHandler m_OnTickRangeDataErrorDelegate;

        public _DGWMktAPEvents_OnGetTickRangeDataEventHandler m_OnGetTickRangeDataDelegate;

        public _DGWMktAPEvents_OnGetTimePackEventHandler m_OnGetTimePackDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise. The provider passes it back to Unadvise to
        /// disconnect exactly this sink. It stays 0 until the sink is advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every event method has this form. A null delegate means the sink was made for another
        /// event, so the call is dropped without error. Otherwise the arguments pass straight
        /// through, unchanged.
        /// </summary>
        public void AboutBox()
        {
            if (this.m_AboutBoxDelegate != null)
            {
                this.m_AboutBoxDelegate();
                return;
            }
        }

        /// <summary>
        /// Each method's parameters take their names from the same method of _DGWMktAPEvents.
        /// </summary>
        public void OnMktStatusChange(int Status, string Msg)
        {
            if (this.m_OnMktStatusChangeDelegate != null)
            {
                this.m_OnMktStatusChangeDelegate(Status, Msg);
                return;
            }
        }

        public void OnRegError(string symbol, int updmode, int ErrCode)
        {
            if (this.m_OnRegErrorDelegate != null)
            {
                this.m_OnRegErrorDelegate(symbol, updmode, ErrCode);
                return;
            }
        }

        public void OnGetMktData(string PriType, string symbol, string Qty, string Pri)
        {
            if (this.m_OnGetMktDataDelegate != null)
            {
                this.m_OnGetMktDataDelegate(PriType, symbol, Qty, Pri);
                return;
            }
        }

        public void OnGetMktQuote(string symbol, string DisClosure, string Duration)
        {
            if (this.m_OnGetMktQuoteDelegate != null)
            {
                this.m_OnGetMktQuoteDelegate(symbol, DisClosure, Duration);
                return;
            }
        }

        /// <summary>
        /// All nineteen quote values arrive as strings and are forwarded in the same order. Any
        /// parsing into numbers or times is left to the handler.
        /// </summary>
        public void OnGetMktAll(string symbol, string RefPri, string OpenPri, string HighPri, string LowPri, string UpPri, string DnPri, string MatchTime, string MatchPri, string MatchQty, string TolMatchQty, string BestBuyQty, string BestBuyPri, string BestSellQty, string BestSellPri, string FDBPri, string FDBQty, string FDSPri, string FDSQty)
        {
            if (this.m_OnGetMktAllDelegate != null)
            {
                this.m_OnGetMktAllDelegate(symbol, RefPri, OpenPri, HighPri, LowPri, UpPri, DnPri, MatchTime, MatchPri, MatchQty, TolMatchQty, BestBuyQty, BestBuyPri, BestSellQty, BestSellPri, FDBPri, FDBQty, FDSPri, FDSQty);
                return;
            }
        }

        public void OnGetDelayClose(string symbol, string DelayClose)
        {
            if (this.m_OnGetDelayCloseDelegate != null)
            {
                this.m_OnGetDelayCloseDelegate(symbol, DelayClose);
                return;
            }
        }

        public void OnGetBreakResume(string symbol, string BreakTime, string ResumeTime)
        {
            if (this.m_OnGetBreakResumeDelegate != null)
            {
                this.m_OnGetBreakResumeDelegate(symbol, BreakTime, ResumeTime);
                return;
            }
        }

        public void OnGetTradeStatus(string symbol, string TradeStatus)
        {
            if (this.m_OnGetTradeStatusDelegate != null)
            {
                this.m_OnGetTradeStatusDelegate(symbol, TradeStatus);
                return;
            }
        }

        /// <summary>
        /// Mode and error code arrive as integers, unlike the string values of the data events, and
        /// are passed on as they are.
        /// </summary>
        public void OnTickRegError(string strSymbol, int lMode, int lErrCode)
        {
            if (this.m_OnTickRegErrorDelegate != null)
            {
                this.m_OnTickRegErrorDelegate(strSymbol, lMode, lErrCode);
                return;
            }
        }

        /// <summary>
        /// Ten string values, forwarded in the order received, like the other data events.
        /// </summary>
        public void OnGetTickData(string strSymbol, string strTickSn, string strMatchTime, string strBuyPri, string strSellPri, string strMatchPri, string strMatchQty, string strTolMatQty, string strMatchAmt, string strTolMatAmt)
        {
            if (this.m_OnGetTickDataDelegate != null)
            {
                this.m_OnGetTickDataDelegate(strSymbol, strTickSn, strMatchTime, strBuyPri, strSellPri, strMatchPri, strMatchQty, strTolMatQty, strMatchAmt, strTolMatAmt);
                return;
            }
        }

        public void OnTickRangeDataError(string strSymbol, int lErrCode)
        {
            if (this.m_OnTickRangeDataErrorDelegate != null)
            {
                this.m_OnTickRangeDataErrorDelegate(strSymbol, lErrCode);
                return;
            }
        }

        public void OnGetTickRangeData(string strSymbol, string strStartTime, string strEndTime, string strTolMatQty, string strTolMatAmt)
        {
            if (this.m_OnGetTickRangeDataDelegate != null)
            {
                this.m_OnGetTickRangeDataDelegate(strSymbol, strStartTime, strEndTime, strTolMatQty, strTolMatAmt);
                return;
            }
        }

        public void OnGetTimePack(string strTradeType, string strTime)
        {
            if (this.m_OnGetTimePackDelegate != null)
            {
                this.m_OnGetTimePackDelegate(strTradeType, strTime);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's Advise, can create
        /// sinks. Each sink starts with every delegate empty and the cookie at 0.
        /// </summary>
        internal _DGWMktAPEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AboutBoxDelegate = null;
            this.m_OnMktStatusChangeDelegate = null;
            this.m_OnRegErrorDelegate = null;
            this.m_OnGetMktDataDelegate = null;
            this.m_OnGetMktQuoteDelegate = null;
            this.m_OnGetMktAllDelegate = null;
            this.m_OnGetDelayCloseDelegate = null;
            this.m_OnGetBreakResumeDelegate = null;
            this.m_OnGetTradeStatusDelegate = null;
            this.m_OnTickRegErrorDelegate = null;
            this.m_OnGetTickDataDelegate = null;
            this.m_OnTickRangeDataErrorDelegate = null;
            this.m_OnGetTickRangeDataDelegate = null;
            this.m_OnGetTimePackDelegate = null;
            return;
        }
    }

    /// <summary>
    /// Joins handlers to the component's events. Each added handler gets a sink helper of its own,
    /// advised on the component's connection point for _DGWMktAPEvents; removing the handler
    /// unadvises that sink. Under Mono this is how a caller attaches handlers, since Mono does not
    /// route the events of GWMktAPClass here.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGWMktAPEvents_EventProvider : _DGWMktAPEvents_Event
    {
        /// <summary>
        /// The component itself, seen as a connection point container. It is used only to look up
        /// the event connection point.
        /// </summary>
        private readonly IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per handler that is currently advised. It is also the object that Advise
        /// and Unadvise lock, so list changes and the lazy lookup of m_ConnectionPoint do not
        /// interleave across threads.
        /// </summary>
        private readonly List<_DGWMktAPEvents_SinkHelper> m_aEventSinkHelpers = new List<_DGWMktAPEvents_SinkHelper>();

        /// <summary>
        /// Found on the first added handler and kept for every sink after it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast asks the object for IConnectionPointContainer and throws InvalidCastException
        /// if the object lacks it, so a wrong object fails here rather than on the first add.
        /// </summary>
        public _DGWMktAPEvents_EventProvider(object pointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) pointContainer;
        }

        /// <summary>
        /// Shared by every add accessor. The accessor's lambda decides which single delegate field
        /// the new sink carries, and the rest of the work is the same for all events.
        /// </summary>
        private void Advise(Action<_DGWMktAPEvents_SinkHelper> attach)
        {
            lock (this.m_aEventSinkHelpers)
            {
                if (this.m_ConnectionPoint == null)
                {
                    // The interop interface's GUID is the IID the component uses to name its
                    // outgoing event interface.
                    Guid iid = typeof(_DGWMktAPEvents).GUID;
                    this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
                }
                _DGWMktAPEvents_SinkHelper sink = new _DGWMktAPEvents_SinkHelper();
                // The handler is stored before the sink is advised, so an event raised as soon as
                // Advise returns already finds its delegate.
                attach(sink);
                // Advise writes straight into the sink's own cookie field. If it fails, the
                // exception leaves the method before the sink is added, so the list holds only
                // advised sinks.
                this.m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                this.m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Unadvises and drops the first sink that holds the handler; a handler that no sink holds
        /// changes nothing.
        /// </summary>
        private void Unadvise(Predicate<_DGWMktAPEvents_SinkHelper> holds)
        {
            lock (this.m_aEventSinkHelpers)
            {
                // Delegate equality compares target and method, so a new delegate built from the
                // same method on the same object also matches. Example: adding one handler twice
                // makes two sinks, and the handler runs twice per event. One remove unadvises the
                // first of those sinks, and the handler then runs once.
                _DGWMktAPEvents_SinkHelper sink = this.m_aEventSinkHelpers.Find(holds);
                if (sink != null)
                {
                    // Unadvise comes before the removal. If it throws, the sink stays in the list,
                    // matching the component, which still holds it.
                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    this.m_aEventSinkHelpers.Remove(sink);
                }
            }
        }

        /// <summary>
        /// Each event below follows this pattern. Add advises a fresh sink that carries only this
        /// handler, and remove searches the sinks by this event's field.
        /// </summary>
        public event _DGWMktAPEvents_AboutBoxEventHandler _DGWMktAPEvents_Event_AboutBox
        {
            add { this.Advise(sink => sink.m_AboutBoxDelegate = value); }
            remove { this.Unadvise(sink => sink.m_AboutBoxDelegate == value); }
        }

        /// <summary>
        /// Handlers of different events never share a sink. A sink made for another event has null
        /// here, so a remove with a non-null handler does not match it.
        /// </summary>
        public event _DGWMktAPEvents_OnGetMktAllEventHandler OnGetMktAll
        {
            add { this.Advise(sink => sink.m_OnGetMktAllDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetMktAllDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetBreakResumeEventHandler OnGetBreakResume
        {
            add { this.Advise(sink => sink.m_OnGetBreakResumeDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetBreakResumeDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetDelayCloseEventHandler OnGetDelayClose
        {
            add { this.Advise(sink => sink.m_OnGetDelayCloseDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetDelayCloseDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetMktDataEventHandler OnGetMktData
        {
            add { this.Advise(sink => sink.m_OnGetMktDataDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetMktDataDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetMktQuoteEventHandler OnGetMktQuote
        {
            add { this.Advise(sink => sink.m_OnGetMktQuoteDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetMktQuoteDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetTimePackEventHandler OnGetTimePack
        {
            add { this.Advise(sink => sink.m_OnGetTimePackDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetTimePackDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetTradeStatusEventHandler OnGetTradeStatus
        {
            add { this.Advise(sink => sink.m_OnGetTradeStatusDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetTradeStatusDelegate == value); }
        }

        public event _DGWMktAPEvents_OnMktStatusChangeEventHandler OnMktStatusChange
        {
            add { this.Advise(sink => sink.m_OnMktStatusChangeDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnMktStatusChangeDelegate == value); }
        }

        public event _DGWMktAPEvents_OnRegErrorEventHandler OnRegError
        {
            add { this.Advise(sink => sink.m_OnRegErrorDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnRegErrorDelegate == value); }
        }

        public event _DGWMktAPEvents_OnGetTickRangeDataEventHandler OnGetTickRangeData
        {
            add { this.Advise(sink => sink.m_OnGetTickRangeDataDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetTickRangeDataDelegate == value); }
        }

        /// <summary>
        /// Tick events go through the same connection point as the quote events, because all sink
        /// methods belong to the one event interface.
        /// </summary>
        public event _DGWMktAPEvents_OnGetTickDataEventHandler OnGetTickData
        {
            add { this.Advise(sink => sink.m_OnGetTickDataDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnGetTickDataDelegate == value); }
        }

        public event _DGWMktAPEvents_OnTickRangeDataErrorEventHandler OnTickRangeDataError
        {
            add { this.Advise(sink => sink.m_OnTickRangeDataErrorDelegate = value); }
            remove { this.Unadvise(sink => sink.m_OnTickRangeDataErrorDelegate == value); }
        }

        public event _DGWMktAPEvents_OnTickRegErrorEventHandler OnTickRegError
        {
            add { this.Advise(sink => sink.m_OnTickRegErrorDelegate = value); }
            // Removing a tick handler unadvises only the sink holding it. Sinks for the other
            // events stay connected.
            remove { this.Unadvise(sink => sink.m_OnTickRegErrorDelegate == value); }
        }
    }
}
