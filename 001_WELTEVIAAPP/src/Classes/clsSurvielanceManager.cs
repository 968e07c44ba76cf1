/*
 * Recomputes the first surveillance entry from all net positions. It sums mark-to-market P&L and
 * brokerage, sets the margin limit to the current balance plus P&L less brokerage, and sets the
 * MTM limit to a percentage of that margin limit. Any exception, such as from an empty list, is
 * logged and stops the update at the failing step.
 */
using TalnoVex;
using System;
using System.Linq;

namespace WELTEVIA.APP.Classes
{
    class clsSurvielanceManager
    {

        public static void UpdateSurvielance()
        {
            try
            {
                double totalMTM = 0;
                double MargLimit = 0;

                #region New Calculation

                totalMTM = clsStatic.cDictNetPositionAll.Values.Sum(c => c.MTMPAndL);

                MargLimit = clsStatic.cDictNetPositionAll.Values.Sum(c => c.Brokerage);

                #endregion


                // Example: balance 1000, P&L 200 and brokerage 50 give 1000 + (200 − 50) = 1150;
                // with fMTMLimit 10, MTMLimit becomes 115.
                MargLimit = clsStatic.lstSurveillance[0].CurrentBalance + (totalMTM - MargLimit);

                clsStatic.lstSurveillance[0].MarginLimit = clsNetPositionManager.PriceFormat(MargLimit);
                clsStatic.lstSurveillance[0].MTMPAndL = clsNetPositionManager.PriceFormat(totalMTM);
                clsStatic.lstSurveillance[0].MTMLimit = clsNetPositionManager.PriceFormat(clsStatic.lstSurveillance[0].MarginLimit * clsStatic.objLogonResponseClient.fMTMLimit / 100);
                clsStatic.lstSurveillance[0].Name = clsStatic.objLogonResponseClient.sName;
            }
            catch (Exception ex)
            {

                clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }

}
