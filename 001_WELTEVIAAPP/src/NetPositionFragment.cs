/*
 * Shows a grid of net positions: one header row and a ListView whose rows come from
 * clsStatic.cDictNetPositionToday or cDictNetPositionAll, depending on ViewTodayOnly. Settings
 * read from np.xml fill FontSize, ViewTodayOnly, the grid scheme and cDictColumnIndex, and both
 * the header and the rows look up cDictColumnIndex to place each named column in one of sixteen
 * text-view slots. Changes to the row list, symbol registration and redraws are posted to
 * clsStatic.mHandler. An OnNetPositionChanged event either adds a row or asks for a redraw. Menu
 * dialogs change the font size, column visibility and column order in place, then notify the
 * header and the rows again.
 */
using Android.App;
using Android.Content;
using System.Collections.Concurrent;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.ViewHolder.MoveSymbolHolders;
using WELTEVIA.APP.ViewHolder.NetPositionHolders;
using TalnoVex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace WELTEVIA.APP
{
    public class NetPositionFragment : SupportFragment
    {
        public string GridLineDirection = "Both";
        public Color GridLineColor = Color.Black;
        public Color GridBackColor = Color.Wheat;
        /// <summary>
        /// Keyed by column name. Each holder carries Name, Index, Visible and Width. Index is both
        /// the display order and the text-view slot chosen in GetTextViewByColIndex. The header and
        /// the rows read this one shared dictionary, so any edit shows up on the next notify.
        /// </summary>
        public ConcurrentDictionary<string, clsGridClumnHolder> cDictColumnIndex = new ConcurrentDictionary<string, clsGridClumnHolder>();
        /// <summary>
        /// Holds a style resource id, not a size in points. clsCommon.GetGridFontSizeIndex and
        /// GetFontIDByIndex convert it to and from the position used in the six-item font dialog.
        /// </summary>
        public int FontSize = Resource.Style.fontMedium;

        LinearLayout lstViewHeader;
        ListView lstViewRows;
        /// <summary>
        /// The adapter is built over this same list object, so the list is changed in place with
        /// Clear and Add. Replacing it would leave the adapter showing the old list.
        /// </summary>
        List<clsNetPositionHolder> lstGridRowValues;
        private NetPositionAdapter objGridRowAdapter;
        /// <summary>
        /// Filled by LoadSettings from the "RowColor" entry of the Scheme node.
        /// </summary>
        public clsBlink RowColor;

        /// <summary>
        /// Chooses the dictionary that supplies rows and the menu item that is checked. The default
        /// of true is overwritten by LoadSettings when np.xml can be read.
        /// </summary>
        private bool ViewTodayOnly = true;
        /// <summary>
        /// Parallel to symbolList: entry i is the check state of column name i in the add/remove
        /// column dialog.
        /// </summary>
        bool[] checkedSymbol;
        string[] symbolList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag, OnCreateOptionsMenu and OnPrepareOptionsMenu are not called for
            // this fragment.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Passing false leaves adding the inflated view to the container to the fragment
            // machinery.
            return inflater.Inflate(Resource.Layout.GridFragment, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            try
            {
                // Runs first because the header, the adapter and FilterOrder all read FontSize,
                // ViewTodayOnly and cDictColumnIndex.
                LoadSettings();

                // Looks the view up in the activity's hierarchy, not in the view this fragment
                // returned.
                lstViewHeader = Activity.FindViewById<LinearLayout>(Resource.Id.lstHeadView);
                // Only posts work to the handler. The header is built when the posted runnable
                // runs, and the second call after the adapter is set reuses the cached holder.
                NotifyHeaderChanged();

                // A view made again without a destroy runs this again: the old rows' symbols are
                // released before their list is replaced, and the event is subscribed once.
                if (lstGridRowValues != null)
                    UnRegisterSymbol();
                lstGridRowValues = new List<clsNetPositionHolder>();
                lstViewRows = Activity.FindViewById<ListView>(Resource.Id.lstView);
                objGridRowAdapter = new NetPositionAdapter(this, lstGridRowValues);

                // isLoading = true forces a rebuild even though the filter is unchanged. The fill
                // is posted, so it runs after the adapter has been assigned below.
                FilterOrder(ViewTodayOnly, true);

                // Registers the list for a context menu, which Android opens on a long press of a
                // row.
                this.RegisterForContextMenu(lstViewRows);
                lstViewRows.Adapter = objGridRowAdapter;

                NotifyHeaderChanged();

                //Event Register
                clsEventObjects.objEvent.OnNetPositionChanged -= objEvent_OnNetPositionChanged;
                // Removing the handler before adding it keeps one subscription when this method
                // runs more than once on the same instance.
                clsEventObjects.objEvent.OnNetPositionChanged += objEvent_OnNetPositionChanged;
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override void OnPause()
        {
            Android.Util.Log.Info("WELTEVIA", "***OnPause netposition Fragment");

            base.OnPause();

        }

        public override void OnResume()
        {
            Android.Util.Log.Info("WELTEVIA", "***OnResume  netposition Fragment");
            base.OnResume();
        }
        public override void OnStart()
        {
            Android.Util.Log.Info("WELTEVIA", "***OnStart  netposition Fragment");

            base.OnStart();

        }
        public override void OnStop()
        {
            Android.Util.Log.Info("WELTEVIA", "***OnStop  netposition Fragment");

            base.OnStop();
        }
        public override void OnDestroy()
        {
            try
            {
                // Must run before Clear because UnRegisterSymbol reads the symbols from
                // lstGridRowValues. Run afterwards, it would release nothing.
                UnRegisterSymbol();
                // The event comes from a static object, so an unremoved handler would keep this
                // fragment reachable and keep posting into its cleared list.
                clsEventObjects.objEvent.OnNetPositionChanged -= objEvent_OnNetPositionChanged;
                lstGridRowValues.Clear();
                objGridRowAdapter = null;
                Log.Info("WELTEVIA", "***OnDestroy  NetPostion Fragment");
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// sSymbol is looked up only in the dictionary for the active filter, so a change to a
        /// symbol outside that filter is ignored. A symbol new to the list is added and registered.
        /// A symbol already listed only causes a redraw; its row entry is not replaced here.
        /// </summary>
        void objEvent_OnNetPositionChanged(string sSymbol)
        {
            // The event can arrive off the UI thread, so the rows are changed through
            // clsStatic.mHandler, the thread that draws the list.
            clsStatic.mHandler.Post(new Java.Lang.Runnable(() =>
            {
                try
                {
                    clsNetPositionHolder objVal = null;
                    if (ViewTodayOnly)
                    {
                        if (!clsStatic.cDictNetPositionToday.TryGetValue(sSymbol, out objVal))
                            return;
                    }
                    else
                    {
                        if (!clsStatic.cDictNetPositionAll.TryGetValue(sSymbol, out objVal))
                            return;
                    }

                    // A linear scan by symbol, which stops the same symbol from being added twice.
                    if (lstGridRowValues.Count(c => c.Symbol == sSymbol) == 0)
                    {
                        lstGridRowValues.Add(objVal);
                        RegisterSymbol(objVal.Symbol);
                        // The header is recomputed because column widths depend on the longest
                        // value present, and a new row can change that.
                        NotifyHeaderChanged();
                        NotifyGridRowChanged();
                    }
                    else
                    {
                        
                        NotifyGridRowChanged();
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));
        }

        /// <summary>
        /// ch is the requested filter (true for today only). isLoading forces a rebuild. For
        /// example, choosing Today while already on Today gives ch = true equal to ViewTodayOnly
        /// with isLoading false, so it returns; Order reset passes the current value with true, so
        /// the list is rebuilt.
        /// </summary>
        private void FilterOrder(bool ch, bool isLoading)
        {
            if (ViewTodayOnly == ch && !isLoading)
                return;

            // Set before posting, so the runnable reads the new filter and the next
            // OnPrepareOptionsMenu checks the matching item.
            ViewTodayOnly = ch;

            clsStatic.mHandler.Post(new Java.Lang.Runnable(() =>
            {
                try
                {
                    // The old rows' symbols are released before the clear, while the list still
                    // holds them.
                    UnRegisterSymbol();
                    lstGridRowValues.Clear();

                    IEnumerable<clsNetPositionHolder> colList;
                    if (ViewTodayOnly)
                        colList = clsStatic.cDictNetPositionToday.Values;
                    else
                        colList = clsStatic.cDictNetPositionAll.Values;


                    // Rows appear in the dictionary's enumeration order; ConcurrentDictionary
                    // promises no particular order.
                    foreach (var item in colList)
                    {
                        RegisterSymbol(item.Symbol);
                        lstGridRowValues.Add(item);
                    }
                    NotifyHeaderChanged();
                    NotifyGridRowChanged();
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));

        }
        void UnRegisterSymbol()
        {
            // Passes the symbols of every current row at once with false. An empty list passes an
            // empty collection.
            clsSymbolRegistration.CheckAndUpdateRegistration(lstGridRowValues.Select(c => c.Symbol).ToList(), false);
        }
        void RegisterSymbol(string sSymbol)
        {
            // One symbol at a time with true, called as each row is added.
            clsSymbolRegistration.CheckAndUpdateRegistration(sSymbol, true);
        }

        #region Menu

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.contextmenu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // After any case, control falls through to the base call, whose result is returned.
            switch (item.ItemId)
            {
                case Resource.Id.ctxFont:
                    ShowFontSizeDialog();
                    break;
                case Resource.Id.ctxMoveSymbol:
                    ShowMoveColumnDialog();
                    break;
                case Resource.Id.ctxAddRemoveColumn:
                    ShowAddRemoveColumnDialog();
                    break;
                case Resource.Id.ctxOrderReset:
                    // Reloads the rows from the dictionary using the current filter, without
                    // changing it.
                    FilterOrder(ViewTodayOnly, true);
                    break;
                case Resource.Id.ctxTodayOnly:
                    FilterOrder(true, false);
                    break;
                case Resource.Id.ctxAllOnly:
                    FilterOrder(false, false);
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The filter items are checked by hand from ViewTodayOnly, so the menu matches the
            // filter after a rebuild or a settings load.
            if (ViewTodayOnly)
                menu.FindItem(Resource.Id.ctxTodayOnly).SetChecked(true);
            else
                menu.FindItem(Resource.Id.ctxAllOnly).SetChecked(true);

            base.OnPrepareOptionsMenu(menu);
        }


        /// <summary>
        /// Clears the columns first, then reloads everything from np.xml in the app's files
        /// directory. If the file or an attribute is missing, the exception is logged and only the
        /// steps before it take effect. For example, with no file, cDictColumnIndex stays empty,
        /// and every column lookup in GetTextViewByColIndex returns early.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                cDictColumnIndex.Clear();
                XmlDocument xmlSettings = new XmlDocument();
                xmlSettings.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "np.xml"));
                XmlNode objNode = xmlSettings.GetElementsByTagName("NetPosition").Item(0);
                // The file stores a font position, which is turned into a style id here.
                FontSize = clsCommon.GetFontIDByIndex(Convert.ToInt32(objNode.Attributes["FontSize"].Value));
                ViewTodayOnly = Convert.ToBoolean(objNode.Attributes["ViewTodayOnly"].Value);

                XmlNode node = objNode.SelectSingleNode("Scheme");
                // The three grid-scheme fields are passed by ref and updated from the Scheme node.
                clsCommon.FillGridLineObject(node, ref GridLineDirection, ref GridLineColor, ref GridBackColor);
                RowColor = clsCommon.GetBlinkObjectFromNode(node, "RowColor");

                // Fills cDictColumnIndex from the same document, by ref.
                clsCommon.LoadXMLColumn(xmlSettings, ref cDictColumnIndex);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        private void SaveNetPosition()
        {
            string userMsg = "";
            try
            {
                XmlDocument xmlSettings = new XmlDocument();
                xmlSettings.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "np.xml"));

                XmlNode objNode = xmlSettings.GetElementsByTagName("NetPosition").Item(0);

                objNode.Attributes["FontSize"].Value = clsCommon.GetGridFontSizeIndex(FontSize).ToString();
                objNode.Attributes["ViewTodayOnly"].Value = ViewTodayOnly.ToString();


                clsCommon.SaveXmlColumn(ref xmlSettings, cDictColumnIndex);

                xmlSettings.Save(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "np.xml"));

                userMsg = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
                userMsg = "An error occured to saving data.";
            }
            clsCommon.ShowOKMessageBox(Context, "Save", userMsg);
        }
        void ShowFontSizeDialog()
        {
            try
            {
                // Six labels; their positions are the indexes that GetGridFontSizeIndex and
                // GetFontIDByIndex convert.
                String[] items = new String[] { "Tiny", "Small", "Mediam", "Large", "X-Large", "Huge" };
                Android.Support.V7.App.AlertDialog.Builder dlg = new Android.Support.V7.App.AlertDialog.Builder(Context);
                dlg.SetTitle("Font Size");
                // Pre-selects the current size. Tapping an entry calls OnFontSelected at once,
                // without an OK button.
                dlg.SetSingleChoiceItems(items, clsCommon.GetGridFontSizeIndex(FontSize), OnFontSelected);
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
                // Picking the size already in use returns before anything is redrawn.
                if (clsCommon.GetGridFontSizeIndex(FontSize) == e.Which)
                    return;
                FontSize = clsCommon.GetFontIDByIndex(e.Which);
                Log.Info("WELTEVIA", "Font selected tradebook ");

                // Resets the adapter's drawing state so every row is drawn again. The header
                // notify below applies the new text appearance and recomputes the widths.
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
        void ShowAddRemoveColumnDialog()
        {
            try
            {
                // Both arrays are sized to the number of columns and filled in Index order, so the
                // dialog lists columns in display order and entry i of each array refers to the
                // same column.
                symbolList = new string[cDictColumnIndex.Count];
                checkedSymbol = new bool[symbolList.Length];
                int iCtr = 0;
                foreach (var item in cDictColumnIndex.Values.OrderBy(c => c.Index))
                {
                    checkedSymbol[iCtr] = item.Visible;
                    symbolList[iCtr] = item.Name;
                    iCtr++;
                }
                Android.Support.V7.App.AlertDialog.Builder dlg = new Android.Support.V7.App.AlertDialog.Builder(Context);
                dlg.SetTitle("Select Column");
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
            // Only records the toggle; cDictColumnIndex is not touched until OK is pressed.
            checkedSymbol[e.Which] = e.IsChecked;
        }

        void OnSymbolSelectedClick(object sender, DialogClickEventArgs e)
        {
            try
            {
                IDialogInterface f = (IDialogInterface)sender;
                ListView lstview = ((Android.Support.V7.App.AlertDialog)f).ListView;

                // The dialog lists one row per entry of symbolList, so i maps back to a column
                // name through symbolList[i].
                for (int i = 0; i < lstview.Count; i++)
                {
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue(symbolList[i], out objCol))
                    {
                        objCol.Visible = checkedSymbol[i];
                        // The key is already present, so the update delegate runs and copies
                        // Visible onto the stored holder.
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                        {
                            val.Visible = objCol.Visible;
                            return val;
                        });
                    }
                }
                // If every column was unchecked, "OrderNo" is made visible again so the grid keeps
                // at least one column. This holds only if a column of that name was loaded.
                if (cDictColumnIndex.Values.Count(c => c.Visible) == 0)
                {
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

                NotifyHeaderChanged();
                NotifyGridRowChanged();
                f.Dismiss();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        void ShowMoveColumnDialog()
        {
            try
            {
                List<MoveSymbolItem> objSymbols = new List<MoveSymbolItem>();
                MoveSymbolAdapter objMoveSymbolAdapter = new MoveSymbolAdapter(Context, objSymbols);

                // Only visible columns can be moved, listed by Index. arrColPos mirrors the
                // adapter's order and is the working copy that OK applies.
                var cols = cDictColumnIndex.Values.Where(c => c.Visible).OrderBy(c => c.Index);

                string[] arrColPos = new string[cols.Count()];
                int iCtr = 0;
                foreach (var dd in cols)
                {
                    if (dd.Visible)
                    {
                        MoveSymbolItem objItm = new MoveSymbolItem();
                        objItm.Symbol = dd.Name;
                        objItm.IsChecked = false;
                        objSymbols.Add(objItm);
                        arrColPos[iCtr] = objItm.Symbol;
                        iCtr++;
                    }
                }

                Android.Support.V7.App.AppCompatDialog dgMoveSymbol = new Android.Support.V7.App.AppCompatDialog(Context, Resource.Style.fontSmall);
                dgMoveSymbol.SetContentView(Resource.Layout.Movesymbol);
                dgMoveSymbol.SetTitle("Move Column");

                ListView lstSymbols = dgMoveSymbol.FindViewById<ListView>(Resource.Id.lstSym);
                lstSymbols.Adapter = objMoveSymbolAdapter;
                lstSymbols.ChoiceMode = ChoiceMode.Single;

                dgMoveSymbol.Show();

                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnMoveUp).Click += delegate
                {
                    string currentCol = objMoveSymbolAdapter.GetCheckedSymbol();
                    // An empty string means no row is selected, and the button does nothing.
                    if (currentCol != "")
                    {
                        int currentIndex = Array.IndexOf(arrColPos, currentCol);
                        // The top entry cannot move up. For example, arrColPos = [A, B, C] with C
                        // selected gives currentIndex 2, which becomes [A, C, B]; the adapter is
                        // told the same swap.
                        if (currentIndex > 0)
                        {
                            string prevCol = arrColPos[currentIndex - 1];
                            arrColPos[currentIndex] = prevCol;
                            arrColPos[currentIndex - 1] = currentCol;
                            objMoveSymbolAdapter.MoveUp(currentCol, prevCol, currentIndex);
                        }
                    }
                };
                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnMoveDown).Click += delegate
                {
                    string currentCol = objMoveSymbolAdapter.GetCheckedSymbol();
                    if (currentCol != "")
                    {
                        int currentIndex = Array.IndexOf(arrColPos, currentCol);
                        // The bottom entry cannot move down, because currentIndex + 1 would pass
                        // the end of the array.
                        if (currentIndex < arrColPos.Length - 1)
                        {
                            string nextCol = arrColPos[currentIndex + 1];
                            arrColPos[currentIndex] = nextCol;
                            arrColPos[currentIndex + 1] = currentCol;
                            objMoveSymbolAdapter.MoveDown(currentCol, nextCol, currentIndex);
                        }
                    }
                };
                dgMoveSymbol.FindViewById<Button>(Resource.Id.btnMoveOk).Click += delegate
                {
                    // With one visible column there is nothing to reorder, so OK only closes the
                    // dialog.
                    if (arrColPos.Length > 1)
                    {

                        // Visible columns take their position in arrColPos as Index, and hidden
                        // columns are numbered from after them. For example, with 3 visible and 2
                        // hidden columns, the visible ones get 0 to 2 and the hidden ones 3 and 4,
                        // in dictionary enumeration order.
                        int hiddenColIndex = arrColPos.Length;
                        foreach (var dd in cDictColumnIndex.Values)
                        {
                            int indexx = Array.IndexOf(arrColPos, dd.Name);
                            if (indexx >= 0)
                            {
                                clsGridClumnHolder objCol;
                                if (cDictColumnIndex.TryGetValue(arrColPos[indexx], out objCol))
                                {
                                    objCol.Index = indexx;
                                    cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                                    {
                                        val.Index = objCol.Index;
                                        return val;
                                    });
                                }
                            }
                            else
                            {
                                dd.Index = hiddenColIndex;
                                hiddenColIndex++;
                            }
                        }
                        NotifyHeaderChanged();
                        NotifyGridRowChanged();
                    }
                    dgMoveSymbol.Dismiss();
                };
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds the header row on the first call and caches its view holder in lstViewHeader.Tag.
        /// Later calls reuse the holder and only restyle it. Each property name of
        /// clsNetPositionHeaderHolder is passed as both the column key and the header text.
        /// </summary>
        private void NotifyHeaderChanged()
        {
            clsStatic.mHandler.Post(new Java.Lang.Runnable(() =>
            {
                try
                {
                    NetPositionViewHolder viewHolder;
                    if (lstViewHeader.Tag == null)
                    {
                        // The header uses the same row layout as the data rows, so its slots and
                        // separators line up with the rows.
                        View v = LayoutInflater.From(Activity).Inflate(Resource.Layout.NetPositionRow, null, false);

                        viewHolder = new NetPositionViewHolder(v);
                        v.SetBackgroundResource(Resource.Drawable.header_background);
                        clsCommon.SetNetPositionGridLine(viewHolder, GridLineDirection, true, GridLineColor);
                        lstViewHeader.AddView(v);
                        lstViewHeader.Tag = viewHolder;
                    }
                    else
                        viewHolder = (NetPositionViewHolder)lstViewHeader.Tag;

                    // Reflection supplies the column names; a property with no entry in
                    // cDictColumnIndex is skipped by the lookup.
                    PropertyInfo[] pInfo = new clsNetPositionHeaderHolder().GetType().GetProperties();
                    foreach (PropertyInfo item in pInfo)
                        GetTextViewByColIndex(viewHolder, item.Name, item.Name, true);
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));
        }

        private void NotifyGridRowChanged()
        {
            try
            {
                // Set at once rather than posted. The empty catch covers calls made when the
                // adapter is null, for example after OnDestroy.
                objGridRowAdapter.isFontSizeChanged = true;
            }
            catch (Exception) { }
            clsStatic.mHandler.Post(new Java.Lang.Runnable(() =>
            {
                try
                {
                    // Resets the adapter's drawing state before NotifyDataSetChanged, so the
                    // ListView redraws every visible row.
                    objGridRowAdapter.isDrawing = false;
                    objGridRowAdapter.iRowPos = -1;
                    objGridRowAdapter.NotifyDataSetChanged();
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            }));
        }

        /// <summary>
        /// Finds the column by its trimmed name, shows or hides its slot, and styles it only when
        /// it is visible. Header cells get the font appearance and a computed width; other cells
        /// get row styling from viewHolder.objColors. A name missing from cDictColumnIndex leaves
        /// the view holder untouched.
        /// </summary>
        public void GetTextViewByColIndex(NetPositionViewHolder viewHolder, string colName, string val, bool isHeader)
        {
            clsGridClumnHolder prop = null;
            try
            {
                if (!cDictColumnIndex.TryGetValue(colName.Trim(), out prop))
                {
                    return;
                }
                TextView t1 = GetTextViewByColIndex(viewHolder, prop, colName);
                if (prop.Visible)
                {
                    clsCommon.SetTextAlign(t1, val);
                    if (isHeader)
                    {
                        TextViewCompat.SetTextAppearance(t1, FontSize);
                        int iDefault = 0;
                        try
                        {
                            // The default width is the length of the longest string of that
                            // property among today's positions, even when all positions are shown.
                            // An empty dictionary makes Max throw, and a property that is not on
                            // the object throws too; either way iDefault stays 0.
                            iDefault = clsStatic.cDictNetPositionToday.Values.Max(c => Convert.ToString(c.GetType().GetProperty(colName).GetValue(c)).Length);
                        }
                        catch (Exception) { }
                        clsCommon.SetGridColumnWidth(colName, FontSize, iDefault, t1, cDictColumnIndex);
                    }
                    else
                    {
                        clsCommon.SetRowStyle(t1, viewHolder.objColors, FontSize);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Maps a column's Index to one of the slots txtBhav0 to txtBhav15. Slot n is paired with
        /// separator vLine(n-1), and slot 0 has no separator. An Index outside 0 to 15 leaves t1
        /// null, so the Visibility line below throws, and the caller's catch logs it.
        /// </summary>
        public TextView GetTextViewByColIndex(NetPositionViewHolder viewHolder, clsGridClumnHolder prop, string colName)
        {
            if (prop == null) return null;

            int colIndex = prop.Index;
            TextView t1 = null;
            View vx = null;
            switch (colIndex)
            {
                case 0:
                    t1 = viewHolder.txtBhav0;
                    break;
                case 1:
                    t1 = viewHolder.txtBhav1;
                    vx = viewHolder.vLine0;
                    break;
                case 2:
                    t1 = viewHolder.txtBhav2;
                    vx = viewHolder.vLine1;
                    break;
                case 3:
                    t1 = viewHolder.txtBhav3;
                    vx = viewHolder.vLine2;
                    break;
                case 4:
                    t1 = viewHolder.txtBhav4;
                    vx = viewHolder.vLine3;
                    break;
                case 5:
                    t1 = viewHolder.txtBhav5;
                    vx = viewHolder.vLine4;
                    break;
                case 6:
                    t1 = viewHolder.txtBhav6;
                    vx = viewHolder.vLine5;
                    break;
                case 7:
                    t1 = viewHolder.txtBhav7;
                    vx = viewHolder.vLine6;
                    break;
                case 8:
                    t1 = viewHolder.txtBhav8;
                    vx = viewHolder.vLine7;
                    break;

                case 9:
                    t1 = viewHolder.txtBhav9;
                    vx = viewHolder.vLine8;
                    break;
                case 10:
                    t1 = viewHolder.txtBhav10;
                    vx = viewHolder.vLine9;
                    break;
                case 11:
                    t1 = viewHolder.txtBhav11;
                    vx = viewHolder.vLine10;
                    break;
                case 12:
                    t1 = viewHolder.txtBhav12;
                    vx = viewHolder.vLine11;
                    break;
                case 13:
                    t1 = viewHolder.txtBhav13;
                    vx = viewHolder.vLine12;
                    break;
                case 14:
                    t1 = viewHolder.txtBhav14;
                    vx = viewHolder.vLine13;
                    break;
                case 15:
                    t1 = viewHolder.txtBhav15;
                    vx = viewHolder.vLine14;
                    break;
            }
            if (prop.Visible)
            {
                if (vx != null)
                    vx.Visibility = ViewStates.Visible;
                t1.Visibility = ViewStates.Visible;
                // Applies the column's stored Width only when the column is visible.
                t1.SetWidth(prop.Width);
            }
            else
            {
                if (vx != null)
                    vx.Visibility = ViewStates.Gone;
                // Gone rather than Invisible takes the slot and its separator out of the layout,
                // so the remaining columns close up.
                t1.Visibility = ViewStates.Gone;
            }
            return t1;
        }
    }
}
