using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.DataOperation;
using TalnoVex;
using System;
using System.Linq;

namespace WELTEVIA.APP
{
    /// <summary>
    /// Modal dialog that lists every spot symbol in a spinner and fills a set of read-only text
    /// views with the picked symbol's trading details. Building an instance shows the dialog at
    /// once. Any exception during setup or refresh is written to the log files instead of being
    /// thrown, so a failed setup leaves a dialog that may be only partly built or never shown.
    /// </summary>
    public class SymbolInfoDialog : IDisposable
    {
        //AppCompatDialog
        private Android.Support.V7.App.AppCompatDialog dialog;

        /// <summary>
        /// Value views for the selected symbol, filled by the selection handler. The label views
        /// (value date, margin, buy and sell brokerage) also get their text there, because their
        /// wording depends on the symbol's settings.
        /// </summary>
        TextView tvSelectedSymbolInfo;
        TextView tvTradableSymbolInfo;
        TextView tvValueDateLableSymbolInfo;
        TextView tvValueDateSymbolInfo;
        TextView tvMaxLotSizeSymbolInfo;
        TextView tvTickSizeSymbolInfo;
        TextView tvMarginLabelSymbolInfo;
        TextView tvMarginSymbolInfo;
        TextView tvBuyBrokerageLabelSymbolInfo;
        TextView tvBuyBrokerageSymbolInfo;
        TextView tvSellBrokerageLabelSymbolInfo;
        TextView tvSellBrokerageSymbolInfo;
        TextView tvDailyPriceRangeSymbolInfo;
        TextView tvLotSizeSymbolInfo;
        TextView tvPriceQuotationSymbolInfo;
        TextView tvSunSymbolInfo;
        TextView tvMonSymbolInfo;
        TextView tvTueSymbolInfo;
        TextView tvWedSymbolInfo;
        TextView tvThuSymbolInfo;
        TextView tvFriSymbolInfo;
        TextView tvSatSymbolInfo;

        /// <summary>
        /// Sorted copy of the spot symbol keys, taken once at construction and also used as the
        /// adapter's data, so a spinner position indexes straight into it. Symbols added to the
        /// dictionary later do not appear until a new dialog is built.
        /// </summary>
        string[] spnArray;

        Android.Content.Context contex;
        public SymbolInfoDialog(Android.Content.Context cont)
        {
            try
            {
                contex = cont;

                dialog = new Android.Support.V7.App.AppCompatDialog(contex, Resource.Style.ThemeDialog);
                dialog.SetContentView(Resource.Layout.popupSymbolInfo);
                dialog.SetCancelable(true);

                // OrderBy gives an alphabetical list by key. An empty dictionary gives an empty
                // spinner, so no symbol is ever selected and every text view keeps its layout
                // text.
                spnArray = Classes.clsStatic.cDictSpotSymbol.Keys.OrderBy(c => c).ToArray();

                ArrayAdapter<string> dataAdapter = new ArrayAdapter<string>(contex, Resource.Layout.textview_middle, spnArray);

                dataAdapter.SetDropDownViewResource(Resource.Layout.textview_middle);

                var SpnSymbolSymbolInfo = dialog.FindViewById<Android.Widget.Spinner>(Resource.Id.spnSymbolPopupSymbolInfo);                
                SpnSymbolSymbolInfo.Adapter = dataAdapter;

                // The handler writes to the text view fields, so those fields must all be assigned
                // before a selection is delivered to it.
                SpnSymbolSymbolInfo.ItemSelected += SpnSymbolSymbolInfo_ItemSelected;

                this.tvSelectedSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvSelectedSymbolPopupSymbolInfo);
                this.tvTradableSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvTradablePopupSymbolInfo);
                this.tvValueDateLableSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvValueDateLablePopupSymbolInfo);
                this.tvValueDateSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvValueDatePopupSymbolInfo);
                this.tvMaxLotSizeSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvMaxLotSizePopupSymbolInfo);
                this.tvTickSizeSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvTickSizePopupSymbolInfo);
                this.tvMarginLabelSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvMarginLabelPopupSymbolInfo);
                this.tvMarginSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvMarginPopupSymbolInfo);
                this.tvBuyBrokerageLabelSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvBuyBrokerageLabelPopupSymbolInfo);
                this.tvBuyBrokerageSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvBuyBrokeragePopupSymbolInfo);
                this.tvSellBrokerageLabelSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvSellBrokerageLabelPopupSymbolInfo);
                this.tvSellBrokerageSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvSellBrokeragePopupSymbolInfo);
                this.tvDailyPriceRangeSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvDailyPriceRangePopupSymbolInfo);
                this.tvLotSizeSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvLotSizePopupSymbolInfo);
                this.tvPriceQuotationSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvPriceQuotationPopupSymbolInfo);
                this.tvSunSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvSunPopupSymbolInfo);
                this.tvMonSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvMonPopupSymbolInfo);
                this.tvTueSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvTuePopupSymbolInfo);
                this.tvWedSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvWedPopupSymbolInfo);
                this.tvThuSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvThuPopupSymbolInfo);
                this.tvFriSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvFriPopupSymbolInfo);
                this.tvSatSymbolInfo = dialog.FindViewById<Android.Widget.TextView>(Resource.Id.tvSatPopupSymbolInfo);

                // Selects the first symbol so that the views hold its details as the dialog opens.
                SpnSymbolSymbolInfo.SetSelection(0);

                dialog.Show();
            }
            catch (Exception ex)
            {                
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void SpnSymbolSymbolInfo_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // Both the position and the array come from the same adapter data, so this lookup
                // stays in range while spnArray is not replaced.
                string selectedValue = spnArray[e.Position];

                // A key missing from the dictionary leaves every view as it was.
                if (clsStatic.cDictSpotSymbol.TryGetValue(selectedValue, out clsSpotSymbolHolder objSymbol))
                {
                    tvSelectedSymbolInfo.Text = objSymbol.Symbol;
                    tvTradableSymbolInfo.Text = objSymbol.ReadOnly == true ? "NO" : "Yes";
                    // An EffectiveDate of 'V' labels the date as a value date; any other code
                    // labels it as an expiry date. The date itself comes from the shared helper
                    // either way.
                    if (objSymbol.EffectiveDate == 'V')
                    {
                        tvValueDateLableSymbolInfo.Text = "Value Date".ToUpper();
                    }
                    else
                    {
                        tvValueDateLableSymbolInfo.Text = "Expire Date".ToUpper();
                    }
                    tvValueDateSymbolInfo.Text = clsCommon.GetSpotSymbolValueDateOrExpireDate(objSymbol);
                    tvMaxLotSizeSymbolInfo.Text = objSymbol.MaxLotSize.ToString();
                    tvTickSizeSymbolInfo.Text = objSymbol.IncDec.ToString();

                    double margin = 0;
                    string marginType = "";
                    // The symbol's own margin basis comes first: 'L' uses the per-lot margin, any
                    // other code uses the percentage margin.
                    if (objSymbol.EffectiveMargin == 'L')
                    {
                        marginType = "Lot";
                        margin = objSymbol.MarginLot;
                    }
                    else
                    {
                        marginType = "Percent";
                        margin = objSymbol.MarginPercent;
                    }

                    // A client margin type other than 'D' replaces that choice. The client's type
                    // picks the basis and the client value is added to it. For example, with
                    // MarginLot 500, MarginValueOfClient 50 and client type 'L', the view shows
                    // 550 under a Lot label, whatever EffectiveMargin is.
                    if (objSymbol.MarginTypeOfClient != 'D')
                    {
                        if (objSymbol.MarginTypeOfClient == 'L')
                        {
                            marginType = "Lot";
                            margin = objSymbol.MarginLot + objSymbol.MarginValueOfClient;
                        }
                        else
                        {
                            marginType = "Percent";
                            margin = objSymbol.MarginPercent + objSymbol.MarginValueOfClient;
                        }
                    }

                    tvMarginLabelSymbolInfo.Text = "MARGIN (" + marginType + ")".ToUpper();
                    tvMarginSymbolInfo.Text = margin.ToString();

                    // Buy and sell amounts share one calculation type. A type of "Default" is
                    // shown as "None" in both labels.
                    clsBrokerageCalc.GetBrokerageDisplay(objSymbol, out double BuyBrokerage, out double SellBrokerage, out string brokerageCalcType);

                    tvBuyBrokerageLabelSymbolInfo.Text = ("BUY BROKERAGE (" + (brokerageCalcType == "Default" ? "None" : brokerageCalcType) + ")").ToUpper();
                    tvBuyBrokerageSymbolInfo.Text = BuyBrokerage.ToString();
                    tvSellBrokerageLabelSymbolInfo.Text = ("SELL BROKERAGE (" + (brokerageCalcType == "Default" ? "None" : brokerageCalcType) + ")").ToUpper();
                    tvSellBrokerageSymbolInfo.Text = SellBrokerage.ToString();

                    tvDailyPriceRangeSymbolInfo.Text = objSymbol.DPR.ToString();

                    // Lot size and price quotation come from a per-symbol lot description and are
                    // shown with their units in upper case.
                    clsLotDescription objClotDescription = clsNetPositionManager.GetLotDescriptionBySymbol(objSymbol.Symbol);

                    tvLotSizeSymbolInfo.Text = objClotDescription.LotSize.ToString() + " " + objClotDescription.LotSizeUnit.ToUpper();
                    tvPriceQuotationSymbolInfo.Text = objClotDescription.PriceQuo.ToString() + " " + objClotDescription.PriceQuoUnit.ToUpper();

                    // Days with no session entry for this symbol are left blank, so hours from a
                    // symbol selected before do not stay on them.
                    tvSunSymbolInfo.Text = tvMonSymbolInfo.Text = tvTueSymbolInfo.Text = tvWedSymbolInfo.Text = "";
                    tvThuSymbolInfo.Text = tvFriSymbolInfo.Text = tvSatSymbolInfo.Text = "";
                    // Sessions are filtered to this symbol and sorted by Day. If two entries share
                    // a day, the one met later overwrites the text written by the earlier one.
                    foreach (var item in clsStatic.cDictSymbolTradingSession.Values.Where(c => c.Symbol == objSymbol.Symbol).OrderBy(c => c.Day))
                    {
                        // The prefix tells whether the session is flagged as started. Times use a
                        // 12-hour clock with seconds and an AM/PM marker, so 09:30 becomes
                        // "09:30:00 AM".
                        string symbolSessionTime = (item.IsStarted ? "Start  " : "Stop  ") + "between  " + string.Format("{0:hh:mm:ss tt}", item.StartTime) + "  to  " + string.Format("{0:hh:mm:ss tt}", item.EndTime).ToUpper();

                        // Day is compared against the numeric DayOfWeek values, Sunday 0 through
                        // Saturday 6. An entry whose Day falls outside that range matches no
                        // branch and is not shown.
                        if (item.Day == Convert.ToInt16(DayOfWeek.Sunday))
                        {
                            tvSunSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Monday))
                        {
                            tvMonSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Tuesday))
                        {
                            tvTueSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Wednesday))
                        {
                            tvWedSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Thursday))
                        {
                            tvThuSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Friday))
                        {
                            tvFriSymbolInfo.Text = symbolSessionTime;
                        }
                        else if (item.Day == Convert.ToInt16(DayOfWeek.Saturday))
                        {
                            tvSatSymbolInfo.Text = symbolSessionTime;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The body is empty, so disposing an instance leaves the dialog and its views as they are.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
