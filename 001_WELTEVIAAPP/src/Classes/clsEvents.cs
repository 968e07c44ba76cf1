/*
 * Gathers the app's cross-screen notifications in one object. Each section pairs a delegate type,
 * an event and a Raise method that calls the subscribers directly on the raising thread, in the
 * order they subscribed, and returns once all have run. Raising with no subscribers does nothing.
 * A handler attached twice runs twice, and a handler left attached keeps its target object alive
 * as long as this instance lives. An exception thrown by a handler goes back to the raiser, and
 * the handlers after it in the list do not run.
 */
using TalnoVex.DataHolder;
using static TalnoVex.StructureDataType;
using System;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// Code that raises through clsEventObjects.objEvent, as the symbol registration does, reaches
    /// only handlers attached to that same instance, so subscribers must attach there and not to a
    /// new clsEvents.
    /// </summary>
    public class clsEvents
    {
        #region Logout App
        public delegate void DelLogoutApp();

        public event DelLogoutApp OnLogoutApp;
        public void RaiseLogoutApp()
        {
            // Every Raise method here checks for null first, because an event with no handlers is
            // a null field and invoking it would throw NullReferenceException.
            if (OnLogoutApp != null)
            {
                OnLogoutApp();
            }
        }
        #endregion        

        #region FinishApp
        public delegate void DelFinishApp();
        public event DelFinishApp OnFinishApp;
        public void RaiseFinishApp()
        {
            if (OnFinishApp != null)
            {
                OnFinishApp();
            }
        }
        #endregion

        #region Force Exit all Child Activity via MDIActivity

        /// <summary>
        /// Only the signal is sent; each handler decides for itself how to close its own screen.
        /// </summary>
        public delegate void DelFinishChildActivity();

        public event DelFinishChildActivity OnFinishChildActivity;
        public void RaiseFinishChildActivity()
        {
            if (OnFinishChildActivity != null)
            {
                OnFinishChildActivity();
            }
        }
        #endregion        

        #region  Start WebSite
        public delegate void DelStartWebSite();
        public event DelStartWebSite OnStartWebSite;
        public void RaiseStartWebSite()
        {
            if (OnStartWebSite != null)
            {
                OnStartWebSite();
            }
        }
        #endregion        

        #region StartLogin
        public delegate void DelStartLogin();
        public event DelStartLogin OnStartLogin;
        public void RaiseStartLogin()
        {
            if (OnStartLogin != null)
            {
                OnStartLogin();
            }
        }
        #endregion 
        
        #region Splash Completed

        public delegate void DelSplashCompleted();

        public event DelSplashCompleted OnSplashCompleted;
        public void RaiseSplashCompleted()
        {
            if (OnSplashCompleted != null)
            {
                OnSplashCompleted();
            }
        }
        #endregion


        #region KeepAlive Timer
        /// <summary>
        /// Raising this only notifies; any timer it names is created and started by the handlers,
        /// not here.
        /// </summary>
        public delegate void DelStartKeepAliveTimer();

        public event DelStartKeepAliveTimer OnStartKeepAliveTimer;
        public void RaiseStartKeepAliveTimer()
        {
            if (OnStartKeepAliveTimer != null)
            {
                OnStartKeepAliveTimer();
            }
        }
        #endregion
        

        #region Login Success

        public delegate void DelLoginSuccess();

        public event DelLoginSuccess OnLoginSuccess;
        public void RaiseLoginSuccess()
        {
            if (OnLoginSuccess != null)
            {
                OnLoginSuccess();
            }
        }
        #endregion


        #region ReadPoint
        public delegate void DelReadPoint(uint iSymbolID);
        public event DelReadPoint OnReadPoint;
        /// <summary>
        /// The symbol registration raises this when a symbol ID that is already registered is added
        /// again. In that case no registration message goes to the server, so this event is the
        /// only notice of the repeated add.
        /// </summary>
        public void RaiseReadPoint(uint iSymbolID)
        {
            if (OnReadPoint != null)
            {
                OnReadPoint(iSymbolID);
            }
        }
        #endregion



        #region App Reactivation
        public delegate void DelEnableApplicationHandler();
        public event DelEnableApplicationHandler OnEnableApplication;
        /// <summary>
        /// Nothing here records whether the app is enabled or disabled. Raising either event twice
        /// runs its handlers twice, and the enable and disable events do not affect each other.
        /// </summary>
        public void RaiseEnableApplication()
        {
            if (OnEnableApplication != null)
            {
                OnEnableApplication();
            }
        }
        #endregion

        #region Inactive Fragments
        public delegate void DelDisableApplicationHandler();
        public event DelDisableApplicationHandler OnDisableApplication;
        public void RaiseDisableApplication()
        {
            if (OnDisableApplication != null)
            {
                OnDisableApplication();
            }
        }
        #endregion


        #region  Update Survellance Fragment      

        public delegate void DelUpdateSurvellance();
        public event DelUpdateSurvellance OnUpdateSurvellance;
        public void RaiseUpdateSurvellance()
        {
            if (OnUpdateSurvellance != null)
            {
                OnUpdateSurvellance();
            }
        }

        #endregion

        #region Update NetPosition Fragment

        /// <summary>
        /// The argument is the symbol string, which is the key type of the net-position
        /// dictionaries in clsStatic, so handlers can look the position up directly.
        /// </summary>
        public delegate void DelNetPositionChangedHandler(string sSymbol);
        public event DelNetPositionChangedHandler OnNetPositionChanged;
        public void RaiseOnNetPositionChanged(string sSymbol)
        {
            if (OnNetPositionChanged != null)
            {
                OnNetPositionChanged(sSymbol);
            }
        }
        #endregion

        #region LivePrice Arrival
        public delegate void BroadCastHandler(clsLiveRateHolder objLiveRate);
        public event BroadCastHandler OnBroadCastReceived;
        public void RaiseBroadCastReceived(clsLiveRateHolder objLiveRate)
        {
            if (OnBroadCastReceived != null)
            {
                OnBroadCastReceived(objLiveRate);
            }
        }
        #endregion

        #region SocketData Arrival

        public delegate void SocketDataArrivalHandler(UInt16 msgCode, byte[] bReceivePacket);
        public event SocketDataArrivalHandler OnSocketDataArrival;
        /// <summary>
        /// The packet array is passed by reference, so every handler gets the same buffer. A
        /// handler that keeps it after returning sees any later change the raiser makes to its
        /// contents.
        /// </summary>
        public void RaiseSocketDataArrival(UInt16 msgCode, byte[] bReceivePacket)
        {
            if (OnSocketDataArrival != null)
            {
                OnSocketDataArrival(msgCode, bReceivePacket);
            }
        }
        #endregion


        #region Order Placed 
        public delegate void DelOrderPlacedHandler(OrderEntry objStruct);
        public event DelOrderPlacedHandler OnOrderPlaced;
        public void RaiseOrderPlaced(OrderEntry objStruct)
        {
            if (OnOrderPlaced != null)
            {
                OnOrderPlaced(objStruct);
            }
        }
        #endregion


        #region OrderBook Arrival
        /// <summary>
        /// The order, trade and trade-removed events pass only a ulong order number. This is the
        /// key type of clsStatic.cDictOrderBook and cDictTradeBook, so a handler has to read the
        /// entry itself and gets whatever state it has by then.
        /// </summary>
        public delegate void DelOrderEntryChangedHandler(ulong orderNo);
        public event DelOrderEntryChangedHandler OnOrderEntryChanged;
        public void RaiseOrderEntryChanged(ulong orderNo)
        {
            if (OnOrderEntryChanged != null)
            {
                OnOrderEntryChanged(orderNo);
            }
        } 
        #endregion

        #region Removed TradeEntry
        /// <summary>
        /// Handlers get just the number. Whether the entry is still in the trade book when they run
        /// depends on the raiser, not on this class.
        /// </summary>
        public delegate void DelTradeEntryRemovedHandler(ulong orderNo);
        public event DelTradeEntryRemovedHandler OnTradeEntryRemoved;
        public void RaiseTradeEntryRemoved(ulong orderNo)
        {
            if (OnTradeEntryRemoved != null)
            {
                OnTradeEntryRemoved(orderNo);
            }
        } 
        #endregion

        #region TradeBook Arrival
        public delegate void DelTradeEntryChangedHandler(ulong orderNo);
        public event DelTradeEntryChangedHandler OnTradeEntryChanged;
        public void RaiseTradeEntryChanged(ulong orderNo)
        {
            if (OnTradeEntryChanged != null)
            {
                OnTradeEntryChanged(orderNo);
            }
        } 
        #endregion


        #region SymbolInfo Changed
        /// <summary>
        /// Like the net-position event, this passes the symbol name rather than the numeric symbol
        /// ID.
        /// </summary>
        public delegate void DelNotifySymbolInfoChanged(string sSymbol);
        public event DelNotifySymbolInfoChanged OnNotifySymbolInfoChanged;
        public void RaiseNotifySymbolInfoChanged(string sSymbol)
        {
            if (OnNotifySymbolInfoChanged != null)
            {
                OnNotifySymbolInfoChanged(sSymbol);
            }
        }
        #endregion


        #region News Arrived
        public delegate void NewsArrivedHandler(uint iNewsID);
        public event NewsArrivedHandler OnNewsArrived;
        /// <summary>
        /// Only the news ID is passed, so the handler has to fetch the item's content itself.
        /// </summary>
        public void RaiseNewsArrived(uint iNewsID)
        {
            if (OnNewsArrived != null)
            {
                OnNewsArrived(iNewsID);
            }
        } 
        #endregion
    }
}
