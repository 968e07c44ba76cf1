using Android.OS;
using Android.Util;
using TalnoVex;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WELTEVIA.APP.Classes
{
    /// <summary>
    /// Keeps the set of symbols subscribed to the price feed. Every change sends the full set to
    /// the server as message 155.
    /// </summary>
    class clsSymbolRegistration
    {
        private static ConcurrentDictionary<UInt32, UInt32> sListRegisteredSymbols = new ConcurrentDictionary<UInt32, UInt32>();
        /// <summary>
        /// One entry per Add call, duplicates kept. This counts how many screens hold each symbol.
        /// </summary>
        private static ArrayList sArrayListRunningSymbols = ArrayList.Synchronized(new ArrayList());

        static ConcurrentQueue<string> cqReg = new ConcurrentQueue<string>();

        internal static void CheckAndUpdateRegistration(string sSymbol, bool IsAdd)
        {
            // Names are trimmed before lookup. Unknown names are ignored.
            if (!clsStatic.cDictSpotSymbol.TryGetValue(sSymbol.Trim(), out DataHolder.clsSpotSymbolHolder objSymbol))
            {
                return;
            }
            CheckAndUpdateRegistration(objSymbol.SymbolID, IsAdd);
        }

        /// <summary>
        /// Registers or unregisters every non-empty symbol of the list one by one
        /// </summary>
        /// <param name="sList"></param>
        /// <param name="IsAdd"></param>
        public static void CheckAndUpdateRegistration(List<string> sList, bool IsAdd)
        {
            for (int i = 0; i < sList.Count; i++)
            {
                // Blank and whitespace-only names are skipped.
                if (sList[i].Trim() != "")
                {
                    CheckAndUpdateRegistration(sList[i], IsAdd);
                }
            }
        }

        /// <summary>
        /// To Register it's requried to add the symbolID in the Adding List.
        /// The list of registered symbols is sent to the server whenever it changes
        /// </summary>
        /// <param name="iSymbolID"></param>
        /// <param name="IsAdd"></param>
        internal static void CheckAndUpdateRegistration(UInt32 iSymbolID, bool IsAdd)
        {

            try
            {
                if (IsAdd) //Add Symbol to the List
                {
                    sArrayListRunningSymbols.Add(iSymbolID);

                    // Only the first holder sends the list to the server. Later holders just ask
                    // for the price already on hand to be shown again.
                    if (!sListRegisteredSymbols.ContainsKey(iSymbolID))
                    {
                        sListRegisteredSymbols.TryAdd(iSymbolID, iSymbolID);

                        // A failed send returns false; the full set goes again on reconnection.
                        if (!clsStructOperation.SendDynamicDataStringMessage(clsStructMsgCode.REGISTER_SYMBOL_MSG_CODE, sListRegisteredSymbols.Values.ToList(), clsLIBGlobalVar.objTcpState))
                        {
                            Log.Error("WELTEVIA", "***Symbol registration not sent");
                        }
                    }
                    else
                    {
                        clsEventObjects.objEvent.RaiseReadPoint(iSymbolID);
                    }
                }
                else
                {
                    // Removes a single holder. The server is told only when no holder remains.
                    sArrayListRunningSymbols.Remove(iSymbolID);

                    if (sArrayListRunningSymbols.IndexOf(iSymbolID) == -1)
                    {
                        sListRegisteredSymbols.TryRemove(iSymbolID, out UInt32 symbolId);
                        if (!clsStructOperation.SendDynamicDataStringMessage(clsStructMsgCode.REGISTER_SYMBOL_MSG_CODE, sListRegisteredSymbols.Values.ToList(), clsLIBGlobalVar.objTcpState))
                        {
                            Log.Error("WELTEVIA", "***Symbol registration not sent");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private static clsSymbolRegistration.RegistrationTask tskReconnection;
        /// <summary>
        /// Resends the full registration list, for example after reconnecting. Calls that arrive
        /// while a send is running only queue a marker, and that send, or the one its task starts
        /// when it ends, covers them. This avoids one send per call.
        /// </summary>
        public static void RegisterTask()
        {
            cqReg.Enqueue("");

            if (tskReconnection == null)
            {
                tskReconnection = new RegistrationTask();
                // Marks the placeholder as completed so the check below starts a real task.
                tskReconnection.IsCompleted = true;
            }

            if (!tskReconnection.IsCancelled && tskReconnection.IsCompleted == true)
            {
                Log.Info("WELTEVIA", "***RegisterSymbol Task ....");
                tskReconnection = new RegistrationTask();
                tskReconnection.ExecuteOnExecutor(AsyncTask.ThreadPoolExecutor, null);
            }
        }

        /// <summary>
        /// Cancels any pending send and forgets every registration and holder count. Symbols must
        /// be registered again afterwards.
        /// </summary>
        public static void ClearAll()
        {
            if (tskReconnection != null)
            {
                tskReconnection.Cancel(true);
            }
            while (cqReg.TryDequeue(out _)) { }
            sListRegisteredSymbols.Clear();
            sArrayListRunningSymbols.Clear();
            tskReconnection = null;
        }

        public class RegistrationTask : AsyncTask
        {

            public bool IsCompleted = true;
            protected override void OnPreExecute()
            {
                IsCompleted = false;
                base.OnPreExecute();
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                // One send covers all markers queued so far. The loop below drops the rest.
                if (cqReg.TryDequeue(out string result))
                {
                    if (!clsStructOperation.SendDynamicDataStringMessage(clsStructMsgCode.REGISTER_SYMBOL_MSG_CODE, sListRegisteredSymbols.Values.ToList(), clsLIBGlobalVar.objTcpState))
                    {
                        Log.Error("WELTEVIA", "***Symbol registration not sent");
                    }
                    Log.Info("WELTEVIA", sListRegisteredSymbols.Values.Count.ToString() + "          Restration");
                    while (cqReg.TryDequeue(out string result1))
                    {
                    }
                }

                return null;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                IsCompleted = true;
                base.OnPostExecute(result);
                // A marker queued after the drain above, while this task still counted as running,
                // gets a send of its own.
                if (!cqReg.IsEmpty && tskReconnection == this)
                {
                    RegisterTask();
                }
            }
        }
    }
}
