/*
 * Shows the trade book as a list whose header row and data rows are laid out from a per-column
 * table, cDictColumnIndex, which LoadSettings fills from tb.xml before anything is drawn. Rows
 * come from the shared clsStatic.cDictTradeBook. Trade-entry events keep them sorted and redrawn,
 * and each of those updates is posted to clsStatic.mHandler. A long press opens a remark editor
 * that sends an edit request over the TCP socket. objTcpSocket_OnSocketDataArrival then copies the
 * sent remark into the trade and order dictionaries and raises their change events. The options
 * menu changes font size, column order and column visibility, saves those back to tb.xml, or
 * exports the rows to a PDF in a folder chosen through ExplorerActivity.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.ViewHolder.MoveSymbolHolders;
using WELTEVIA.APP.ViewHolder.TradeBookHolders;
using TalnoVex;
using Runnable = Java.Lang.Runnable;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using Syncfusion.Drawing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Tables;
using Syncfusion.Pdf.Graphics;
using Android.Text;

namespace WELTEVIA.APP
{
    public class TradeBookFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Holds the single header row; its Tag keeps that row's TradeBookViewHolder once it is
        /// built, and a null Tag makes NotifyHeaderChanged inflate a new one.
        /// </summary>
        private LinearLayout lstViewHeader;
        private ListView lstViewRows;

        /// <summary>
        /// The same list instance is handed to TradeBookAdapter, so rows added, removed or sorted
        /// here show up once NotifyGridRowChanged calls NotifyDataSetChanged.
        /// </summary>
        private List<clsTradeEntryHolder> lstGridRowValues;
        private TradeBookAdapter objGridRowAdapter;

        /// <summary>
        /// Set by OnCreateContextMenu to the pressed row's order number and read by
        /// ShowModifyTradeRemarkBox; it stays 0 until a context menu has opened.
        /// </summary>
        private ulong iEditOrderNo = 0;
        private AppCompatDialog dgModifyRemark;
        private TextView tvTradeNoModifyTradeRemark, tvOrderNoModifyTradeRemark;
        private EditText txtRemarkModifyTradeRemark;
        /// <summary>
        /// The exact remark of the last request sent, admin marker included; the reply handler
        /// writes this value into the dictionaries because it reads only the header of the reply.
        /// </summary>
        private string sSentRemark;
        private Button btnModifyTradeRemark;

        /// <summary>
        /// Defaults used when tb.xml gives no grid scheme; LoadSettings passes these by ref to
        /// FillGridLineObject, which may replace them.
        /// </summary>
        public string GridLineDirection = "Both";
        public Android.Graphics.Color GridLineColor = Android.Graphics.Color.Black;
        public Android.Graphics.Color GridBackColor = Android.Graphics.Color.Wheat;

        public clsBlink BuyTrade { get; set; }
        public clsBlink SellTrade { get; set; }

        /// <summary>
        /// Keyed by column name, which is also a property name of clsTradeEntryHeaderHolder; each
        /// holder's Index picks one of the twelve text-view slots (0 to 11) in the row layout, and
        /// Visible decides whether that slot and its divider are shown.
        /// </summary>
        public ConcurrentDictionary<string, clsGridClumnHolder> cDictColumnIndex = new ConcurrentDictionary<string, clsGridClumnHolder>();

        /// <summary>
        /// A style resource id rather than a point size; clsCommon.GetGridFontSizeIndex and
        /// GetFontIDByIndex convert it to and from the zero-based choice index that tb.xml and the
        /// font dialog use.
        /// </summary>
        public int FontSize = Resource.Style.defaultfontsize_medium;

        /// <summary>
        /// Tags the folder-picker request so that OnActivityResult can recognise its result.
        /// </summary>
        int REQUEST_CODE = 6384;

        #region PDF
        /// <summary>
        /// Reassigned by WriteTradesToPDF on every export; nothing else in this class reads them.
        /// </summary>
        PdfFont smallFont;
        PdfLightTable pdfLightTable;
        PdfPen borderPen;
        PdfPen transparentPen;

        //Space between table columns
        float cellSpacing = 3;

        //Page settings
        float margin = 40;

        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag the fragment's OnCreateOptionsMenu is never called, and the font,
            // column, save and export items do not appear.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            return inflater.Inflate(Resource.Layout.layout_trade_book, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            try
            {
                // Must run before the header and rows are built, since both read cDictColumnIndex
                // and FontSize. If tb.xml fails to load, the dictionary stays empty (it is cleared
                // first), and every column is then skipped by GetTextViewByColIndex.
                LoadSettings();

                lstViewHeader = Activity.FindViewById<LinearLayout>(Resource.Id.lstViewHeader);
                // A null Tag forces NotifyHeaderChanged to inflate a fresh header row for the
                // newly found container.
                lstViewHeader.Tag = null;
                // The header work is posted to the handler, so it runs after this method has
                // returned.
                NotifyHeaderChanged();

                lstGridRowValues = new List<clsTradeEntryHolder>();
                lstViewRows = Activity.FindViewById<ListView>(Resource.Id.lstViewRows);
                objGridRowAdapter = new TradeBookAdapter(this, lstGridRowValues);

                // Takes a snapshot of the trades present now; trades added later reach the list
                // through ObjEvent_OnTradeEntryChanged.
                foreach (var objTrade in clsStatic.cDictTradeBook.Values)
                {
                    lstGridRowValues.Add(objTrade);
                }
                // TradeBookSort sets the display order; the list is sorted again after every
                // change event so new rows land in place.
                lstGridRowValues.Sort(new TradeBookSort());

                // A long press on a row then calls OnCreateContextMenu with this list view.
                RegisterForContextMenu(lstViewRows);
                lstViewRows.Adapter = objGridRowAdapter;
                // A view made again without a destroy runs this again, so any earlier
                // subscription is removed first.
                clsEventObjects.objEvent.OnTradeEntryChanged -= ObjEvent_OnTradeEntryChanged;
                clsEventObjects.objEvent.OnTradeEntryRemoved -= objEvent_OnTradeEntryRemoved;
                clsEventObjects.objEvent.OnTradeEntryChanged += ObjEvent_OnTradeEntryChanged;
                clsEventObjects.objEvent.OnTradeEntryRemoved += objEvent_OnTradeEntryRemoved;
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override void OnDestroy()
        {
            try
            {
                // Unsubscribing keeps the shared event object from calling into this fragment
                // after it is destroyed. The socket handler is also removed, in case a remark
                // reply never arrived.
                clsEventObjects.objEvent.OnTradeEntryRemoved -= objEvent_OnTradeEntryRemoved;
                clsEventObjects.objEvent.OnTradeEntryChanged -= ObjEvent_OnTradeEntryChanged;
                clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival -= objTcpSocket_OnSocketDataArrival;
                // After this the adapter is null. NotifyGridRowChanged tolerates that in its
                // flag-setting step and in its posted redraw.
                lstGridRowValues.Clear();
                objGridRowAdapter = null;
                Log.Info("WELTEVIA", "***OnDestroy  TradeBook Fragment");
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            base.OnDestroy();
        }

        private void objEvent_OnTradeEntryRemoved(ulong orderNo)
        {
            // The event can arrive off the UI thread, so the row is removed on the handler's
            // thread, the same thread that draws the list.
            clsStatic.mHandler.Post(new Runnable(() =>
            {
                try
                {
                    // Only the first row with this order number is removed; if none matches, the
                    // list is not redrawn.
                    var obj = lstGridRowValues.Where(c => c.OrderNo == orderNo).FirstOrDefault();
                    if (obj != null)
                    {
                        lstGridRowValues.Remove(obj);
                        NotifyGridRowChanged();
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));
        }

        private void ObjEvent_OnTradeEntryChanged(ulong orderNo)
        {
            // As above, the list is changed on the handler's thread.
            clsStatic.mHandler.Post(new Runnable(() =>
            {
                try
                {
                    // A row is added only when no row with this order number is listed yet. An
                    // entry that is already listed is not added twice, and its changed values show
                    // on the redraw.
                    if (lstGridRowValues.Where(c => c.OrderNo == orderNo).Count() <= 0)
                    {
                        clsTradeEntryHolder objTradeEntry;
                        // If the order has already left cDictTradeBook, nothing is added, but the
                        // list is still sorted and redrawn.
                        if (clsStatic.cDictTradeBook.TryGetValue(orderNo, out objTradeEntry))
                            lstGridRowValues.Add(objTradeEntry);
                    }

                    lstGridRowValues.Sort(new TradeBookSort());

                    // The header is redrawn too, because header column widths come from the
                    // longest value in the whole trade book, which the change may have altered.
                    NotifyHeaderChanged();
                    NotifyGridRowChanged();
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));
        }

        public override void OnCreateContextMenu(IContextMenu menu, View vValue, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, vValue, menuInfo);
            try
            {
                ListView lstView = (ListView)vValue;
                AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)menuInfo;
                // The row object is the adapter's clsTradeEntryHolder at the pressed position.
                var item = (clsTradeEntryHolder)lstView.GetItemAtPosition(info.Position);
                menu.SetHeaderTitle("Order No. :: " + item.OrderNo.ToString());
                // Stored for ShowModifyTradeRemarkBox, because the menu item handler below finds
                // its action by title and gets no row data.
                this.iEditOrderNo = item.OrderNo;
                // The item id is the list view's id; OnContextItemSelected matches on the item
                // title, not on this id.
                menu.Add(0, vValue.Id, 0, Resource.String.lbl_modify_remark);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            // Any other item title falls through to the base call with no action taken here.
            if (item.TitleCondensedFormatted.ToString() == this.Resources.GetString(Resource.String.lbl_modify_remark))
            {
                ShowModifyTradeRemarkBox();
            }
            return base.OnContextItemSelected(item);
        }

        private void ShowModifyTradeRemarkBox()
        {
            string sAdminRemark;
            clsTradeEntryHolder objTradeEntry;
            // The entry is looked up again by order number, so if it has left the trade book since
            // the menu opened, no dialog is shown.
            if (clsStatic.cDictTradeBook.TryGetValue(this.iEditOrderNo, out objTradeEntry))
            {
                try
                {
                    sAdminRemark = "";
                    string sRemarks = objTradeEntry.Remark;
                    dgModifyRemark = new AppCompatDialog(this.Context, Resource.Style.Base_Theme_AppCompat_Dialog_Alert);
                    dgModifyRemark.SetContentView(Resource.Layout.popup_modify_remark);
                    dgModifyRemark.SetTitle("Modify Remark");

                    tvTradeNoModifyTradeRemark = dgModifyRemark.FindViewById<TextView>(Resource.Id.tvTradeNoModifyTradeRemark);
                    tvOrderNoModifyTradeRemark = dgModifyRemark.FindViewById<TextView>(Resource.Id.tvOrderNoModifyTradeRemark);
                    txtRemarkModifyTradeRemark = dgModifyRemark.FindViewById<EditText>(Resource.Id.txtRemarkModifyTradeRemark);
                    btnModifyTradeRemark = dgModifyRemark.FindViewById<Button>(Resource.Id.btnModifyTradeRemark);


                    tvTradeNoModifyTradeRemark.Text = objTradeEntry.TradeNo.ToString();
                    tvOrderNoModifyTradeRemark.Text = objTradeEntry.OrderNo.ToString();

                    // The first marker found wins, and it limits the editable part to 24
                    // characters. Example: remark "late fill Entered by admin" shows "late fill"
                    // in the box, and on sending becomes "late fillEntered by admin", since the
                    // trimmed text and marker are joined with no space.
                    if (sRemarks.IndexOf("Entered by admin") >= 0) 
                    {
                        sAdminRemark = "Entered by admin";
                        txtRemarkModifyTradeRemark.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(24) });
                    }
                    else if (sRemarks.IndexOf("Modifiyed by admin") >= 0) 
                    {
                        sAdminRemark = "Modifiyed by admin";
                        txtRemarkModifyTradeRemark.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(24) });
                    }

                    // Both markers are stripped from the editable text whichever one matched, so
                    // the user never edits the marker itself.
                    txtRemarkModifyTradeRemark.Text = sRemarks.Replace("Entered by admin", "")
                                                              .Replace("Modifiyed by admin", "")
                                                              .Trim();

                    // Each call builds a new dialog and button, so this handler is attached only
                    // to the button of this one dialog.
                    btnModifyTradeRemark.Click += (object sender, EventArgs e) =>
                      {
                          try
                          {
                              StructureDataType.EditTradeRemark structEditTradeRemark = new StructureDataType.EditTradeRemark();
                              // The header size comes from the marshalled layout of the struct,
                              // the same layout that Send writes to the socket.
                              structEditTradeRemark.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structEditTradeRemark);
                              // The message code must match the code checked in
                              // objTcpSocket_OnSocketDataArrival, which is how the reply to this
                              // request is recognised.
                              structEditTradeRemark.structMessageHeader.shMessageCode = clsStructMsgCode.UPDATE_TRADE_REMARK_MSG_CODE;
                              // The order number is read back from the dialog's own text view,
                              // which was filled from objTradeEntry.OrderNo.
                              structEditTradeRemark.ulOrderNo = Convert.ToUInt64(tvOrderNoModifyTradeRemark.Text);
                              structEditTradeRemark.sRemark = txtRemarkModifyTradeRemark.Text.Trim()+sAdminRemark;
                              sSentRemark = structEditTradeRemark.sRemark;
                              // The request is sent only over a connected socket; otherwise a
                              // message box appears and the button stays enabled.
                              if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                              {
                                  // The button stays disabled until a reply arrives; only the
                                  // error reply's OK button enables it again.
                                  btnModifyTradeRemark.Enabled = false;
                                  // Subscribing before Send means a quick reply cannot be missed;
                                  // the reply handler removes this subscription on either outcome.
                                  clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival += objTcpSocket_OnSocketDataArrival;
                                  clsLIBGlobalVar.objTcpSocket.Send(structEditTradeRemark, clsLIBGlobalVar.objTcpState);
                              }
                              else
                              {
                                  clsCommon.ShowOKMessageBox(this.Context, "Error Message","Unable to save data. Server is disconnected.");
                              }
                          }
                          catch (Exception ex)
                          {
                              clsErrorWrite.WriteLogFiles(ex);
                          }
                      };
                    dgModifyRemark.Show();
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }
        }

        /// <summary>
        /// Receives every message the socket delivers and acts only on the remark-update code. The
        /// header is parsed here, and all view and dictionary work is posted to clsStatic.mHandler.
        /// </summary>
        void objTcpSocket_OnSocketDataArrival(ushort msgCode, byte[] bReceivePacket, clsTcpState state)
        {
            StructureDataType.MessageHeader objMsgHeader;
            try
            {
                if (msgCode == clsStructMsgCode.UPDATE_TRADE_REMARK_MSG_CODE)
                {
                    objMsgHeader = clsStructOperation.GetMessageHeader(bReceivePacket);
                    Runnable RunUpdateGrid = new Runnable(() =>
                    {
                        // A zero error code in the reply header selects the success branch; any
                        // other value shows the error box.
                        if (objMsgHeader.shErrorCode == 0)
                        {
                            clsTradeEntryHolder objTradeEntry;
                            // The order number comes from the open dialog's text view, so the
                            // dialog of the latest request decides which order is updated.
                            ulong iOrderNo = Convert.ToUInt64(tvOrderNoModifyTradeRemark.Text);
                            if (clsStatic.cDictTradeBook.TryGetValue(iOrderNo, out objTradeEntry))
                            {
                                // The local remark is the one sent, admin marker included.
                                objTradeEntry.Remark = sSentRemark;

                                // AddOrUpdate is given the object that was just fetched, and the
                                // update lambda copies the remark into whatever value the
                                // dictionary holds under that key.
                                clsStatic.cDictTradeBook.AddOrUpdate(iOrderNo, objTradeEntry, (key, val) =>
                                { val.Remark = objTradeEntry.Remark;
                                    return val;
                                });
                                // Raising this event makes ObjEvent_OnTradeEntryChanged re-sort
                                // and redraw the list with the new remark.
                                clsEventObjects.objEvent.RaiseTradeEntryChanged(iOrderNo);
                            }
                            clsOrderEntryHolder objOrderEntry;
                            // The same order number is updated in the order book when present, and
                            // its change event lets the order views refresh.
                            if (clsStatic.cDictOrderBook.TryGetValue(iOrderNo, out objOrderEntry))
                            {
                                objOrderEntry.Remark = sSentRemark;

                                clsStatic.cDictOrderBook.AddOrUpdate(iOrderNo, objOrderEntry, (key, val) =>
                                {
                                    val.Remark = objTradeEntry.Remark;
                                    return val;
                                });
                                clsEventObjects.objEvent.RaiseOrderEntryChanged(iOrderNo);
                            }

                            // Removed once the reply is handled, so later messages with this code
                            // no longer reach this fragment.
                            clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival -= objTcpSocket_OnSocketDataArrival;

                            var ad = clsCommon.GetAppCompactMessageBox(this.Context, "Message", "Information update successfully.");
                            ad.SetCanceledOnTouchOutside(true);
                            ad.SetCancelable(true);
                            ad.SetButton((int)DialogButtonType.Positive, "OK", (object sender, DialogClickEventArgs e) =>
                            {
                                // OK closes both this message and the edit dialog.
                                this.dgModifyRemark.Dismiss();
                                ad.Cancel();
                            });

                            ad.Show();
                        }
                        else
                        {
                            // On failure the subscription is dropped as well, and the edit dialog
                            // stays open for another try.
                            clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival -= objTcpSocket_OnSocketDataArrival;
                            var ad = clsCommon.GetAppCompactMessageBox(this.Context, "Error Message", "An error occured to saving data.");
                            ad.SetCanceledOnTouchOutside(true);
                            ad.SetCancelable(true);
                            ad.SetButton((int)DialogButtonType.Positive, "OK", (object sender, DialogClickEventArgs e) =>
                            {
                                // Enabling the button again lets the user resend, which subscribes
                                // the handler anew.
                                btnModifyTradeRemark.Enabled = true;
                                ad.Cancel();
                            });
                            ad.Show();
                        }
                    });
                    clsStatic.mHandler.Post(RunUpdateGrid);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        #region Menu Options
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu_common_option, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every selection still reaches the base call after the matching action runs.
            switch (item.ItemId)
            {
                case Resource.Id.Font:
                    ShowFontSizeDialog();
                    break;
                case Resource.Id.MoveCols:
                    ShowMoveColumnDialog();
                    break;
                case Resource.Id.AddRemoveCols:
                    ShowAddRemoveColumnDialog();
                    break;
                case Resource.Id.Save:
                    SaveTradeBook();
                    break;

                case Resource.Id.Export:
                    ExportToPDF();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void ExportToPDF()
        {
            // ExplorerActivity returns the chosen folder; OnActivityResult picks it up by
            // REQUEST_CODE.
            Intent finalIntent = new Intent(Context, typeof(ExplorerActivity));
            StartActivityForResult(finalIntent, REQUEST_CODE);
        }

        /// <summary>
        /// Only the folder picker started by ExportToPDF uses REQUEST_CODE; any other result, or a
        /// cancelled picker, produces no export.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            if (requestCode == REQUEST_CODE)
            {
                if (resultCode == (int)Android.App.Result.Ok)
                {
                    // The "GetPath" extra is the folder that the PDF file is created in.
                    var path = data.GetStringExtra("GetPath");
                    Runnable RunFinishExport = new Runnable(() =>
                    {
                        Toast.MakeText(this.Context, path, ToastLength.Long).Show();
                    });
                    // The toast is only posted, while WriteTradesToPDF runs on this thread
                    // straight away, so the toast may appear before the file is written.
                    clsStatic.mHandler.Post(RunFinishExport);

                    WriteTradesToPDF(path);
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        public void WriteTradesToPDF(string sPath) 
        { 
            //Initialize a PDFStandardFont instance and set size
            PdfStandardFont font = new PdfStandardFont(PdfFontFamily.TimesRoman, 5f);
            smallFont = new PdfStandardFont(font, 5);

            PdfFont titleFont = new PdfStandardFont(font, 16f);
            //Decalre and Initialize a brush color.
            PdfBrush brush = new PdfSolidBrush(new PdfColor(247, 148, 29));

            PdfBrush brush2 = new PdfSolidBrush(new PdfColor(170, 171, 171));

            //Initialize border color for pdf.
            borderPen = new PdfPen(PdfBrushes.DarkGray, 0.3f);
            borderPen.LineCap = PdfLineCap.Square;
            transparentPen = new PdfPen(PdfBrushes.Transparent, 0.3f);
            transparentPen.LineCap = PdfLineCap.Square;
            PdfDocument document = new PdfDocument();
            // With zero page margins the band drawn from PointF.Empty starts at the very edge of
            // the page.
            document.PageSettings.Margins.All = 0;

            try
            {
                PdfPage page = document.Pages.Add();
                PdfGraphics graphics = page.Graphics;
                // The title band spans the full page width and is margin (40) points high.
                graphics.DrawRectangle(brush, new RectangleF(PointF.Empty, new SizeF(page.Graphics.ClientSize.Width, margin)));
                page.Graphics.DrawString("Example Traders (Booking Invoice)", titleFont, PdfBrushes.White, new PointF(10, 10));

                // The table's data source rows are clsTradeEntryHeaderHolder objects, so the first
                // row is built by setting each property to its own name. This gives a header line.
                // Properties that cannot take a string are skipped by the empty catch.
                List<clsTradeEntryHeaderHolder> lstGridRowHeader = new List<clsTradeEntryHeaderHolder>();
                clsTradeEntryHeaderHolder objGridRowHeader = new clsTradeEntryHeaderHolder();

                foreach (PropertyInfo props in objGridRowHeader.GetType().GetProperties()) 
                {
                    try
                    {
                        objGridRowHeader.GetType()
                                    .GetProperty(props.Name)
                                    .SetValue(objGridRowHeader, props.Name.ToString());
                    }
                    catch (Exception) { }
                }

                lstGridRowHeader.Add(objGridRowHeader);

                // Rows follow lstGridRowValues, so the PDF keeps the screen's sort order. Every
                // property is exported whether or not its column is visible on screen.
                foreach (var item in lstGridRowValues)
                {
                    clsTradeEntryHeaderHolder obj = new clsTradeEntryHeaderHolder();
                    obj.Brokerage = item.Brokerage.ToString();
                    obj.BuyOrSell = item.BuyOrSell.ToString();
                    obj.ExpireDate = item.ExpireDate.ToString();
                    obj.OrderNo = item.OrderNo.ToString();
                    obj.OrderType = item.OrderType;
                    obj.Price = item.Price.ToString();
                    obj.Qty = item.Qty.ToString();
                    obj.TradeNo = item.TradeNo.ToString();
                    obj.UpdateTime = item.UpdateTime;
                    obj.SubmissionTime = item.SubmissionTime.ToString();
                    obj.Symbol = item.Symbol;
                    obj.Remark = item.Remark;

                    lstGridRowHeader.Add(obj);
                }

                pdfLightTable = new PdfLightTable();
                // PdfLightTable builds one column per public property of the data source type,
                // named after that property.
                pdfLightTable.DataSource = lstGridRowHeader;
                pdfLightTable.Style.DefaultStyle.BorderPen = transparentPen;

                for (int i = 0; i < pdfLightTable.Columns.Count; i++)
                {
                    string header = pdfLightTable.Columns[i].ColumnName;

                    int max = 0;
                    try
                    {
                        // The width is based on the longest string value of that property across
                        // the whole trade book. Max throws on an empty dictionary or an unknown
                        // property name, and the catch leaves max at 0.
                        max = clsStatic.cDictTradeBook.Values.Max(c => System.Convert.ToString(c.GetType()
                            .GetProperty(pdfLightTable.Columns[i].ColumnName).GetValue(c)).Length);
                    }
                    catch (Exception)
                    {
                    }

                    int longest = 0;
                    if (header.Length > max)
                    {
                        longest = header.Length;
                    }
                    else
                    {
                        longest = max;
                    }
                    // Example: header "OrderNo" (7 characters) against a longest value of 5 gives
                    // longest 7; at a screen density of 2 the column width is 7 * 13 * 2 = 182.
                    int colWidth = (int)(longest * 13 * Resources.DisplayMetrics.Density);
                    pdfLightTable.Columns[i].Width = float.Parse(colWidth.ToString());
                }

                pdfLightTable.Style.CellSpacing = cellSpacing;
                pdfLightTable.Style.DefaultStyle.Font = font;

                // The table starts 70 points down at the left margin, spans the page width minus
                // both margins, and may run to 40 points above the bottom.
                PdfLayoutResult result = pdfLightTable.Draw(page, new RectangleF(new PointF(margin, 70), new SizeF(page.Graphics.ClientSize.Width - (2 * margin), page.Graphics.ClientSize.Height - margin)));

                // The closing line is drawn 50 points below the bottom of the table as laid out.
                page.Graphics.DrawString("Thanks for choosing Example Traders", titleFont, brush,
                    new PointF(margin, result.Bounds.Bottom + 50));

                // The timestamp uses a 24-hour clock, so exports on the same day differ by name.
                Stream stream = File.Create(Path.Combine(sPath, "TradeFile_" + String.Format("{0:ddMMMyyyy_HH_mm_ss}", DateTime.Now) + ".pdf"));

                try
                {
                    // A save failure is shown to the user as a toast with the full exception text
                    // instead of being logged.
                    document.Save(stream);
                }
                catch (Exception ex) 
                {
                    Runnable RunFinishExport = new Runnable(() =>
                    {
                        Toast.MakeText(this.Context, ex.ToString(), ToastLength.Long).Show();
                    });
                    clsStatic.mHandler.Post(RunFinishExport);
                } 

                // The stream is closed even when Save fails, because that failure is caught just
                // above; the document is closed below whatever fails.
                stream.Close();
            }
            catch (Exception ex)
            {
                // Failures before the save, such as creating the file, are logged only, and the
                // user sees no message for them.
                clsErrorWrite.WriteLogFiles(ex);
            }
            finally
            {
                document.Close();
            }
        }

        private void ShowAddRemoveColumnDialog()
        {
            try
            {
                // Both arrays are fields because the dialog callbacks below read them; position i
                // of each refers to the same column, in Index order.
                symbolList = new string[cDictColumnIndex.Count];
                checkedSymbol = new bool[symbolList.Length];

                int iCount = 0;
                foreach (var objCols in cDictColumnIndex.Values.OrderBy(c => c.Index))
                {
                    checkedSymbol[iCount] = objCols.Visible;
                    symbolList[iCount] = objCols.Name;
                    iCount += 1;
                }
                AlertDialog.Builder dlg = new AlertDialog.Builder(this.Context);
                dlg.SetTitle("Select Column");
                // The dialog changes checkedSymbol in place through OnSymbolCheckedClick; nothing
                // is applied until OK is pressed.
                dlg.SetMultiChoiceItems(symbolList, checkedSymbol, OnSymbolCheckedClick);
                dlg.SetPositiveButton("OK", OnSymbolSelectedClick);
                dlg.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        void OnSymbolCheckedClick(object sender, DialogMultiChoiceClickEventArgs e)
        {
            // Which is the tapped position, the same position as in symbolList.
            checkedSymbol[e.Which] = e.IsChecked;
        }

        void OnSymbolSelectedClick(object sender, DialogClickEventArgs e)
        {
            IDialogInterface dlg = (IDialogInterface)sender;
            ListView lstView = ((AlertDialog)dlg).ListView;
            try
            {
                // The dialog's list has one row per symbolList entry, so i indexes both arrays.
                for (int i = 0; i < lstView.Count; i++)
                {
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue(symbolList[i], out objCol))
                    {
                        // Visible is set on the stored holder, and AddOrUpdate then copies it into
                        // whatever value holds that key.
                        objCol.Visible = checkedSymbol[i];
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                        {
                            val.Visible = objCol.Visible;
                            return val;
                        });
                    }
                }
                //if all column are hide then show OrderNo column
                if (cDictColumnIndex.Values.Count(c => c.Visible) == 0)
                {
                    // When every column has been unchecked, OrderNo is forced visible if that
                    // column exists, so the grid never ends up with no columns.
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue("OrderNo", out objCol))
                    {
                        objCol.Visible = true;
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                        {
                            val.Visible = objCol.Visible;
                            return val;
                        });
                    }
                }

                // Header and rows are both redrawn, because visibility decides which slots and
                // dividers are shown.
                NotifyHeaderChanged();
                NotifyGridRowChanged();
                dlg.Dismiss();

            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void ShowMoveColumnDialog()
        {
            try
            {
                List<MoveSymbolItem> lstSelectedSymbol = new List<MoveSymbolItem>();
                MoveSymbolAdapter objMoveSymbolAdapter = new MoveSymbolAdapter(this.Context, lstSelectedSymbol);
                // Only visible columns can be moved; arrColPos keeps their names in current Index
                // order and is what the buttons below edit.
                var lstColmArrangement = cDictColumnIndex.Values.Where(c => c.Visible).OrderBy(c => c.Index);
                string[] arrColPos = new string[lstColmArrangement.Count()];
                int iCount = 0;
                foreach (var item in lstColmArrangement)
                {
                    if (item.Visible)
                    {
                        MoveSymbolItem obj = new MoveSymbolItem();
                        obj.Symbol = item.Name;
                        obj.IsChecked = false;
                        lstSelectedSymbol.Add(obj);
                        arrColPos[iCount] = obj.Symbol;
                        iCount += 1;
                    }
                }

                // The move dialog works on arrColPos and the adapter's list; cDictColumnIndex is
                // changed only when the save button is pressed.
                AppCompatDialog dgMoveSymbol = new AppCompatDialog(this.Context, Resource.Style.Base_Theme_AppCompat_Dialog_Alert);
                dgMoveSymbol.SetContentView(Resource.Layout.popup_move_symbol);
                dgMoveSymbol.SetTitle("Move Column");

                ListView lstViewSymbol = dgMoveSymbol.FindViewById<ListView>(Resource.Id.lstSymbolMoveSymbol);
                lstViewSymbol.Adapter = objMoveSymbolAdapter;
                lstViewSymbol.ChoiceMode = ChoiceMode.Single;

                dgMoveSymbol.Show();

                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnUpMoveSymbol).Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            string sCheckedSymbol = objMoveSymbolAdapter.GetCheckedSymbol();
                            if (sCheckedSymbol != "")
                            {
                                // The top column (index 0) cannot move up. Example: with [A, B, C]
                                // and B checked, iNewIndex is 1 and the array becomes [B, A, C].
                                int iNewIndex = Array.IndexOf(arrColPos, sCheckedSymbol);
                                if (iNewIndex > 0)
                                {
                                    var oldVal = arrColPos[iNewIndex - 1];

                                    arrColPos[iNewIndex] = oldVal;
                                    arrColPos[iNewIndex - 1] = sCheckedSymbol;
                                    objMoveSymbolAdapter.MoveUp(sCheckedSymbol, oldVal, iNewIndex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            clsErrorWrite.WriteLogFiles(ex);
                        }
                    };

                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnDownMoveSymbol).Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            string sCheckedSymbol = objMoveSymbolAdapter.GetCheckedSymbol();
                            if (sCheckedSymbol != "")
                            {
                                int iNewIndex = Array.IndexOf(arrColPos, sCheckedSymbol);
                                // The last column cannot move down; the swap mirrors the up
                                // button, with the next entry instead of the previous.
                                if (iNewIndex < arrColPos.Length - 1)
                                {
                                    var oldVal = arrColPos[iNewIndex + 1];

                                    arrColPos[iNewIndex] = oldVal;
                                    arrColPos[iNewIndex + 1] = sCheckedSymbol;
                                    objMoveSymbolAdapter.MoveDown(sCheckedSymbol, oldVal, iNewIndex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            clsErrorWrite.WriteLogFiles(ex);
                        }
                    };

                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnSavePosMoveSymbol).Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            // With fewer than two visible columns no order can change, so the
                            // dialog just closes.
                            if (arrColPos.Length > 1)
                            {
                                // Hidden columns are numbered after the visible ones. Example:
                                // with 3 visible and 2 hidden columns, the hidden ones get 3 and 4
                                // in dictionary order.
                                int iNewIndex = arrColPos.Length;
                                //for set index for deleted symbol
                                foreach (var objCols in cDictColumnIndex.Values)
                                {
                                    // A visible column's new Index is its position in arrColPos.
                                    int iColIndex = Array.IndexOf(arrColPos, objCols.Name);
                                    if (iColIndex >= 0)
                                    {
                                        clsGridClumnHolder objCol;
                                        if (cDictColumnIndex.TryGetValue(arrColPos[iColIndex], out objCol))
                                        {
                                            objCol.Index = iColIndex;
                                            cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                                            {
                                                val.Index = objCol.Index;
                                                return val;
                                            });
                                        }
                                    }
                                    else
                                    {
                                        objCols.Index = iNewIndex;
                                        iNewIndex++;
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

        private void ShowFontSizeDialog()
        {
            try
            {
                // The position of each label is the index that GetFontIDByIndex turns into a style
                // id, so this order must match clsCommon's mapping.
                string[] choiceList = { "Tiny", "Small", "Mediam", "Large", "X-Large", "Huge" };
                AlertDialog.Builder dlg = new AlertDialog.Builder(this.Context);
                dlg.SetTitle("Font Size");
                dlg.SetSingleChoiceItems(choiceList, clsCommon.GetGridFontSizeIndex(this.FontSize), OnFontSelected);
                dlg.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        void OnFontSelected(object sender, DialogClickEventArgs e)
        {
            try
            {
                // Picking the size already in use does nothing and leaves the dialog open.
                if (clsCommon.GetGridFontSizeIndex(this.FontSize) == e.Which)
                    return;
                this.FontSize = clsCommon.GetFontIDByIndex(e.Which);

                // The adapter's drawing state is reset so that rows are measured again at the new
                // size.
                objGridRowAdapter.isDrawing = false;
                objGridRowAdapter.iRowPos = -1;
                NotifyHeaderChanged();
                NotifyGridRowChanged();
                ((IDialogInterface)sender).Cancel();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds the header row once and reuses it through the container's Tag. Each property of
        /// clsTradeEntryHeaderHolder is then passed to GetTextViewByColIndex as a header cell, so
        /// columns and widths follow cDictColumnIndex. All work is posted to the handler.
        /// </summary>
        private void NotifyHeaderChanged()
        {
            Runnable RunMethod = new Runnable(() =>
            {
                try
                {
                    TradeBookViewHolder gridRowHolder;
                    if (lstViewHeader.Tag == null)
                    {
                        // Inflated with no parent; the row is added to lstViewHeader by hand just
                        // below.
                        View rowLayout = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.layout_tradebook_header_rows, null, false);
                        gridRowHolder = new TradeBookViewHolder(rowLayout);
                        rowLayout.SetBackgroundResource(Resource.Drawable.rec_header_color);
                        clsCommon.SetTradeBookGridLine(gridRowHolder, GridLineDirection, true, GridLineColor);
                        lstViewHeader.AddView(rowLayout);
                        lstViewHeader.Tag = gridRowHolder;
                    }
                    else
                        gridRowHolder = (TradeBookViewHolder)lstViewHeader.Tag;

                    foreach (PropertyInfo props in new clsTradeEntryHeaderHolder().GetType().GetProperties())
                    {
                        // The property name is passed as both the column key and the value; names
                        // missing from cDictColumnIndex are skipped inside.
                        GetTextViewByColIndex(gridRowHolder, props.Name, props.Name, true);
                    }

                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(RunMethod);
        }

        private void NotifyGridRowChanged()
        {
            try
            {
                // Set directly rather than posted; after OnDestroy the adapter is null and the
                // empty catch absorbs the failure.
                objGridRowAdapter.isFontSizeChanged = true;
            }
            catch (Exception) { }
            Runnable RunMethod = new Runnable(() =>
                {
                    // A redraw posted just before OnDestroy finds no adapter and does nothing.
                    if (objGridRowAdapter == null)
                        return;
                    objGridRowAdapter.isDrawing = false;
                    objGridRowAdapter.iRowPos = -1;
                    // Both draw fields are reset first so that the adapter starts a fresh pass
                    // before the list asks for views again.
                    objGridRowAdapter.NotifyDataSetChanged();
                });
            clsStatic.mHandler.Post(RunMethod);
        }

        public void LoadSettings()
        {
            try
            {
                // Cleared before loading, so a missing or bad tb.xml leaves no columns instead of
                // stale ones.
                cDictColumnIndex.Clear();
                XmlDocument objXMLDoc = new XmlDocument();
                objXMLDoc.XmlResolver = null;
                objXMLDoc.Load(Path.Combine(this.Activity.FilesDir.AbsolutePath, "tb.xml"));
                XmlNode objMainNode = objXMLDoc.GetElementsByTagName("TradeBook").Item(0);

                // The FontSize attribute stores the choice index, turned here into a style id;
                // SaveTradeBook writes the index back.
                FontSize = clsCommon.GetFontIDByIndex(Convert.ToInt32(objMainNode.Attributes["FontSize"].Value));

                XmlNode objNodeWindow = objMainNode.SelectSingleNode("Scheme");

                // The grid-line fields are passed by ref so the Scheme node can overwrite the
                // defaults.
                clsCommon.FillGridLineObject(objNodeWindow, ref GridLineDirection, ref GridLineColor, ref GridBackColor);
                BuyTrade = clsCommon.GetBlinkObjectFromNode(objNodeWindow, "BuyTrade");
                SellTrade = clsCommon.GetBlinkObjectFromNode(objNodeWindow, "SellTrade");
                // Fills cDictColumnIndex from the same document, giving each column its name,
                // Index, Visible and Width.
                clsCommon.LoadXMLColumn(objXMLDoc, ref cDictColumnIndex);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Reloads tb.xml and changes only the font index and the column data, so the rest of the
        /// file stays as it was read apart from what SaveXmlColumn changes.
        /// </summary>
        private void SaveTradeBook()
        {
            string sMsg = "";
            try
            {
                XmlDocument objXMLDoc = new XmlDocument();
                objXMLDoc.XmlResolver = null;
                objXMLDoc.Load(Path.Combine(this.Activity.FilesDir.AbsolutePath, "tb.xml"));
                var objMainNode = objXMLDoc.GetElementsByTagName("TradeBook").Item(0);
                objMainNode.Attributes["FontSize"].Value = clsCommon.GetGridFontSizeIndex(FontSize).ToString();
                clsCommon.SaveXmlColumn(ref objXMLDoc, cDictColumnIndex);
                objXMLDoc.Save(Path.Combine(this.Activity.FilesDir.AbsolutePath, "tb.xml"));
                sMsg = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
                sMsg = "An error occured to saving data.";
            }

            // The message is shown whether the save worked or failed; on failure the exception is
            // in the log.
            clsCommon.ShowOKMessageBox(this.Context, "Save", sMsg);
        }

        /// <summary>
        /// A column name not found in cDictColumnIndex after trimming leaves the row untouched.
        /// Found columns get their slot shown or hidden; only visible ones are aligned and styled,
        /// headers also setting font and width.
        /// </summary>
        public void GetTextViewByColIndex(TradeBookViewHolder viewHolder, string colName, string val, bool isHeader)
        {
            clsGridClumnHolder prop = null;
            if (!cDictColumnIndex.TryGetValue(colName.Trim(), out prop))
                return;
            try
            {

                // The slot is shown or hidden even when the column is hidden; the styling below
                // runs only for visible columns.
                TextView tv = GetTextViewByColIndex(viewHolder, prop, colName);
                if (prop.Visible)
                {
                    clsCommon.SetTextAlign(tv, val);
                    if (isHeader)
                    {
                        Android.Support.V4.Widget.TextViewCompat.SetTextAppearance(tv, this.FontSize);
                        int iMax = 0;
                        try
                        {
                            // The longest value across the whole trade book, not just the listed
                            // rows. Max throws on an empty dictionary or an unknown property,
                            // which leaves iMax at 0.
                            iMax = clsStatic.cDictTradeBook.Values.Max(c =>
                            Convert.ToString(c.GetType().GetProperty(colName).GetValue(c)).Length);
                        }
                        catch (Exception) { }
                        // The dictionary is passed along with the longest value length, so the
                        // computed width can be kept with the column.
                        clsCommon.SetGridColumnWidth(colName, this.FontSize, iMax, tv, cDictColumnIndex);
                    }
                    else
                        clsCommon.SetRowStyle(tv, viewHolder.objColors, FontSize);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Maps a column's Index to a slot: slot n uses txtBhav n and the divider vLine n-1 before
        /// it, and slot 0 has no divider. Indexes 0 to 11 are mapped.
        /// </summary>
        public TextView GetTextViewByColIndex(TradeBookViewHolder viewHolder, clsGridClumnHolder prop, string colName)
        {
            if (prop == null)
                return null;

            int iColIndex = prop.Index;
            TextView tv = null;
            View vLine = null;

            switch (iColIndex)
            {
                case 0:
                    tv = viewHolder.txtBhav0;
                    break;
                case 1:
                    tv = viewHolder.txtBhav1;
                    vLine = viewHolder.vLine0;
                    break;
                case 2:
                    tv = viewHolder.txtBhav2;
                    vLine = viewHolder.vLine1;
                    break;
                case 3:
                    tv = viewHolder.txtBhav3;
                    vLine = viewHolder.vLine2;
                    break;
                case 4:
                    tv = viewHolder.txtBhav4;
                    vLine = viewHolder.vLine3;
                    break;
                case 5:
                    tv = viewHolder.txtBhav5;
                    vLine = viewHolder.vLine4;
                    break;
                case 6:
                    tv = viewHolder.txtBhav6;
                    vLine = viewHolder.vLine5;
                    break;
                case 7:
                    tv = viewHolder.txtBhav7;
                    vLine = viewHolder.vLine6;
                    break;
                case 8:
                    tv = viewHolder.txtBhav8;
                    vLine = viewHolder.vLine7;
                    break;
                case 9:
                    tv = viewHolder.txtBhav9;
                    vLine = viewHolder.vLine8;
                    break;
                case 10:
                    tv = viewHolder.txtBhav10;
                    vLine = viewHolder.vLine9;
                    break;
                case 11:
                    tv = viewHolder.txtBhav11;
                    vLine = viewHolder.vLine10;
                    break;
            }

            if (prop.Visible)
            {
                if (vLine != null)
                    vLine.Visibility = ViewStates.Visible;

                tv.Visibility = ViewStates.Visible;
                // Width comes from the column holder and is set only when visible; hidden slots
                // are Gone and take no space.
                tv.SetWidth(prop.Width);
            }
            else
            {
                if (vLine != null)
                    vLine.Visibility = ViewStates.Gone;

                tv.Visibility = ViewStates.Gone;
            }
            return tv;
        }

        /// <summary>
        /// Shared by ShowAddRemoveColumnDialog and its two callbacks; they are rebuilt each time
        /// the dialog opens.
        /// </summary>
        private string[] symbolList;
        private bool[] checkedSymbol;
    }
}
