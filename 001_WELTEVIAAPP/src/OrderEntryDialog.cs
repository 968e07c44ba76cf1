/*
 * Builds and runs a modal buy or sell order form for one symbol, either for a new order or for
 * editing an existing one. The constructor registers the symbol for rate updates and reads the
 * current bid and ask. It then derives a price band from the live rate of the form's side and the
 * symbol's DPR, snaps the band to the symbol's step, and loads the price picker with one text
 * entry per step. While the form is open, broadcast rates for the same symbol refresh the two rate
 * labels, and quantity changes refresh the lot description. Submit, after an optional
 * confirmation, checks the price against live rates, sends a new-order or edit message over the
 * shared TCP socket and closes the form; Cancel closes it with the same unhooking steps.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Support.V7.App;
using WELTEVIA.APP.Classes;
using Android.Runtime;
using TalnoVex;
using WELTEVIA.APP.DataHolder;

namespace WELTEVIA.APP
{
    class OrderEntryDialog : IDisposable
    {
        /// <summary>
        /// SetCancelable(false) is called below, so the form closes only through the Cancel button
        /// or a completed submit, and both of those dismiss it.
        /// </summary>
        AppCompatDialog dialog;
        bool IsBuy;

        public clsSpotSymbolHolder objSymbol;
        clsLotDescription objLoDesc;
        /// <summary>
        /// Holds the live buy rate for a buy form or the live sell rate for a sell form, and drives
        /// the price band. In edit mode it is replaced by the order's own price after the band is
        /// set, so from then on it only picks the starting picker position.
        /// </summary>
        double tradePrice;

        TextView txtRemarkOrderEntry;
        NumberPicker npPriceOrderEntry;
        NumberPicker npQtyOrderEntry;
        Spinner spnOrderTypeOrderEntry;
        CheckBox chkIsMarketOrderEntry;

        TextView tvTitleOrderEntry;
        TextView tvSellPriceOrderEntry;
        TextView tvBuyPriceOrderEntry;
        TextView tvLotDescOrderEntry;
        /// <summary>
        /// Band limits derived from tradePrice and the symbol's DPR, then snapped to the step and
        /// rounded by PriceFormat; the price picker's entries run from minVal to maxVal.
        /// </summary>
        double minVal;
        double maxVal;
        /// <summary>
        /// Number of decimals in the step, e.g. 0.05 gives 2; it stays 0 when the step's text has
        /// no decimal point. sHashFormat holds that many '#' characters for PriceFormat.
        /// </summary>
        int precision;
        bool IsEditMode = false;
        Context contex;
        String sSymbol;
        Button btnOrderEntrySubmit;
        /// <summary>
        /// Stays empty unless an order was passed in; edit mode parses it back into the order
        /// number that is sent to the server and used as the order book key.
        /// </summary>
        string orderNo = "";
        string sHashFormat = "";
        /// <summary>
        /// Edit mode expects objOrder, because its price, quantity, remark and type are read below;
        /// a new order may pass null. Any exception is logged and swallowed, so a failure partway
        /// through leaves the form partly built and possibly not shown.
        /// </summary>
        public OrderEntryDialog(Context cont,String sSym, bool isBuy, bool isEdit,clsOrderEntryHolder objOrder)
        {
            try
            {
                if (objOrder != null)
                {
                    orderNo = objOrder.OrderNo.ToString();
                }
                IsEditMode = isEdit;
                contex = cont;
                sSymbol = sSym;
                // Registers the symbol with true; both Cancel and a completed submit call this
                // again with false, so each opening of the form is paired with one such call.
                clsSymbolRegistration.CheckAndUpdateRegistration(sSymbol, true);
                objSymbol = clsCommon.GetSpotSymbolRecord(sSymbol);
                IsBuy = isBuy;
                dialog = new AppCompatDialog(contex, Resource.Style.DataDialog);
                dialog.SetContentView(Resource.Layout.OrderBook);
                dialog.SetCancelable(false);

                ScrollView scrollViewOrderEntry = dialog.FindViewById<ScrollView>(Resource.Id.ScrollViewOrderEntry);

                double _sellRate;
                double _buyRate;
                // These are the rates at the moment the form opens; the submit check reads them
                // again, so validation uses the rates current at submit time.
                clsLiveRateOperation.GetLivePriceBySymbol(objSymbol.Symbol, out _sellRate, out _buyRate);

                tvTitleOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvTitleOrderEntry);
                tvSellPriceOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvSellPriceOrderEntry);
                tvBuyPriceOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvBuyPriceOrderEntry);
                if (IsBuy)
                {
                    tradePrice = _buyRate;
                    scrollViewOrderEntry.SetBackgroundColor(Android.Graphics.Color.Blue);
                    tvTitleOrderEntry.Text = "Buy Order Entry";
                }
                else
                {
                    tradePrice = _sellRate;
                    scrollViewOrderEntry.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                    tvTitleOrderEntry.Text = "Sell Order Entry";
                }

                // The sell rate goes in the sell label and the buy rate in the buy label;
                // broadcasts later write bid and ask into the same two labels.
                tvSellPriceOrderEntry.Text = _sellRate.ToString();
                tvBuyPriceOrderEntry.Text = _buyRate.ToString();

                TextView tvSymbolOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvSymbolOrderEntry);
                TextView tvExDateOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvExDateOrderEntry);
                txtRemarkOrderEntry = dialog.FindViewById<TextView>(Resource.Id.txtRemarkOrderEntry);
                spnOrderTypeOrderEntry = dialog.FindViewById<Spinner>(Resource.Id.spnOrderTypeOrderEntry);
                chkIsMarketOrderEntry = dialog.FindViewById<CheckBox>(Resource.Id.chkIsMarketOrderEntry);
                btnOrderEntrySubmit = dialog.FindViewById<Button>(Resource.Id.btnOrderEntrySubmit);
                Button btnOrderEntryCancel = dialog.FindViewById<Button>(Resource.Id.btnOrderEntryCancel);
                npQtyOrderEntry = dialog.FindViewById<NumberPicker>(Resource.Id.npQtyOrderEntry);
                npPriceOrderEntry = dialog.FindViewById<NumberPicker>(Resource.Id.npPriceOrderEntry);
                tvLotDescOrderEntry = dialog.FindViewById<TextView>(Resource.Id.tvLotDescOrderEntry);
                tvSymbolOrderEntry.Text = objSymbol.Symbol;
                tvExDateOrderEntry.Text = "(" + clsLIBFunction.DateFormat_dd_MMM_yyyy(objSymbol.ExpireDate) + ")";
                
                npQtyOrderEntry.MinValue = 1;
                // The quantity picker runs from 1 lot up to the symbol's maximum lot size, cast to
                // int, without wrap-around.
                npQtyOrderEntry.MaxValue = (int)objSymbol.MaxLotSize;
                npQtyOrderEntry.WrapSelectorWheel = false;
                npQtyOrderEntry.ValueChanged += NpQtyOrderEntry_ValueChanged;
                // Counts the digits after the decimal point in the step's text, e.g. "0.05" has
                // its point at index 1, so 4 - (1 + 1) = 2 decimals.
                if (objSymbol.IncDec.ToString().IndexOf(".") >= 0)
                {
                    precision = objSymbol.IncDec.ToString().Length - (objSymbol.IncDec.ToString().IndexOf(".") + 1);
                }

                // The band limits are taken around the live rate of the form's side, before edit
                // mode swaps in the order's price.
                maxVal = clsLIBFunction.GetMaxDPR(IsBuy, tradePrice, objSymbol.DPR);
                minVal = clsLIBFunction.GetMinDPR(IsBuy, tradePrice, objSymbol.DPR);
                // sHashFormat must be built before the PriceFormat calls below, because
                // PriceFormat reads it to choose how many decimals to keep.
                for (int i = 0; i < precision; i++)
                {
                    sHashFormat += "#";
                }
                // Snaps both band limits to a multiple of the step inside the band: the maximum
                // down and the minimum up, so e.g. 101.39 / 0.05 = 2027.8 gives 2027 * 0.05 =
                // 101.35. The quotient is rounded to 6 places first, so a quotient such as
                // 2026.9999999 that stands for 2027 keeps its step.
                maxVal = PriceFormat(Math.Floor(Math.Round(maxVal / objSymbol.IncDec, 6)) * objSymbol.IncDec);
                minVal = PriceFormat(Math.Ceiling(Math.Round(minVal / objSymbol.IncDec, 6)) * objSymbol.IncDec);

                // Built from the snapped limits, so the entry count is (maxVal - minVal) / step +
                // 1; e.g. 100 to 101 with step 0.25 gives 5 entries.
                String[] Digits = GetArrayWithSteps(minVal, maxVal, objSymbol.IncDec);

                if (IsEditMode)
                {
                    // Edit mode keeps the band from the live rate but starts the price picker at
                    // the stored order price. It locks the order type because the edit message
                    // does not carry one.
                    tradePrice = objOrder.Price;
                    npQtyOrderEntry.Value = objOrder.Qty;
                    txtRemarkOrderEntry.Text = objOrder.Remark;
                    // Index 0 is taken for "Regular" and 1 for anything else, so the spinner's
                    // entries must be in that order.
                    spnOrderTypeOrderEntry.SetSelection(objOrder.OrderType == "Regular" ? 0 : 1);
                    spnOrderTypeOrderEntry.Enabled = false;
                }
                // With a step of 1, the picker's integer value is the price itself. Otherwise the
                // picker runs from floor(minVal) over Digits.Length values, so value minus
                // floor(minVal) is the index into Digits.
                if (objSymbol.IncDec == 1)
                {
                    npPriceOrderEntry.MinValue = Convert.ToInt32(minVal);
                    npPriceOrderEntry.MaxValue = Convert.ToInt32(maxVal);
                    npPriceOrderEntry.Value = Convert.ToInt32(tradePrice);
                }
                else
                {
                    npPriceOrderEntry.MinValue = Convert.ToInt32(Math.Floor(minVal));
                    npPriceOrderEntry.MaxValue = Convert.ToInt32(Math.Floor(minVal)) + Digits.Length - 1;
                    // Maps a price to a picker position: (price - minVal) / step is the index,
                    // offset by floor(minVal). E.g. minVal 100, step 0.5, price 101 gives index 2,
                    // value 102. The index is rounded to 6 places first, so 0.3 / 0.1 =
                    // 2.9999999 still gives 3.
                    npPriceOrderEntry.Value = Convert.ToInt32(Math.Floor(minVal) + Math.Floor(Math.Round((tradePrice - minVal) / objSymbol.IncDec, 6)));
                }
                // The displayed values are set after MinValue and MaxValue, and their count equals
                // MaxValue - MinValue + 1 in both branches, as the picker expects.
                npPriceOrderEntry.SetDisplayedValues(Digits);
                npPriceOrderEntry.WrapSelectorWheel = false;

                // The lot description must be loaded before UpdateDesc, which multiplies its lot
                // size by the picked quantity.
                objLoDesc = clsNetPositionManager.GetLotDescriptionBySymbol(objSymbol.Symbol);
                UpdateDesc();

                // Clears the open-form flag, calls the registration again with false and unhooks
                // the broadcast, checkbox and submit handlers before dismissing. These are the
                // same steps a completed submit runs.
                btnOrderEntryCancel.Click += (b,c) => {
                    try
                    {
                        clsStatic.IsOrderFormOpened = false;
                        clsSymbolRegistration.CheckAndUpdateRegistration(sSymbol, false);
                        clsEventObjects.objEvent.OnBroadCastReceived -= ObjEvent_OnBroadCastReceived;
                        chkIsMarketOrderEntry.CheckedChange -= ChkIsMarketOrderEntry_CheckedChange;
                        btnOrderEntrySubmit.Click -= BtnOrderEntrySubmit_Click;
                        dialog.Dismiss();
                        Dispose();
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                chkIsMarketOrderEntry.CheckedChange += ChkIsMarketOrderEntry_CheckedChange;
                // The saved default applies only to new orders: when it is "MKT", the market box
                // starts ticked, and through the handler above this disables the price picker. The
                // handler is attached first so that this assignment reaches it.
                if (!IsEditMode && clsStatic.DefaultOrderPrice == "MKT")
                {
                    chkIsMarketOrderEntry.Checked = true;
                }
                btnOrderEntrySubmit.Click += BtnOrderEntrySubmit_Click;
                dialog.Show();
                // Rates start arriving only after the dialog is shown; this handler is removed on
                // Cancel and on a completed submit.
                clsEventObjects.objEvent.OnBroadCastReceived += ObjEvent_OnBroadCastReceived;
                npQtyOrderEntry.KeyPress += NpQtyOrderEntry_KeyPress;
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Both quantity handlers recompute the lot description from the picker's current value.
        /// </summary>
        private void NpQtyOrderEntry_KeyPress(object sender, View.KeyEventArgs e)
        {
            UpdateDesc();
        }

        private void NpQtyOrderEntry_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            UpdateDesc();
        }

        /// <summary>
        /// Shows the quantity in lot units: lot size times picked lots, converted by
        /// Convert.ToInt32, which rounds to nearest with halves to even. E.g. lot size 0.5 and 3
        /// lots give 1.5, shown as 2 followed by the unit in upper case. A missing lot description
        /// throws, and the error is only logged.
        /// </summary>
        void UpdateDesc()
        {
            try
            {
                tvLotDescOrderEntry.Text = " = [" + (Convert.ToInt32((Convert.ToDouble(objLoDesc.LotSize.ToString()) * Convert.ToDouble(npQtyOrderEntry.Value)))) + " " + objLoDesc.LotSizeUnit.ToUpper()+"]";
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// A ticked market box disables the price picker, since a market order is sent with price 0
        /// and its picked price is never checked.
        /// </summary>
        private void ChkIsMarketOrderEntry_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            npPriceOrderEntry.Enabled = !e.IsChecked;
        }

        /// <summary>
        /// The event is raised for every symbol's rate, so updates are filtered to this form's
        /// symbol ID. The label writes are posted to clsStatic.mHandler rather than done here, so
        /// they run on that handler's thread.
        /// </summary>
        private void ObjEvent_OnBroadCastReceived(TalnoVex.DataHolder.clsLiveRateHolder objLiveRate)
        {
            try
            {
                if (objSymbol.SymbolID == objLiveRate.SymbolID)
                {
                    Java.Lang.Runnable r = new Java.Lang.Runnable(() =>
                    {
                        tvSellPriceOrderEntry.Text = objLiveRate.BidPrice;
                        tvBuyPriceOrderEntry.Text = objLiveRate.AskPrice;
                    });
                    clsStatic.mHandler.Post(r);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Rounds to the step's decimals by formatting with "##." plus one '#' per decimal and
        /// parsing the text back; e.g. with precision 2, 101.349999 becomes "101.35". With
        /// precision 0 it rounds to a whole number. A value that formats to an empty string, such
        /// as 0, makes the parse throw, and the value then comes back unrounded.
        /// </summary>
        private double PriceFormat(double val)
        {
            try
            {
                return Convert.ToDouble(string.Format("{0:##." + sHashFormat + "}", val));
            }
            catch (Exception ex)
            {
                return val;
            }
        }

        /// <summary>
        /// Returns one entry per step from min to max, both included, e.g. 100..101 step 0.5
        /// gives 100, 100.5 and 101. The step count is rounded to 6 places first, so 1.9999999
        /// steps count as 2.
        /// </summary>
        public string[] GetArrayWithSteps(double iMinValue, double iMaxValue, double iStep)
        {
            int iSizeOfArray = Convert.ToInt32(Math.Floor(Math.Round((iMaxValue - iMinValue) / iStep, 6) + 1));
            String[] _Digits = new String[iSizeOfArray];
            for (int i = 0; i < iSizeOfArray; i++)
            {
                // Each entry is computed as min + i * step rather than by adding the step
                // repeatedly, so rounding error does not build up along the array; PriceFormat
                // then trims each entry to the step's decimals.
                _Digits[i] = PriceFormat(iMinValue + (i * iStep)).ToString();
            }
            return _Digits;
        }

        public void Dispose()
        {
            
        }

        /// <summary>
        /// Moves focus to the remark field before the pickers are read. With confirmation on, the
        /// order is sent only from the Yes button; No or a touch outside cancels the alert and
        /// leaves the form open.
        /// </summary>
        private void BtnOrderEntrySubmit_Click(object sender, EventArgs e)
        {
            try
            {
                txtRemarkOrderEntry.RequestFocus(FocusSearchDirection.Forward);
                if (clsStatic.IsOrderCofirmationRequired)
                {
                    string _price = objLoDesc.PriceQuo.ToString() + " " + objLoDesc.PriceQuoUnit.ToString();
                    // The confirmation text shows the quantity as lot size times lots, e.g. lot
                    // size 100 and 3 lots give "300", then the upper-cased unit, the first word of
                    // the symbol description and BUY or SELL.
                    string _qty = (objLoDesc.LotSize * Convert.ToDouble(npQtyOrderEntry.Value)).ToString();
                    _qty = _qty + " " + objLoDesc.LotSizeUnit.ToUpper();
                    String _details = _qty + " " + objSymbol.Desc.Split(' ')[0] + " " + (IsBuy ? "Buy" : "Sell").ToUpper();

                    AlertDialog ad = clsCommon.GetAppCompactMessageBox(contex, "Order Submission", "Are you sure?\nYou are going to place order for " + _details);

                    ad.SetCanceledOnTouchOutside(true);
                    ad.SetCancelable(true);
                    ad.SetButton((int)DialogButtonType.Positive, "Yes", (b, c) =>
                    {
                        OrderSubmitProcess();
                    });
                    ad.SetButton((int)DialogButtonType.Negative, "No", (b, c) =>
                    {
                        ad.Cancel();
                    });
                    ad.Show();
                }
                else
                {
                    OrderSubmitProcess();
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Builds the order message, validates the price against live rates and sends it. Every
        /// failed check shows a message and returns before anything is sent, which leaves the form
        /// open with its handlers attached; only a completed send runs the closing steps at the
        /// end.
        /// </summary>
        void OrderSubmitProcess()
        {
            try
            {
                double _price;
                // With a step of 1 the picker value is the price itself, matching how the
                // constructor filled the picker.
                if (objSymbol.IncDec == 1)
                {
                    _price = npPriceOrderEntry.Value;
                }
                else
                {
                    _price = PriceFormat(Math.Ceiling((npPriceOrderEntry.Value - minVal)) * objSymbol.IncDec + minVal);
                }
                StructureDataType.OrderEntry sOrderEntryReq = new StructureDataType.OrderEntry();
                sOrderEntryReq.structMessageHeader.shMessageSize = Convert.ToUInt16(System.Runtime.InteropServices.Marshal.SizeOf(sOrderEntryReq));
                sOrderEntryReq.structMessageHeader.shMessageCode = Convert.ToUInt16(StructureDataType.MessageType.ORDERBOOK_CLIENT);
                // The order type is the first letter of the selected spinner text; the checks
                // below act on 'R' for regular and 'S' for stop loss.
                sOrderEntryReq.cOrderType = Convert.ToChar(spnOrderTypeOrderEntry.SelectedItem.ToString().Substring(0, 1));
                sOrderEntryReq.iSymbolID = objSymbol.SymbolID;
                try
                {
                    // If reading the quantity fails, one lot is sent.
                    sOrderEntryReq.iQty = npQtyOrderEntry.Value;
                }
                catch
                { sOrderEntryReq.iQty = 1; }

                double _buyRate;
                double _sellRate;
                // Rates are read again here so that the checks use the rates at submit time, not
                // those from when the form opened.
                clsLiveRateOperation.GetLivePriceBySymbol(objSymbol.Symbol, out _sellRate, out _buyRate);

                sOrderEntryReq.cBuyOrSell = IsBuy ? 'B' : 'S';

                String _messageTitle = "Error Message";

                // Market orders carry price 0 and skip every price check, but a stop loss order
                // cannot be sent as a market order.
                if (chkIsMarketOrderEntry.Checked)
                {
                    if (sOrderEntryReq.cOrderType == 'S')
                    {
                        clsCommon.ShowOKMessageBox(contex, _messageTitle, "Invalid price for stop loss order.");
                        return;
                    }
                    else
                    {
                        sOrderEntryReq.fPrice = 0;
                    }
                }
                else
                {
                    String _stopLossMessage = "Invalid price for stop loss order";
                    String _reqMessage = "Invalid price for regular order";
                    // For a buy, a regular price may not exceed the IPR limit from the buy rate
                    // and must lie inside the DPR band around it. A stop loss price may not exceed
                    // that band's maximum and must be strictly above the buy rate.
                    if (IsBuy) //--------Buy Order-----------
                    {
                        if (sOrderEntryReq.cOrderType == 'R' && _price > clsLIBFunction.GetPriceIPR(IsBuy, _buyRate, objSymbol.IPR))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _reqMessage);
                            return;
                        }
                        if (sOrderEntryReq.cOrderType == 'R' && (_price > clsLIBFunction.GetMaxDPR(IsBuy, _buyRate, objSymbol.DPR) || _price < clsLIBFunction.GetMinDPR(IsBuy, _buyRate, objSymbol.DPR)))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _reqMessage);
                            return;
                        }

                        if (sOrderEntryReq.cOrderType == 'S' && _price > clsLIBFunction.GetMaxDPR(IsBuy, _buyRate, objSymbol.DPR))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _stopLossMessage);
                            return;
                        }
                        if (sOrderEntryReq.cOrderType == 'S' && _price <= _buyRate)
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _stopLossMessage);
                            return;
                        }
                    }
                    else
                    {
                        // For a sell the rules mirror the buy side: a regular price may not be
                        // below the IPR limit from the sell rate and must lie inside the DPR band
                        // around it. A stop loss price may not be below the band's minimum and
                        // must be strictly below the sell rate.
                        if (sOrderEntryReq.cOrderType == 'R' && _price < clsLIBFunction.GetPriceIPR(IsBuy, _sellRate, objSymbol.IPR))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _reqMessage);
                            return;
                        }
                        if (sOrderEntryReq.cOrderType == 'R' && (_price > clsLIBFunction.GetMaxDPR(IsBuy, _sellRate, objSymbol.DPR) || _price < clsLIBFunction.GetMinDPR(IsBuy, _sellRate, objSymbol.DPR)))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _reqMessage);
                            return;
                        }

                        if (sOrderEntryReq.cOrderType == 'S' && _price < clsLIBFunction.GetMinDPR(IsBuy, _sellRate, objSymbol.DPR))
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _stopLossMessage);
                            return;
                        }
                        if (sOrderEntryReq.cOrderType == 'S' && _price >= _sellRate)
                        {
                            clsCommon.ShowOKMessageBox(contex, _messageTitle, _stopLossMessage);
                            return;
                        }
                    }
                    // The validated price goes into the message as a float parsed from its text.
                    sOrderEntryReq.fPrice = float.Parse(_price.ToString());
                }
                sOrderEntryReq.sRemark = txtRemarkOrderEntry.Text.Trim();

                object _objSend = null;
                // An edit sends only the order number, price, quantity and remark; side and order
                // type are not part of the edit message.
                if (IsEditMode)
                {
                    StructureDataType.EditOrderEntryReq _editOrder = new StructureDataType.EditOrderEntryReq();
                    _editOrder.structMessageHeader.shMessageCode = Convert.ToUInt16(StructureDataType.MessageType.EDIT_ORDER_ENTRY_CLIENT_REQ);
                    _editOrder.structMessageHeader.shMessageSize = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(_editOrder);
                    _editOrder.ulOrderNo = Convert.ToUInt64(orderNo);
                    _editOrder.fPrice = sOrderEntryReq.fPrice;
                    
                    _editOrder.iQty = sOrderEntryReq.iQty;
                    _editOrder.sRemark = sOrderEntryReq.sRemark;
                    _objSend = _editOrder;
                }
                else
                {
                    _objSend = sOrderEntryReq;
                }

                // Nothing is sent unless the shared socket exists and reports connected; otherwise
                // the form stays open with a message.
                if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                {
                    if (!IsEditMode)
                    {
                        // A new order is announced locally before it is sent.
                        clsEventObjects.objEvent.RaiseOrderPlaced(sOrderEntryReq);
                    }
                    else
                    {
                        clsOrderEntryHolder objOrder;
                        // For an edit, the stored order-book entry is marked "Updating" and a
                        // change is raised for its number. An order missing from the book is still
                        // sent, only without that marking.
                        if (clsStatic.cDictOrderBook.TryGetValue(Convert.ToUInt64(orderNo), out objOrder))
                        {
                            objOrder.Status = "Updating";
                            clsStatic.cDictOrderBook.AddOrUpdate(Convert.ToUInt64(orderNo), objOrder, (key, val) =>
                            {
                                val.Status = objOrder.Status;
                                return val;
                            });
                            clsEventObjects.objEvent.RaiseOrderEntryChanged(objOrder.OrderNo);
                        }
                    }
                    clsLIBGlobalVar.objTcpSocket.Send(_objSend, clsLIBGlobalVar.objTcpState);
                }
                else
                {
                    clsCommon.ShowOKMessageBox(contex, _messageTitle, "Unable to save data. Server is disconnected.");
                    return;
                }
                // These closing steps match the Cancel button's and run only after a send.
                clsSymbolRegistration.CheckAndUpdateRegistration(sSymbol, false);
                clsEventObjects.objEvent.OnBroadCastReceived -= ObjEvent_OnBroadCastReceived;
                chkIsMarketOrderEntry.CheckedChange -= ChkIsMarketOrderEntry_CheckedChange;
                btnOrderEntrySubmit.Click -= BtnOrderEntrySubmit_Click;
                clsStatic.IsOrderFormOpened = false;
                dialog.Dismiss();
                Dispose();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }
}
