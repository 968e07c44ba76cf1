/*
 * Shows the orders in the shared dictionary clsStatic.cDictOrderBook as a grid, filtered by a
 * one-character status. The header row and column layout come from the file "ob.xml" in the app's
 * files directory. When the activity is created, LoadSettings runs first. The fragment then builds
 * the header, fills the rows through FilterOrder and subscribes to order-changed and trade-removed
 * events. Every rebuild of the row list runs in a runnable posted to clsStatic.mHandler. A long
 * press on a pending row records its order number in iEditOrderNo, which the modify and cancel
 * actions read. The options menu changes font size, column visibility, column order and the
 * filter, cancels all pending orders, or saves settings back to the file. Each column's Index in
 * cDictColumnIndex chooses which of the row holder's text slots it fills.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.ViewHolder.MoveSymbolHolders;
using WELTEVIA.APP.ViewHolder.OrderBookHolders;
using TalnoVex;
using static TalnoVex.StructureDataType;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace WELTEVIA.APP
{
    /// <summary>
    /// lstGridRowValues is the adapter's backing list. FilterOrder and the trade-removed handler
    /// change it only inside runnables posted to clsStatic.mHandler.
    /// </summary>
    public class OrderBookFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// These eight settings are each read from the child of the Scheme node with the same name
        /// when LoadSettings runs. They stay null until then, and also if loading fails before they
        /// are reached.
        /// </summary>
        public clsBlink Executed { get; set; }
        public clsBlink Submitted { get; set; }
        public clsBlink Cancelled { get; set; }
        public clsBlink Rejected { get; set; }
        public clsBlink BuyPending { get; set; }
        public clsBlink SellPending { get; set; }
        public clsBlink Placed { get; set; }
        public clsBlink Updating { get; set; }
        /// <summary>
        /// These defaults are replaced by FillGridLineObject when LoadSettings gets as far as the
        /// Scheme node.
        /// </summary>
        public string GridLineDirection = "Both";
        public Color GridLineColor = Color.Black;
        public Color GridBackColor = Color.Wheat;
        LinearLayout lstViewHeader;
        ListView lstViewRows;
        /// <summary>
        /// The same list instance is given to OrderBookAdapter, so rows added or removed here show
        /// up after NotifyDataSetChanged.
        /// </summary>
        List<clsOrderEntryHolder> lstGridRowValues;
        OrderBookAdapter objGridRowAdapter;
        /// <summary>
        /// Holds the order number of the last pending row whose context menu was opened.
        /// ShowModifyLimitBox and CancelLimit both read it when they run.
        /// </summary>
        ulong iEditOrderNo;
        /// <summary>
        /// Maps a column name to its settings: Name, Index, Visible and Width. LoadXMLColumn fills
        /// it from ob.xml and SaveXmlColumn writes it back. The Index values decide slot order in
        /// the header and in every row.
        /// </summary>
        public ConcurrentDictionary<string, clsGridClumnHolder> cDictColumnIndex = new ConcurrentDictionary<string, clsGridClumnHolder>();
        /// <summary>
        /// Holds a style resource id, not a point size. GetGridFontSizeIndex turns it into the
        /// position used by the font dialog and stored in ob.xml, and GetFontIDByIndex turns it
        /// back.
        /// </summary>
        public int FontSize = Resource.Style.FontMediam;
        /// <summary>
        /// 'A' shows every order. 'P', 'E', 'S', 'R' and 'C' keep only orders whose Status equals
        /// the text that GetOrderAndTradeStatusFull returns for that character.
        /// </summary>
        public char FilterStatus = 'A';
        /// <summary>
        /// checkedSymbol and symbolList are parallel arrays for the column dialog, both in Index
        /// order, so entry i of each describes the same column.
        /// </summary>
        bool[] checkedSymbol;
        string[] symbolList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag the options menu callbacks below are not called for this fragment.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            return inflater.Inflate(Resource.Layout.fragment_order_book, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Views are found through Activity.FindViewById, so the inflated layout must already
            // be reachable from the activity's view hierarchy.
            base.OnActivityCreated(savedInstanceState);
            try
            {
                // This must run first: the header build and the row filter below read FontSize,
                // FilterStatus and cDictColumnIndex, which it sets.
                LoadSettings();
                lstViewHeader = Activity.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
                // A null Tag makes NotifyHeaderChanged inflate and add a new header row instead of
                // reusing a cached holder.
                lstViewHeader.Tag = null;
                NotifyHeaderChanged();
                lstViewRows = Activity.FindViewById<ListView>(Resource.Id.listViewOB);
                lstGridRowValues = new List<clsOrderEntryHolder>();
                objGridRowAdapter = new OrderBookAdapter(this, lstGridRowValues);
                // isLoading true forces the rebuild. With the loaded status 'A', FilterOrder('A',
                // false) would return at once and leave the list empty.
                FilterOrder(FilterStatus, true);
                // Registers the list so that a long press on a row reaches OnCreateContextMenu.
                RegisterForContextMenu(lstViewRows);
                lstViewRows.Adapter = objGridRowAdapter;
                // These subscriptions are removed in OnDestroy. A view made again without a
                // destroy runs this again, so any earlier subscription is removed first.
                clsEventObjects.objEvent.OnOrderEntryChanged -= ObjEvent_OnOrderEntryChanged;
                clsEventObjects.objEvent.OnTradeEntryRemoved -= objEvent_OnTradeEntryRemoved;
                clsEventObjects.objEvent.OnOrderEntryChanged += ObjEvent_OnOrderEntryChanged;
                clsEventObjects.objEvent.OnTradeEntryRemoved += objEvent_OnTradeEntryRemoved;
            }
            catch (Exception ex)
            {
                // An exception part way through skips the remaining steps, including the event
                // subscriptions.
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override void OnDestroy()
        {
            clsEventObjects.objEvent.OnTradeEntryRemoved -= objEvent_OnTradeEntryRemoved;
            clsEventObjects.objEvent.OnOrderEntryChanged -= ObjEvent_OnOrderEntryChanged;
            // Unsubscribing comes first so no new event queues work against the list being cleared
            // here.
            lstGridRowValues.Clear();
            // A null adapter is what the posted runnable in NotifyGridRowChanged checks before
            // notifying.
            objGridRowAdapter = null;
            Log.Info("WELTEVIA", "***OnDestroy  OrderBook Fragment");
            base.OnDestroy();
        }

        void objEvent_OnTradeEntryRemoved(ulong orderNo)
        {
            // The row is removed on the handler's thread, the same thread that draws the list.
            // Only the first row with this order number is removed.
            Java.Lang.Runnable ActRemove = new Java.Lang.Runnable(() =>
            {
                clsOrderEntryHolder objOrder = lstGridRowValues.Where(c => c.OrderNo == orderNo).FirstOrDefault();
                if (objOrder != null)
                {
                    lstGridRowValues.Remove(objOrder);
                    NotifyGridRowChanged();
                }
            });
            // The lookup and removal run when the handler runs the runnable, not when the event
            // fires.
            clsStatic.mHandler.Post(ActRemove);
        }

        /// <summary>
        /// A change to an order still present in cDictOrderBook rebuilds the whole filtered list
        /// rather than updating one row. A number no longer in the dictionary is ignored.
        /// </summary>
        private void ObjEvent_OnOrderEntryChanged(ulong orderNo)
        {
            try
            {
                clsOrderEntryHolder obj;
                if (clsStatic.cDictOrderBook.TryGetValue(orderNo, out obj))
                {
                    // isLoading is true so the rebuild runs even though the filter character has
                    // not changed.
                    FilterOrder(FilterStatus, true);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Reads the first OrderBook element of ob.xml. A missing file, element or attribute
        /// throws, gets logged, and leaves every later setting at its earlier value. Because the
        /// column map is cleared first, a failure before LoadXMLColumn leaves it empty, and the
        /// grid then shows no columns.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                cDictColumnIndex.Clear();
                XmlDocument doc = new XmlDocument();
                doc.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ob.xml"));
                XmlNode objNode = doc.GetElementsByTagName("OrderBook").Item(0);
                // The file stores the font dialog position, which is turned into a style id here.
                FontSize = clsCommon.GetFontIDByIndex(Convert.ToInt32(objNode.Attributes["FontSize"].Value));
                // Buy and sell colours are stored as packed integer colour values and put into
                // shared statics, not fields of this fragment.
                clsStatic.BuyFormColor = new Color(Convert.ToInt32(objNode.Attributes["BuyFormColor"].Value));
                clsStatic.SellFormColor = new Color(Convert.ToInt32(objNode.Attributes["SellFormColor"].Value));
                clsStatic.IsOrderCofirmationRequired = Convert.ToBoolean(objNode.Attributes["OrderCofirmationRequired"].Value);
                clsStatic.DefaultOrderPrice = Convert.ToString(objNode.Attributes["DefaultOrderPrice"].Value);
                // Convert.ToChar on a string throws unless the attribute text is exactly one
                // character.
                FilterStatus = Convert.ToChar(objNode.Attributes["FilterStatus"].Value);
                XmlNode scheme = objNode.SelectSingleNode("Scheme");
                clsCommon.FillGridLineObject(scheme, ref GridLineDirection, ref GridLineColor, ref GridBackColor);
                Executed = clsCommon.GetBlinkObjectFromNode(scheme, "Executed");
                Submitted = clsCommon.GetBlinkObjectFromNode(scheme, "Submitted");
                Cancelled = clsCommon.GetBlinkObjectFromNode(scheme, "Cancelled");
                Rejected = clsCommon.GetBlinkObjectFromNode(scheme, "Rejected");
                BuyPending = clsCommon.GetBlinkObjectFromNode(scheme, "BuyPending");
                SellPending = clsCommon.GetBlinkObjectFromNode(scheme, "SellPending");
                Placed = clsCommon.GetBlinkObjectFromNode(scheme, "Placed");
                Updating = clsCommon.GetBlinkObjectFromNode(scheme, "Updating");
                clsCommon.LoadXMLColumn(doc, ref cDictColumnIndex);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Reloads the file and changes only FontSize, FilterStatus and the column nodes, so the
        /// other attributes and the Scheme node keep the values already in the file. The result is
        /// reported in a message box either way.
        /// </summary>
        private void SaveOrderBook()
        {
            string strStatus = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ob.xml"));
                XmlNode objNode = doc.GetElementsByTagName("OrderBook").Item(0);
                // Saved as the dialog position so that GetFontIDByIndex in LoadSettings can turn
                // it back into a style id.
                objNode.Attributes["FontSize"].Value = clsCommon.GetGridFontSizeIndex(FontSize).ToString();
                objNode.Attributes["FilterStatus"].Value = FilterStatus.ToString();
                clsCommon.SaveXmlColumn(ref doc, cDictColumnIndex);
                doc.Save(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ob.xml"));
                strStatus = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
                strStatus = "An error occured to saving data.";
            }
            clsCommon.ShowOKMessageBox(Context, "Save", strStatus);
        }

        /// <summary>
        /// Builds the header row once and caches its view holder in lstViewHeader.Tag; later calls
        /// only restyle it. Each public property name of clsOrderEntryHeaderHolder is passed as
        /// both column key and header text. Names with no entry in cDictColumnIndex are skipped.
        /// </summary>
        private void NotifyHeaderChanged()
        {
            Java.Lang.Runnable ActSettHeader = new Java.Lang.Runnable(() =>
            {
                try
                {
                    OrderBookViewHolder objHeader;
                    if (lstViewHeader.Tag == null)
                    {
                        // Inflated with no parent and then added to the header layout explicitly.
                        View convertView = Android.Views.LayoutInflater.From(Activity).Inflate(Resource.Layout.include_row_item_ob, null, false);
                        objHeader = new OrderBookViewHolder(convertView);
                        convertView.SetBackgroundResource(Resource.Drawable.blinkColor);
                        clsCommon.SetOrderBookGridLine(objHeader, GridLineDirection, true, GridLineColor);
                        lstViewHeader.AddView(convertView);
                        lstViewHeader.Tag = objHeader;
                    }
                    else
                    {
                        objHeader = (OrderBookViewHolder)lstViewHeader.Tag;
                    }
                    clsOrderEntryHeaderHolder objRowItem = new clsOrderEntryHeaderHolder();
                    // The order of reflected properties does not matter, because each column's
                    // slot comes from its Index, not from its place in this loop.
                    foreach (PropertyInfo prop in objRowItem.GetType().GetProperties())
                    {
                        GetTextViewByColIndex(objHeader, prop.Name, prop.Name, true);
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(ActSettHeader);
        }

        /// <summary>
        /// Sets the adapter flag at once, then posts the actual NotifyDataSetChanged to the
        /// handler.
        /// </summary>
        private void NotifyGridRowChanged()
        {
            // Swallows the failure when the adapter is null, e.g. after OnDestroy. The posted
            // notify below then does nothing.
            try
            {
                objGridRowAdapter.isFontSizeChanged = true;
            }
            catch (Exception) { }
            Java.Lang.Runnable ActNotifyRows = new Java.Lang.Runnable(() =>
            {
                // Checked again inside the runnable, since OnDestroy can clear the adapter between
                // the post and the run.
                if (objGridRowAdapter != null)
                    objGridRowAdapter.NotifyDataSetChanged();
            });
            clsStatic.mHandler.Post(ActNotifyRows);
        }

        /// <summary>
        /// Looks the order up again when the menu item is chosen. If it has left the book, or its
        /// Status is no longer "Pending", nothing opens. Any BuyOrSell text other than "Buy" is
        /// passed as sell.
        /// </summary>
        private void ShowModifyLimitBox()
        {
            clsOrderEntryHolder obj;
            if (clsStatic.cDictOrderBook.TryGetValue(iEditOrderNo, out obj))
            {
                if (obj.Status == "Pending")
                {
                    new OrderEntryDialog(Context, obj.Symbol, obj.BuyOrSell == "Buy" ? true : false, true, obj);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends a single cancel request for iEditOrderNo over the TCP
        /// socket. The local book and list are not changed here.
        /// </summary>
        private void CancelLimit()
        {
            try
            {
                Android.Support.V7.App.AlertDialog ad = clsCommon.GetAppCompactMessageBox(Context, "Order Cancellation", "Do you want to cancel order no. '" + iEditOrderNo.ToString() + "'?");
                ad.SetCanceledOnTouchOutside(true);
                ad.SetCancelable(true);
                ad.SetButton((int)DialogButtonType.Positive, "Yes", (s, e) =>
                {
                    try
                    {
                        OrderCacelationReq objData = new OrderCacelationReq();
                        objData.structMessageHeader.shMessageCode = clsStructMsgCode.CANCEL_ORDER_MSG_CODE;
                        // The header carries the byte size of the request as marshalled, so it
                        // must be set from the filled struct's type.
                        objData.structMessageHeader.shMessageSize = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(objData);
                        // iEditOrderNo is read when Yes is tapped, not when the dialog was built.
                        objData.ulOrderNo = iEditOrderNo;

                        // When the socket is missing or not connected, nothing is sent and the
                        // user sees a message instead.
                        if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                        {
                            clsLIBGlobalVar.objTcpSocket.Send(objData, clsLIBGlobalVar.objTcpState);
                        }
                        else
                        {
                            clsCommon.ShowOKMessageBox(Context, "Error Message", "Unable to save data. Server is disconnected.");
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                });
                ad.SetButton((int)DialogButtonType.Negative, "No", (s, e) =>
                {
                    ad.Cancel();
                });
                ad.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation of a cancel-all. The pending set is gathered from the book when
        /// Yes is tapped, not when the dialog opens.
        /// </summary>
        private void CancelLimitAll()
        {
            try
            {
                Android.Support.V7.App.AlertDialog ad = clsCommon.GetAppCompactMessageBox(Context, "Order Cancellation", "Do you want to cancel all pending order(s)?");
                ad.SetCanceledOnTouchOutside(true);
                ad.SetCancelable(true);
                ad.SetButton((int)DialogButtonType.Positive, "Yes", (s, e) =>
                {
                    try
                    {
                        // Collects the order numbers of every order in the book whose Status is
                        // "Pending", regardless of the filter shown on screen.
                        ulong[] arrData = clsStatic.cDictOrderBook.Values.Where(x => x.Status == "Pending").Select(f => f.OrderNo).ToArray();
                        // With no pending orders, nothing is sent.
                        if (arrData.Count() > 0)
                        {
                            clsStructOperation.SendDynamicListJson(clsStructMsgCode.CANCEL_MULTI_ORDER_MSG_CODE, arrData, clsLIBGlobalVar.objTcpState);
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                });
                ad.SetButton((int)DialogButtonType.Negative, "No", (s, e) =>
                {
                    ad.Cancel();
                });
                ad.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Only rows with Status "Pending" get a title and items. Opening the menu also records the
        /// row's order number for the actions that follow.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View vValue, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, vValue, menuInfo);
            ListView lv = (ListView)vValue;
            AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            var objOrder = (clsOrderEntryHolder)lv.GetItemAtPosition(info.Position);
            if (objOrder.Status == "Pending")
            {
                menu.SetHeaderTitle("Order No. :: " + objOrder.OrderNo);
                iEditOrderNo = objOrder.OrderNo;
                // Both items use the list view's id as item id, so OnContextItemSelected tells
                // them apart by title.
                menu.Add(0, vValue.Id, 0, Resource.String.txtModify);
                menu.Add(0, vValue.Id, 0, Resource.String.txtCancel);
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            // Compared by title text because the two items share one id.
            if (item.TitleCondensedFormatted.ToString() == Resources.GetString(Resource.String.txtModify))
            {
                ShowModifyLimitBox();
            }
            if (item.TitleCondensedFormatted.ToString() == Resources.GetString(Resource.String.txtCancel))
            {
                CancelLimit();
            }
            return base.OnContextItemSelected(item);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.order_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Ticks the menu item that matches the current filter. An unknown filter character ticks
        /// none.
        /// </summary>
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            if (FilterStatus == 'A')
            {
                menu.FindItem(Resource.Id.filterAll).SetChecked(true);
            }
            else if (FilterStatus == 'P')
            {
                menu.FindItem(Resource.Id.filterPending).SetChecked(true);
            }
            else if (FilterStatus == 'E')
            {
                menu.FindItem(Resource.Id.filterExecuted).SetChecked(true);
            }
            else if (FilterStatus == 'S')
            {
                menu.FindItem(Resource.Id.filterPartialExecuted).SetChecked(true);
            }
            else
            if (FilterStatus == 'R')
            {
                menu.FindItem(Resource.Id.filterRejected).SetChecked(true);
            }
            else if (FilterStatus == 'C')
            {
                menu.FindItem(Resource.Id.filterCancelled).SetChecked(true);
            }
            base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Filter items pass isLoading false, so choosing the filter already in use does nothing.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_font_size:
                        ShowFontSizeDialog();
                        break;
                    case Resource.Id.action_cancelAll:
                        CancelLimitAll();
                        break;
                    case Resource.Id.action_move_symbol:
                        ShowMoveColumnDialog();
                        break;
                    case Resource.Id.action_symbol:
                        ShowAddRemoveColumnDialog();
                        break;
                    case Resource.Id.action_save:
                        SaveOrderBook();
                        break;
                    case Resource.Id.filterAll:
                        FilterOrder('A', false);
                        break;
                    case Resource.Id.filterPending:
                        FilterOrder('P', false);
                        break;
                    case Resource.Id.filterExecuted:
                        FilterOrder('E', false);
                        break;
                    case Resource.Id.filterPartialExecuted:
                        FilterOrder('S', false);
                        break;
                    case Resource.Id.filterRejected:
                        FilterOrder('R', false);
                        break;
                    case Resource.Id.filterCancelled:
                        FilterOrder('C', false);
                        break;
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            // The base result is returned for every item, including those handled above.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Fills the parallel arrays in Index order and shows them as ticks. Ticking only updates
        /// checkedSymbol; the column map changes when OK is pressed.
        /// </summary>
        private void ShowAddRemoveColumnDialog()
        {
            try
            {
                symbolList = new string[cDictColumnIndex.Count];
                checkedSymbol = new bool[symbolList.Length];
                int i = 0;
                foreach (var objCol in cDictColumnIndex.Values.OrderBy(c => c.Index))
                {
                    checkedSymbol[i] = objCol.Visible;
                    symbolList[i] = objCol.Name;
                    i++;
                }
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(Context);
                builder.SetTitle("Select Column");
                builder.SetMultiChoiceItems(symbolList, checkedSymbol, OnSymbolCheckedClick);
                builder.SetPositiveButton("OK", OnSymbolSelectedClick);
                builder.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        void OnSymbolCheckedClick(object sender, Android.Content.DialogMultiChoiceClickEventArgs e)
        {
            // e.Which is the position in the dialog list, which matches the array position.
            checkedSymbol[e.Which] = e.IsChecked;
        }
        /// <summary>
        /// Copies each tick back to the column with the same name. If every column ends up hidden,
        /// OrderNo is made visible again when it exists, so the grid keeps at least one column. The
        /// header and rows are then redrawn.
        /// </summary>
        void OnSymbolSelectedClick(object sender, Android.Content.DialogClickEventArgs e)
        {
            var dlg = (Android.Content.IDialogInterface)sender;
            var lstview = ((Android.Support.V7.App.AlertDialog)dlg).ListView;
            try
            {
                // The dialog list was built from symbolList, so its Count equals the array length.
                for (int i = 0; i < lstview.Count; i++)
                {
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue(symbolList[i], out objCol))
                    {
                        objCol.Visible = checkedSymbol[i];
                        // The key already exists, so the update lambda runs on the stored object,
                        // the same instance TryGetValue returned.
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) => { val.Visible = objCol.Visible; return val; });
                    }
                }
                if (cDictColumnIndex.Values.Count(c => c.Visible) == 0)
                {
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue("OrderNo", out objCol))
                    {
                        objCol.Visible = true;
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) => { val.Visible = objCol.Visible; return val; });
                    }
                }
                NotifyHeaderChanged();
                NotifyGridRowChanged();
                dlg.Dismiss();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Lists only visible columns in Index order. arrColPos mirrors the adapter's order: up and
        /// down swap a column with its neighbour in both. Nothing reaches the column map until
        /// Close.
        /// </summary>
        private void ShowMoveColumnDialog()
        {
            try
            {
                List<MoveSymbolItem> objCols = new List<MoveSymbolItem>();
                MoveSymbolAdapter objMoveSymbolAdapter = new MoveSymbolAdapter(Context, objCols);
                var lst = cDictColumnIndex.Values.Where(c => c.Visible).OrderBy(c => c.Index);
                string[] arrColPos = new string[lst.Count()];
                int i = 0;
                foreach (clsGridClumnHolder objCol in lst)
                {
                    if (objCol.Visible)
                    {
                        MoveSymbolItem objItem = new MoveSymbolItem();
                        objItem.Symbol = objCol.Name;
                        objItem.IsChecked = false;
                        objCols.Add(objItem);
                        arrColPos[i] = objItem.Symbol;
                        i++;
                    }
                }
                Android.Support.V7.App.AppCompatDialog dgMoveSymbol = new Android.Support.V7.App.AppCompatDialog(Context, Resource.Style.MyDialogTheme);
                dgMoveSymbol.SetContentView(Resource.Layout.move_symbol);
                dgMoveSymbol.SetTitle("Move Column");
                var lstDlgMoveSymbol = dgMoveSymbol.FindViewById<ListView>(Resource.Id.listviewMoveSymbol);
                lstDlgMoveSymbol.Adapter = objMoveSymbolAdapter;
                lstDlgMoveSymbol.ChoiceMode = ChoiceMode.Single;
                dgMoveSymbol.Show();
                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnUpDirection).Click += (s, ev) =>
                {
                    try
                    {
                        string strColName = objMoveSymbolAdapter.GetCheckedSymbol();
                        // An empty name means nothing is checked, so no move is made.
                        if (strColName != "")
                        {
                            int indx = Array.IndexOf(arrColPos, strColName);
                            // The top column cannot move up. A name not found gives -1 and is also
                            // skipped.
                            if (indx > 0)
                            {
                                string prvSymbol = arrColPos[indx - 1];
                                arrColPos[indx] = prvSymbol;
                                arrColPos[indx - 1] = strColName;
                                objMoveSymbolAdapter.MoveUp(strColName, prvSymbol, indx);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnDownDirection).Click += (s, ev) =>
                {
                    try
                    {
                        string strColName = objMoveSymbolAdapter.GetCheckedSymbol();
                        if (strColName != "")
                        {
                            int indx = Array.IndexOf(arrColPos, strColName);
                            // The column in the last position cannot move down.
                            if (indx < arrColPos.Length - 1)
                            {
                                string nextSymbol = arrColPos[indx + 1];
                                arrColPos[indx] = nextSymbol;
                                arrColPos[indx + 1] = strColName;
                                objMoveSymbolAdapter.MoveDown(strColName, nextSymbol, indx);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };

                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnCloseMoveSymbol).Click += (s, ev) =>
                {
                    try
                    {
                        // With one visible column there is nothing to reorder, so indexes are kept
                        // and the dialog just closes.
                        if (arrColPos.Length > 1)
                        {
                            int indx = arrColPos.Length;
                            // Visible columns get their position in arrColPos as Index. Hidden
                            // ones are numbered from arrColPos.Length upward in dictionary order.
                            // Example: with visible A, B, C and hidden D, moving C up gives [A, C,
                            // B], so on close A=0, C=1, B=2 and D=3.
                            foreach (clsGridClumnHolder objCol in cDictColumnIndex.Values)
                            {
                                int colIndx = Array.IndexOf(arrColPos, objCol.Name);
                                if (colIndx >= 0)
                                {
                                    clsGridClumnHolder objColn;
                                    // The lookup uses the same name as objCol, so it returns that
                                    // same object.
                                    if (cDictColumnIndex.TryGetValue(arrColPos[colIndx], out objColn))
                                    {
                                        objColn.Index = colIndx;
                                        cDictColumnIndex.AddOrUpdate(objColn.Name, objColn, (key, val) => { val.Index = objColn.Index; return val; });
                                    }
                                }
                                else
                                {
                                    objCol.Index = indx;
                                    indx++;
                                }
                            }
                            NotifyHeaderChanged();
                            NotifyGridRowChanged();
                        }
                        dgMoveSymbol.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Sets FilterStatus at once and posts the rebuild. The runnable reads FilterStatus when it
        /// runs, so a later call before it runs decides which orders are kept.
        /// </summary>
        private void FilterOrder(char ch, bool isLoading)
        {
            if (FilterStatus == ch && isLoading == false)
            {
                return;
            }
            else
            {
                FilterStatus = ch;
                Java.Lang.Runnable ActFilter = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        lstGridRowValues.Clear();
                        foreach (clsOrderEntryHolder objOrder in clsStatic.cDictOrderBook.Values)
                        {
                            if (FilterStatus == 'A')
                            {
                                lstGridRowValues.Add(objOrder);
                            }
                            else if (objOrder.Status == TalnoVex.clsLIBFunction.GetOrderAndTradeStatusFull(FilterStatus))
                            {
                                lstGridRowValues.Add(objOrder);
                            }
                        }
                        // The whole list is rebuilt and re-sorted, so row order always follows
                        // OrderBookSort, not insertion order.
                        lstGridRowValues.Sort(new OrderBookSort());
                        // The header is redone because its column widths are measured from the
                        // current order values.
                        NotifyHeaderChanged();
                        NotifyGridRowChanged();
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                });
                clsStatic.mHandler.Post(ActFilter);
            }
        }

        /// <summary>
        /// The dialog opens with the current font's position selected.
        /// </summary>
        private void ShowFontSizeDialog()
        {
            try
            {
                string[] sizes = { "Tiny", "Small", "Mediam", "Large", "X-Large", "Huge" };
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(Context);
                builder.SetTitle("Font Size");
                builder.SetSingleChoiceItems(sizes, clsCommon.GetGridFontSizeIndex(FontSize), OnFontSelected);
                builder.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        void OnFontSelected(object sender, Android.Content.DialogClickEventArgs e)
        {
            try
            {
                // Choosing the size already in use returns before Cancel, so the dialog stays
                // open.
                if (clsCommon.GetGridFontSizeIndex(FontSize) == e.Which) return;
                FontSize = clsCommon.GetFontIDByIndex(e.Which);
                // Resets these adapter fields before the header and rows are redrawn at the new
                // size.
                objGridRowAdapter.isDrawing = false;
                objGridRowAdapter.iRowPos = -1;
                NotifyHeaderChanged();
                NotifyGridRowChanged();
                ((Android.Content.IDialogInterface)sender).Cancel();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Shared by the header and the rows. An unknown column name returns without touching any
        /// view. The other overload picks the slot and sets its visibility; styling is applied only
        /// to visible columns.
        /// </summary>
        public void GetTextViewByColIndex(OrderBookViewHolder viewHolder, string colName, string val, bool isHeader)
        {
            clsGridClumnHolder prop = null;
            try
            {
                if (!cDictColumnIndex.TryGetValue(colName.Trim(), out prop))
                {
                    return;
                }
                var txt = GetTextViewByColIndex(viewHolder, prop, colName);
                if (prop.Visible)
                {
                    clsCommon.SetTextAlign(txt, val);
                    if (isHeader)
                    {
                        Android.Support.V4.Widget.TextViewCompat.SetTextAppearance(txt, FontSize);
                        int iMaxLen = 0;
                        try
                        {
                            // The header width follows the longest string form of that property
                            // across all orders; for values "12" and "12345" it is 5. With an
                            // empty book, or no property of that name, the exception is swallowed
                            // and iMaxLen stays 0.
                            iMaxLen = clsStatic.cDictOrderBook.Values.Max(c => Convert.ToString(c.GetType().GetProperty(colName).GetValue(c)).Length);
                        }
                        catch (Exception)
                        {
                        }
                        clsCommon.SetGridColumnWidth(colName, FontSize, iMaxLen, txt, cDictColumnIndex);
                    }
                    else
                    {
                        // Row cells take their colours from the holder's objColors rather than
                        // from the header path.
                        clsCommon.SetRowStyle(txt, viewHolder.objColors, FontSize);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Maps Index 0 to 11 to the text slot txtBhav with the same number, plus the separator
        /// vLine one below it; slot 0 has no separator. A visible column shows both and takes its
        /// width from prop.Width. A hidden one sets both to Gone, so it takes no space. An Index
        /// outside 0 to 11 matches no case, and txt stays null.
        /// </summary>
        public TextView GetTextViewByColIndex(OrderBookViewHolder viewHolder, clsGridClumnHolder prop, string colName)
        {
            if (prop == null) return null;
            int index = prop.Index;
            TextView txt = null;
            View vLine = null;
            switch (index)
            {
                case 0:
                    txt = viewHolder.txtBhav0;
                    break;
                case 1:
                    txt = viewHolder.txtBhav1;
                    vLine = viewHolder.vLine0;
                    break;
                case 2:
                    txt = viewHolder.txtBhav2;
                    vLine = viewHolder.vLine1;
                    break;
                case 3:
                    txt = viewHolder.txtBhav3;
                    vLine = viewHolder.vLine2;
                    break;
                case 4:
                    txt = viewHolder.txtBhav4;
                    vLine = viewHolder.vLine3;
                    break;
                case 5:
                    txt = viewHolder.txtBhav5;
                    vLine = viewHolder.vLine4;
                    break;
                case 6:
                    txt = viewHolder.txtBhav6;
                    vLine = viewHolder.vLine5;
                    break;
                case 7:
                    txt = viewHolder.txtBhav7;
                    vLine = viewHolder.vLine6;
                    break;
                case 8:
                    txt = viewHolder.txtBhav8;
                    vLine = viewHolder.vLine7;
                    break;
                case 9:
                    txt = viewHolder.txtBhav9;
                    vLine = viewHolder.vLine8;
                    break;
                case 10:
                    txt = viewHolder.txtBhav10;
                    vLine = viewHolder.vLine9;
                    break;
                case 11:
                    txt = viewHolder.txtBhav11;
                    vLine = viewHolder.vLine10;
                    break;
            }
            if (prop.Visible)
            {
                if (vLine != null) vLine.Visibility = ViewStates.Visible;
                txt.Visibility = ViewStates.Visible;
                txt.SetWidth(prop.Width);
            }
            else
            {
                if (vLine != null) vLine.Visibility = ViewStates.Gone;
                txt.Visibility = ViewStates.Gone;
            }
            return txt;
        }
    }
}
