/*
 * Applies the logon response after sign-in: copies the trade-history, news and chart permissions
 * into shared static flags, and formats the expiry from seconds as "dd MMM yyyy". It then runs the
 * download and blocks the calling thread until it completes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using WELTEVIA.APP.Classes;
using TalnoVex;

namespace WELTEVIA.APP
{
    class clsInitializeSetting
    {
        public static void IntializeSetting(clsDownload objDownload, Activity act)
        {
            try
            {
                clsStatic.IsTradeHistoryVisible = Convert.ToBoolean(clsStatic.objLogonResponseClient.bTradeHistoryAllowed);
                clsStatic.IsNewsVisible = Convert.ToBoolean(clsStatic.objLogonResponseClient.bNewsAllowed);
                clsStatic.IsChartVisible = Convert.ToBoolean(clsStatic.objLogonResponseClient.bChartAllowed);
                clsStatic.sExpireDate = clsLIBFunction.SecondToDateTime(clsStatic.objLogonResponseClient.iExpireDate).ToString("dd MMM yyyy");
                objDownload.StartDownload();
                // Polls once per second; the connection is closed only after IsCompleted turns
                // true, and any exception is logged, skipping the steps after it.
                while (objDownload.IsCompleted == false)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                objDownload.CloseConnection();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }
}
