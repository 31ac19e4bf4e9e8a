/*
 * Declares, for .NET COM interop, a creatable COM component, its dispatch interface of methods and
 * its outgoing event interface. All of these are bound by Guid and DispId rather than by code. A
 * caller creates the object through GWMktAP or GWMktAPClass and calls the logon, connection,
 * logging and registration methods. Each call is forwarded to the native component through
 * IDispatch. Results that are not return values come back as calls on _DGWMktAPEvents, which the
 * runtime turns into the .NET events declared on _DGWMktAPEvents_Event. Each delegate type here
 * mirrors one of those event methods parameter for parameter.
 */
namespace GWMktAPLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Has no parameters, like AboutBox on _DGWMktAPEvents. ComVisible(false) keeps this delegate
    /// and the other handler delegates out of what COM can see, since they are used only on the
    /// .NET side.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_AboutBoxEventHandler();

    /// <summary>
    /// ComImport with this Guid makes the runtime create the native object by that CLSID, so the
    /// Guid must match the registered component. The ComSourceInterfaces string is a null-separated
    /// list naming _DGWMktAPEvents as the source of events. DefaultMember points at SetMktLogon,
    /// the member with DispId 0.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GWMktAPLib._DGWMktAPEvents\0\0"), Guid("E93362D9-DF7E-49D2-9B82-8D838BC0A031"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), DefaultMember("SetMktLogon"), ComImport]
    public class GWMktAPClass : _DGWMktAP, GWMktAP, _DGWMktAPEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard ActiveX about-box id. The extern, InternalCall body means
        /// the runtime, not .NET code, carries out the call.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// The int result is whatever the component returns, passed to the caller with no check
        /// here. Unlike AddMktRegLimit, this method marshals its two strings as BStr.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AddMktReg([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string updmode);
        /// <summary>
        /// Takes the same symbol and updmode pair as AddMktReg but has its own DispId, 10. Because
        /// calls are matched by DispId, swapping the ids of the two would silently call the other
        /// method.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AddMktRegLimit([MarshalAs(UnmanagedType.LPWStr)] string symbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// The tick counterpart of AddMktReg. Registration failures for tick data are reported
        /// through the OnTickRegError event rather than OnRegError, judging by the event signatures
        /// below.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AddTickReg([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// Same parameters as AddTickReg but DispId 11. Any change to the parameter list must also
        /// be made on _DGWMktAP, since the class and the interface must agree.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AddTickRegLimit([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// Takes only the symbol, so it carries no updmode. The int result is not interpreted here.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int DelMktReg([MarshalAs(UnmanagedType.BStr)] string symbol);
        /// <summary>
        /// Removal for tick registrations, with DispId 8, the partner of AddTickReg at 7.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int DelTickReg([MarshalAs(UnmanagedType.LPWStr)] string symbol);
        /// <summary>
        /// The start and end times are passed as strings, and nothing here parses or checks their
        /// format. In the shown code, range data comes back only through the OnGetTickRangeData and
        /// OnTickRangeDataError events.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetTickRangeData([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string strStartTime, [MarshalAs(UnmanagedType.LPWStr)] string strEndTime);
        /// <summary>
        /// Takes a plain int that is passed straight to the component, with no range check on this
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetDetailLog(int __MIDL___DGWMktAP0001);
        /// <summary>
        /// The ip and port are both strings, so a numeric port must be formatted by the caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetMktConnection([MarshalAs(UnmanagedType.BStr)] string user, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string port);
        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound call to the object's default
        /// member lands here. It takes user, pass, ip and port as BStr, and nothing in these
        /// declarations enforces calling it before the registration methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern void SetMktLogon([MarshalAs(UnmanagedType.BStr)] string user, [MarshalAs(UnmanagedType.BStr)] string pass, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string port);
        /// <summary>
        /// Takes an int that is passed through unchanged, with no validation here.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetConnectionTimeOutSec(int __MIDL___DGWMktAP0002);
        /// <summary>
        /// The id here is 4, and SetDetailLog uses 5.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetLog(int __MIDL___DGWMktAP0000);
        /// <summary>
        /// The time-pack reply has the shape of the OnGetTimePack event, with strTradeType and
        /// strTime as BStr strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void SetSendTimePack([MarshalAs(UnmanagedType.LPWStr)] string strTradeType, [MarshalAs(UnmanagedType.LPWStr)] string strStatus);
        /// <summary>
        /// The events of _DGWMktAPEvents_Event. Mono does not route them, so attaching a handler
        /// here throws under Mono: attach it to a _DGWMktAPEvents_EventProvider instead.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_AboutBoxEventHandler _DGWMktAPEvents_Event_AboutBox;
        /// <summary>
        /// Like the other events of this class, adding or removing a handler is handled by the
        /// runtime through the ComEventInterface on _DGWMktAPEvents_Event, not by .NET code in this
        /// class.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetMktAllEventHandler OnGetMktAll;
        /// <summary>
        /// Delivers a symbol with a BreakTime and a ResumeTime, all as strings.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetBreakResumeEventHandler OnGetBreakResume;
        /// <summary>
        /// Delivers a symbol and a DelayClose value, both as strings.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetDelayCloseEventHandler OnGetDelayClose;
        /// <summary>
        /// Delivers PriType, symbol, Qty and Pri as strings.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetMktDataEventHandler OnGetMktData;
        /// <summary>
        /// Delivers a symbol with DisClosure and Duration strings.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetMktQuoteEventHandler OnGetMktQuote;
        /// <summary>
        /// Delivers a strTradeType and strTime pair, matching what SetSendTimePack names.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetTimePackEventHandler OnGetTimePack;
        /// <summary>
        /// Delivers a symbol and its TradeStatus string.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetTradeStatusEventHandler OnGetTradeStatus;
        /// <summary>
        /// The only event whose first argument is an int Status rather than a symbol. Msg carries
        /// text alongside it.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnMktStatusChangeEventHandler OnMktStatusChange;
        /// <summary>
        /// Carries updmode as an int even though AddMktReg takes updmode as a string, so a handler
        /// cannot compare the two values directly.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnRegErrorEventHandler OnRegError;
        /// <summary>
        /// Carries strTolMatQty and strTolMatAmt as strings, so totals must be parsed by the
        /// handler.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetTickRangeDataEventHandler OnGetTickRangeData;
        /// <summary>
        /// Delivers ten string fields for one tick, including strTickSn.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnGetTickDataEventHandler OnGetTickData;
        /// <summary>
        /// Delivers the symbol and an int lErrCode, with no start or end time.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnTickRangeDataErrorEventHandler OnTickRangeDataError;
        /// <summary>
        /// Delivers an int lMode and lErrCode with the symbol.
        /// </summary>
        public virtual extern event _DGWMktAPEvents_OnTickRegErrorEventHandler OnTickRegError;
    }

    /// <summary>
    /// InterfaceIsIDispatch makes every call late-bound through IDispatch::Invoke using the DispIds
    /// below, so member order does not matter but each DispId must match the component's.
    /// </summary>
    [DefaultMember("SetMktLogon"), Guid("B0942468-55D1-4FB5-B5BF-8BFD8BD289C1"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _DGWMktAP
    {
        /// <summary>
        /// Must keep DispId -552 so that it stays the same member as GWMktAPClass.AboutBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
        /// <summary>
        /// Must keep the same DispId and marshaling as GWMktAPClass.AddMktReg. A caller using the
        /// interface and one using the class reach the same dispatch id.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddMktReg([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string updmode);
        /// <summary>
        /// Uses DispId 10 with LPWStr marshaling, the same as the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        int AddMktRegLimit([MarshalAs(UnmanagedType.LPWStr)] string symbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// Uses DispId 7, which the class declaration also carries.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddTickReg([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// Uses DispId 11, which must match the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        int AddTickRegLimit([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string updmode);
        /// <summary>
        /// Uses DispId 3, the removal partner of AddMktReg at 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        int DelMktReg([MarshalAs(UnmanagedType.BStr)] string symbol);
        /// <summary>
        /// Uses DispId 8, the removal partner of AddTickReg.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        int DelTickReg([MarshalAs(UnmanagedType.LPWStr)] string symbol);
        /// <summary>
        /// Uses DispId 9, with three LPWStr strings passed in order: strSymbol, strStartTime,
        /// strEndTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        int GetTickRangeData([MarshalAs(UnmanagedType.LPWStr)] string strSymbol, [MarshalAs(UnmanagedType.LPWStr)] string strStartTime, [MarshalAs(UnmanagedType.LPWStr)] string strEndTime);
        /// <summary>
        /// Uses DispId 5, with the int value passed unchanged.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDetailLog(int __MIDL___DGWMktAP0001);
        /// <summary>
        /// Uses DispId 1, with user, ip and port as BStr.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMktConnection([MarshalAs(UnmanagedType.BStr)] string user, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string port);
        /// <summary>
        /// Uses DispId 0, which backs the DefaultMember attribute on this interface.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetMktLogon([MarshalAs(UnmanagedType.BStr)] string user, [MarshalAs(UnmanagedType.BStr)] string pass, [MarshalAs(UnmanagedType.BStr)] string ip, [MarshalAs(UnmanagedType.BStr)] string port);
        /// <summary>
        /// Uses DispId 6, with the int value passed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void SetConnectionTimeOutSec(int __MIDL___DGWMktAP0002);
        /// <summary>
        /// Uses DispId 4.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetLog(int __MIDL___DGWMktAP0000);
        /// <summary>
        /// Uses DispId 12, the highest method id on this interface.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSendTimePack([MarshalAs(UnmanagedType.LPWStr)] string strTradeType, [MarshalAs(UnmanagedType.LPWStr)] string strStatus);
    }

    /// <summary>
    /// This is the source interface: the component calls these methods on a sink, so their DispIds,
    /// and not their names, decide which .NET event fires.
    /// </summary>
    [Guid("9759CAB6-2946-469C-BE6A-FBD3969CF811"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _DGWMktAPEvents
    {
        /// <summary>
        /// Carries the same -552 id as the method AboutBox, here as an event.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// All nineteen values arrive as BStr strings, including prices and quantities, so any
        /// numeric use needs parsing by the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void OnGetMktAll([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string RefPri, [MarshalAs(UnmanagedType.BStr)] string OpenPri, [MarshalAs(UnmanagedType.BStr)] string HighPri, [MarshalAs(UnmanagedType.BStr)] string LowPri, [MarshalAs(UnmanagedType.BStr)] string UpPri, [MarshalAs(UnmanagedType.BStr)] string DnPri, [MarshalAs(UnmanagedType.BStr)] string MatchTime, [MarshalAs(UnmanagedType.BStr)] string MatchPri, [MarshalAs(UnmanagedType.BStr)] string MatchQty, [MarshalAs(UnmanagedType.BStr)] string TolMatchQty, [MarshalAs(UnmanagedType.BStr)] string BestBuyQty, [MarshalAs(UnmanagedType.BStr)] string BestBuyPri, [MarshalAs(UnmanagedType.BStr)] string BestSellQty, [MarshalAs(UnmanagedType.BStr)] string BestSellPri, [MarshalAs(UnmanagedType.BStr)] string FDBPri, [MarshalAs(UnmanagedType.BStr)] string FDBQty, [MarshalAs(UnmanagedType.BStr)] string FDSPri, [MarshalAs(UnmanagedType.BStr)] string FDSQty);
        /// <summary>
        /// Uses DispId 7, which maps to the OnGetBreakResume event.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetBreakResume([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string BreakTime, [MarshalAs(UnmanagedType.BStr)] string ResumeTime);
        /// <summary>
        /// Uses DispId 6.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetDelayClose([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string DelayClose);
        /// <summary>
        /// Uses DispId 3; PriType comes before symbol here, unlike most events, which lead with the
        /// symbol.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetMktData([MarshalAs(UnmanagedType.BStr)] string PriType, [MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string Qty, [MarshalAs(UnmanagedType.BStr)] string Pri);
        /// <summary>
        /// Uses DispId 4.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetMktQuote([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string DisClosure, [MarshalAs(UnmanagedType.BStr)] string Duration);
        /// <summary>
        /// Uses DispId 13, the highest event id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void OnGetTimePack([MarshalAs(UnmanagedType.BStr)] string strTradeType, [MarshalAs(UnmanagedType.BStr)] string strTime);
        /// <summary>
        /// Uses DispId 8.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetTradeStatus([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string TradeStatus);
        /// <summary>
        /// Uses DispId 1; its Status is an int and is passed without conversion.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMktStatusChange(int Status, [MarshalAs(UnmanagedType.BStr)] string Msg);
        /// <summary>
        /// Uses DispId 2; its updmode and ErrCode arrive as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void OnRegError([MarshalAs(UnmanagedType.BStr)] string symbol, int updmode, int ErrCode);
        /// <summary>
        /// Uses DispId 12, whose first three parameters repeat the shape of GetTickRangeData's
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void OnGetTickRangeData([MarshalAs(UnmanagedType.BStr)] string strSymbol, [MarshalAs(UnmanagedType.BStr)] string strStartTime, [MarshalAs(UnmanagedType.BStr)] string strEndTime, [MarshalAs(UnmanagedType.BStr)] string strTolMatQty, [MarshalAs(UnmanagedType.BStr)] string strTolMatAmt);
        /// <summary>
        /// Uses DispId 10, with ten BStr parameters in a fixed order that the matching delegate
        /// must keep.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void OnGetTickData([MarshalAs(UnmanagedType.BStr)] string strSymbol, [MarshalAs(UnmanagedType.BStr)] string strTickSn, [MarshalAs(UnmanagedType.BStr)] string strMatchTime, [MarshalAs(UnmanagedType.BStr)] string strBuyPri, [MarshalAs(UnmanagedType.BStr)] string strSellPri, [MarshalAs(UnmanagedType.BStr)] string strMatchPri, [MarshalAs(UnmanagedType.BStr)] string strMatchQty, [MarshalAs(UnmanagedType.BStr)] string strTolMatQty, [MarshalAs(UnmanagedType.BStr)] string strMatchAmt, [MarshalAs(UnmanagedType.BStr)] string strTolMatAmt);
        /// <summary>
        /// Uses DispId 11.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTickRangeDataError([MarshalAs(UnmanagedType.BStr)] string strSymbol, int lErrCode);
        /// <summary>
        /// Uses DispId 9.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTickRegError([MarshalAs(UnmanagedType.BStr)] string strSymbol, int lMode, int lErrCode);
    }

    /// <summary>
    /// Each handler delegate below copies the parameters and marshaling of its _DGWMktAPEvents
    /// method exactly, because the event arguments are handed to the delegate as they arrive. A
    /// mismatch in count or type would break delivery.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetBreakResumeEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string BreakTime, [MarshalAs(UnmanagedType.BStr)] string ResumeTime);
    /// <summary>
    /// Takes two strings, as in OnGetDelayClose.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetDelayCloseEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string DelayClose);
    /// <summary>
    /// Nineteen string parameters, in the same order as OnGetMktAll.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetMktAllEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string RefPri, [MarshalAs(UnmanagedType.BStr)] string OpenPri, [MarshalAs(UnmanagedType.BStr)] string HighPri, [MarshalAs(UnmanagedType.BStr)] string LowPri, [MarshalAs(UnmanagedType.BStr)] string UpPri, [MarshalAs(UnmanagedType.BStr)] string DnPri, [MarshalAs(UnmanagedType.BStr)] string MatchTime, [MarshalAs(UnmanagedType.BStr)] string MatchPri, [MarshalAs(UnmanagedType.BStr)] string MatchQty, [MarshalAs(UnmanagedType.BStr)] string TolMatchQty, [MarshalAs(UnmanagedType.BStr)] string BestBuyQty, [MarshalAs(UnmanagedType.BStr)] string BestBuyPri, [MarshalAs(UnmanagedType.BStr)] string BestSellQty, [MarshalAs(UnmanagedType.BStr)] string BestSellPri, [MarshalAs(UnmanagedType.BStr)] string FDBPri, [MarshalAs(UnmanagedType.BStr)] string FDBQty, [MarshalAs(UnmanagedType.BStr)] string FDSPri, [MarshalAs(UnmanagedType.BStr)] string FDSQty);
    /// <summary>
    /// PriType comes first, as in OnGetMktData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetMktDataEventHandler([MarshalAs(UnmanagedType.BStr)] string PriType, [MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string Qty, [MarshalAs(UnmanagedType.BStr)] string Pri);
    /// <summary>
    /// Takes symbol, DisClosure and Duration.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetMktQuoteEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string DisClosure, [MarshalAs(UnmanagedType.BStr)] string Duration);
    /// <summary>
    /// Ten strings in the order of OnGetTickData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetTickDataEventHandler([MarshalAs(UnmanagedType.BStr)] string strSymbol, [MarshalAs(UnmanagedType.BStr)] string strTickSn, [MarshalAs(UnmanagedType.BStr)] string strMatchTime, [MarshalAs(UnmanagedType.BStr)] string strBuyPri, [MarshalAs(UnmanagedType.BStr)] string strSellPri, [MarshalAs(UnmanagedType.BStr)] string strMatchPri, [MarshalAs(UnmanagedType.BStr)] string strMatchQty, [MarshalAs(UnmanagedType.BStr)] string strTolMatQty, [MarshalAs(UnmanagedType.BStr)] string strMatchAmt, [MarshalAs(UnmanagedType.BStr)] string strTolMatAmt);
    /// <summary>
    /// Five strings in the order of OnGetTickRangeData.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetTickRangeDataEventHandler([MarshalAs(UnmanagedType.BStr)] string strSymbol, [MarshalAs(UnmanagedType.BStr)] string strStartTime, [MarshalAs(UnmanagedType.BStr)] string strEndTime, [MarshalAs(UnmanagedType.BStr)] string strTolMatQty, [MarshalAs(UnmanagedType.BStr)] string strTolMatAmt);
    /// <summary>
    /// Takes strTradeType and strTime.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetTimePackEventHandler([MarshalAs(UnmanagedType.BStr)] string strTradeType, [MarshalAs(UnmanagedType.BStr)] string strTime);
    /// <summary>
    /// Takes symbol and TradeStatus.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnGetTradeStatusEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, [MarshalAs(UnmanagedType.BStr)] string TradeStatus);
    /// <summary>
    /// Takes an int Status and a BStr Msg.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnMktStatusChangeEventHandler(int Status, [MarshalAs(UnmanagedType.BStr)] string Msg);
    /// <summary>
    /// Takes the symbol plus two ints, updmode and ErrCode.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnRegErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string symbol, int updmode, int ErrCode);
    /// <summary>
    /// Takes the symbol and one int error code.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnTickRangeDataErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string strSymbol, int lErrCode);
    /// <summary>
    /// Takes the symbol, lMode and lErrCode.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGWMktAPEvents_OnTickRegErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string strSymbol, int lMode, int lErrCode);

    /// <summary>
    /// One event for each _DGWMktAPEvents method. On .NET Framework the runtime routes an event of
    /// GWMktAPClass to _DGWMktAPEvents_EventProvider; Mono does not, so a caller there attaches its
    /// handlers to a provider created over the component. The AboutBox event takes the importer's
    /// name, since GWMktAPClass has a method named AboutBox.
    /// </summary>
    [ComEventInterface(typeof(_DGWMktAPEvents), typeof(_DGWMktAPEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DGWMktAPEvents_Event
    {
        /// <summary>
        /// The AboutBox delegate type has no parameters, matching _DGWMktAPEvents.AboutBox.
        /// </summary>
        event _DGWMktAPEvents_AboutBoxEventHandler _DGWMktAPEvents_Event_AboutBox;
        /// <summary>
        /// Each event on this interface pairs with the _DGWMktAPEvents method of the same name, and
        /// with its delegate type.
        /// </summary>
        event _DGWMktAPEvents_OnGetMktAllEventHandler OnGetMktAll;
        /// <summary>
        /// Uses the OnGetBreakResume delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetBreakResumeEventHandler OnGetBreakResume;
        /// <summary>
        /// Uses the OnGetDelayClose delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetDelayCloseEventHandler OnGetDelayClose;
        /// <summary>
        /// Uses the OnGetMktData delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetMktDataEventHandler OnGetMktData;
        /// <summary>
        /// Uses the OnGetMktQuote delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetMktQuoteEventHandler OnGetMktQuote;
        /// <summary>
        /// Uses the OnGetTimePack delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetTimePackEventHandler OnGetTimePack;
        /// <summary>
        /// Uses the OnGetTradeStatus delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetTradeStatusEventHandler OnGetTradeStatus;
        /// <summary>
        /// Uses the OnMktStatusChange delegate.
        /// </summary>
        event _DGWMktAPEvents_OnMktStatusChangeEventHandler OnMktStatusChange;
        /// <summary>
        /// Uses the OnRegError delegate.
        /// </summary>
        event _DGWMktAPEvents_OnRegErrorEventHandler OnRegError;
        /// <summary>
        /// Uses the OnGetTickRangeData delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetTickRangeDataEventHandler OnGetTickRangeData;
        /// <summary>
        /// Uses the OnGetTickData delegate.
        /// </summary>
        event _DGWMktAPEvents_OnGetTickDataEventHandler OnGetTickData;
        /// <summary>
        /// Uses the OnTickRangeDataError delegate.
        /// </summary>
        event _DGWMktAPEvents_OnTickRangeDataErrorEventHandler OnTickRangeDataError;
        /// <summary>
        /// Uses the OnTickRegError delegate. GWMktAPClass must declare this event too, because it
        /// implements this interface.
        /// </summary>
        event _DGWMktAPEvents_OnTickRegErrorEventHandler OnTickRegError;
    }

    /// <summary>
    /// The coclass interface: it carries the Guid of _DGWMktAP, and CoClass makes new GWMktAP()
    /// create a GWMktAPClass.
    /// </summary>
    [Guid("B0942468-55D1-4FB5-B5BF-8BFD8BD289C1"), CoClass(typeof(GWMktAPClass)), ComImport]
    public interface GWMktAP : _DGWMktAP, _DGWMktAPEvents_Event
    {
    }
}
