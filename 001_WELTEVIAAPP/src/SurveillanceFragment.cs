/*
 * Shows a grid of surveillance values as a fragment: a header row plus a ListView whose rows come
 * from clsStatic.lstSurveillance through SurveillanceAdapter. Column order, visibility and width,
 * font size, grid-line style and row colour are read from su.xml in the app's files directory by
 * LoadSettings into cDictColumnIndex and the public fields, which the header and row drawing read.
 * Options-menu dialogs change font size, visible columns and column order by editing that state,
 * then NotifyHeaderChanged and NotifyGridRowChanged post redraws to clsStatic.mHandler.
 * SaveSurveillance writes font size and column index and visibility back to the same file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using WELTEVIA.APP.Classes;
using WELTEVIA.APP.DataHolder;
using WELTEVIA.APP.ViewHolder.SurveillanceHolders;
using TalnoVex;
using TalnoVex.DataHolder;

namespace WELTEVIA.APP
{
    public class SurveillanceFragment : Android.Support.V4.App.Fragment
    {
        LinearLayout lstViewHeader;
        ListView lstViewRows;

        /// <summary>
        /// Row list handed to the adapter; filled in OnActivityCreated and emptied in OnDestroy.
        /// </summary>
        List<clsSurveillanceHolder> lstGridRowValues;

        /// <summary>
        /// Besides binding rows, the adapter carries the drawing flags (isDrawing, iRowPos,
        /// isFontSizeChanged) that every redraw resets.
        /// </summary>
        SurveillanceAdapter objGridRowAdapter;
        public DataHolder.clsBlink RowColor;

        /// <summary>
        /// These three defaults stay in force if LoadSettings fails before
        /// clsCommon.FillGridLineObject overwrites them.
        /// </summary>
        public string GridLineDirection = "Both";
        public Android.Graphics.Color GridLineColor = Android.Graphics.Color.Black;
        public Android.Graphics.Color GridBackColor = Android.Graphics.Color.Wheat;
        /// <summary>
        /// Holds a text-appearance style resource ID, not a point size;
        /// clsCommon.GetGridFontSizeIndex and GetFontIDByIndex convert it to and from a 0-based
        /// menu position.
        /// </summary>
        public int FontSize = Resource.Style.clsLargeFont;

        /// <summary>
        /// Keyed by column name; each entry's Index picks the text-view slot the column is drawn in
        /// and Visible shows or hides it.
        /// </summary>
        public ConcurrentDictionary<string, clsGridClumnHolder> cDictColumnIndex = new ConcurrentDictionary<string, clsGridClumnHolder>();
        /// <summary>
        /// Parallel arrays for the add/remove dialog: position i of both refers to the same column;
        /// rebuilt each time the dialog opens.
        /// </summary>
        bool[] checkedSymbol;
        string[] symbolList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag OnCreateOptionsMenu and OnOptionsItemSelected are not called for
            // this fragment.
            HasOptionsMenu = true;
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.FragmentSurveillance, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            try
            {
                // Settings must be loaded first, because header drawing reads cDictColumnIndex,
                // FontSize and the grid-line fields.
                LoadSettings();

                // The header is looked up through the Activity, while the row list is looked up in
                // this fragment's own View.
                lstViewHeader = Activity.FindViewById<LinearLayout>(Resource.Id.SurveillanceGridHeader);
                NotifyHeaderChanged();

                lstGridRowValues = new List<clsSurveillanceHolder>();
                lstViewRows = View.FindViewById<ListView>(Resource.Id.lstViewRows);

                // The adapter gets the same list instance, so the items added below show up
                // without passing a new list.
                objGridRowAdapter = new SurveillanceAdapter(this, lstGridRowValues);

                foreach (clsSurveillanceHolder item in clsStatic.lstSurveillance)
                {
                    this.lstGridRowValues.Add(item);
                }
                // Registers the row list so a long press can open a context menu.
                RegisterForContextMenu(lstViewRows);

                lstViewRows.Adapter = objGridRowAdapter;

                NotifyGridRowChanged();
            }
            catch (Exception ex)
            {
                // Any failure is logged and the fragment is left with whatever had been set up so
                // far.
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public void LoadSettings()
        {
            try
            {
                // Cleared first so a reload does not keep stale columns; if the load then throws,
                // the dictionary stays empty and every column lookup is skipped.
                cDictColumnIndex.Clear();

                var doc = new XmlDocument();
                // A missing or malformed su.xml throws here and is logged, leaving defaults in
                // place.
                doc.Load(Path.Combine(this.Activity.FilesDir.AbsolutePath, "su.xml"));

                // Only the first Surveillance element is read.
                var surveillanceNode = doc.GetElementsByTagName("Surveillance").Item(0);
                // The file stores a menu position; for example "3" becomes the style ID that
                // GetFontIDByIndex returns for 3.
                FontSize = clsCommon.GetFontIDByIndex(Convert.ToInt32(surveillanceNode.Attributes["FontSize"].Value));

                var Settings = surveillanceNode.SelectSingleNode("Scheme");
                clsCommon.FillGridLineObject(Settings, ref this.GridLineDirection, ref this.GridLineColor, ref this.GridBackColor);
                RowColor = clsCommon.GetBlinkObjectFromNode(Settings, "RowColor");

                clsCommon.LoadXMLColumn(doc, ref cDictColumnIndex);
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Writes the current font size and column layout back into su.xml and reports the outcome
        /// to the user.
        /// </summary>
        private void SaveSurveillance()
        {
            // The message is set on both the success and failure paths and shown after the
            // try/catch, so the user always sees a result.
            string msg = "";
            try
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(this.Activity.FilesDir.AbsolutePath, "su.xml"));

                var surveillanceNode = doc.GetElementsByTagName("Surveillance").Item(0);
                // Stored as a position, the reverse of the conversion in LoadSettings.
                surveillanceNode.Attributes["FontSize"].Value = clsCommon.GetGridFontSizeIndex(FontSize).ToString();

                clsCommon.SaveXmlColumn(ref doc, cDictColumnIndex);

                // After SaveXmlColumn, every Column element whose Name matches a dictionary key
                // gets its Index and Visible rewritten; elements with unknown names keep their
                // values.
                XmlNodeList nodes = doc.GetElementsByTagName("Column");
                for (int i = 0; i < nodes.Count; i++)
                {
                    string key = nodes.Item(i).Attributes["Name"].Value;
                    clsGridClumnHolder prop;
                    if (cDictColumnIndex.TryGetValue(key, out prop))
                    {
                        nodes.Item(i).Attributes["Index"].Value = prop.Index.ToString();
                        // bool.ToString writes "True" or "False".
                        nodes.Item(i).Attributes["Visible"].Value = prop.Visible.ToString();
                    }
                }
                // Overwrites the same file that was loaded.
                doc.Save(Path.Combine(this.Activity.FilesDir.AbsolutePath, "su.xml"));
                msg = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
                msg = "An error occured to saving data.";
            }
            clsCommon.ShowOKMessageBox(Context, "Save", msg);
        }

        public override void OnDestroy()
        {
            // Empties the list instance that the adapter also holds.
            lstGridRowValues.Clear();
            objGridRowAdapter = null;
            Log.Info("WELTEVIA", "***OnDestroy  surveillance Fragment");
            base.OnDestroy();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.FontSize_MoveColumn_Menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_font:
                        ShowFontSizeDialog();
                        break;
                    case Resource.Id.action_move_col:
                        ShowMoveColumnDialog();
                        break;
                    case Resource.Id.action_Addremove_col:
                        ShowAddRemoveColumnDialog();
                        break;
                    case Resource.Id.action_reset:
                        // Reset touches only the first row, copying five values from the first
                        // shared holder; if either list is empty the indexer throws and the catch
                        // logs it.
                        lstGridRowValues[0].CurrentBalance = clsStatic.lstSurveillance[0].CurrentBalance;
                        lstGridRowValues[0].MarginLimit = clsStatic.lstSurveillance[0].MarginLimit;
                        lstGridRowValues[0].MTMLimit = clsStatic.lstSurveillance[0].MTMLimit;
                        lstGridRowValues[0].MTMPAndL = clsStatic.lstSurveillance[0].MTMPAndL;
                        lstGridRowValues[0].UtilizedMargin = clsStatic.lstSurveillance[0].UtilizedMargin;
                        NotifyGridRowChanged();
                        break;
                }            
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
            // The base result is returned whether or not one of the cases above handled the item.
            return base.OnOptionsItemSelected(item);
        }

        private void ShowFontSizeDialog()
        {
            try
            {
                // Six labels; positions 0 to 5 are the values passed to GetFontIDByIndex in
                // OnFontSelected.
                string[] fontSizes = { "Tiny", "Small", "Mediam", "Large", "X-Large", "Huge" };
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this.Context);
                builder.SetTitle("Font Size");
                // The current size is pre-selected by turning FontSize back into its position.
                builder.SetSingleChoiceItems(fontSizes, clsCommon.GetGridFontSizeIndex(FontSize), OnFontSelected);
                builder.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void OnFontSelected(object sender, DialogClickEventArgs e)
        {
            try
            {
                // Tapping the size already in use returns without redrawing and leaves the dialog
                // open.
                if (clsCommon.GetGridFontSizeIndex(FontSize) == e.Which)
                    return;
                FontSize = clsCommon.GetFontIDByIndex(e.Which);
                Log.Info("WELTEVIA", "Font selected tradebook ");
                // Resets the adapter's drawing state before the header and rows are redrawn in the
                // new style.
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

        private void NotifyHeaderChanged()
        {
            // The header work is posted to clsStatic.mHandler, so it runs later on that handler's
            // thread, not inside this call.
            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    SurveillanceViewHolder viewHolder;

                    // The header row is inflated only once; its view holder is kept in the
                    // header's Tag and reused on later redraws.
                    if (lstViewHeader.Tag == null)
                    {
                        var view = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.SurveillanceGridHeaderItem, null, false);
                        viewHolder = new SurveillanceViewHolder(view);
                        view.SetBackgroundResource(Resource.Drawable.cell_shape_headerchart);

                        // Grid lines are applied only when the header row is first built.
                        clsCommon.SetSurveillanceGridLine(viewHolder, this.GridLineDirection, true, this.GridLineColor);

                        lstViewHeader.AddView(view);
                        lstViewHeader.Tag = viewHolder;
                    }
                    else
                    {
                        viewHolder = (SurveillanceViewHolder)lstViewHeader.Tag;
                    }
                    // Each public property name of clsSurveillanceHeaderHolder serves as both
                    // column key and header text; names not in cDictColumnIndex are skipped by
                    // GetTextViewByColIndex.
                    PropertyInfo[] properties = new clsSurveillanceHeaderHolder().GetType().GetProperties();
                    foreach (PropertyInfo prop in properties)
                    {
                        GetTextViewByColIndex(viewHolder, prop.Name, prop.Name, true);
                    }
                }
                catch (Exception ex)
                {
                    clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(runnable);
        }

        private void NotifyGridRowChanged()
        {
            try
            {
                // Set at once rather than posted; if the adapter is null the exception is
                // swallowed.
                objGridRowAdapter.isFontSizeChanged = true;
            }
            catch (Exception)
            { }
            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
            {
                // A redraw posted just before OnDestroy finds no adapter and does nothing.
                if (objGridRowAdapter == null)
                    return;
                objGridRowAdapter.isDrawing = false;
                objGridRowAdapter.iRowPos = -1;
                // Makes the ListView rebind every visible row with the current column layout and
                // font.
                objGridRowAdapter.NotifyDataSetChanged();
            });
            clsStatic.mHandler.Post(runnable);
        }

        private void ShowAddRemoveColumnDialog()
        {
            try
            {
                // Both arrays are sized to the column count and filled in Index order, so the
                // dialog lists columns as they appear; columns with Index 2, 0, 1 are listed as 0,
                // 1, 2.
                symbolList = new string[cDictColumnIndex.Count];
                checkedSymbol = new bool[symbolList.Length];

                int i = 0;
                foreach (clsGridClumnHolder item in cDictColumnIndex.Values.OrderBy(c => c.Index))
                {
                    checkedSymbol[i] = item.Visible;
                    symbolList[i] = item.Name;
                    i++;
                }

                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this.Context);
                builder.SetTitle("Select Column");
                // checkedSymbol supplies the initial ticks, and OnSymbolCheckedClick keeps it in
                // step while the dialog is open.
                builder.SetMultiChoiceItems(symbolList, checkedSymbol, OnSymbolCheckedClick);
                builder.SetPositiveButton("OK", OnSymbolSelectedClick);
                builder.Show();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void OnSymbolCheckedClick(object sender, DialogMultiChoiceClickEventArgs e)
        {
            // e.Which is the row position, matching the position in symbolList.
            checkedSymbol[e.Which] = e.IsChecked;
        }

        private void OnSymbolSelectedClick(object sender, DialogClickEventArgs e)
        {
            IDialogInterface dialogInterface = (IDialogInterface)sender; ;
            ListView lv = ((Android.Support.V7.App.AlertDialog)dialogInterface).ListView;
            try
            {
                // Row i of the dialog list pairs with symbolList[i] and checkedSymbol[i], since
                // the list was built from those arrays.
                for (int i = 0; i < lv.Count; i++)
                {
                    clsGridClumnHolder objCol;
                    if (cDictColumnIndex.TryGetValue(symbolList[i], out objCol))
                    {
                        objCol.Visible = checkedSymbol[i];
                        // The update delegate copies the chosen visibility onto the value stored
                        // under the column's name.
                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                        {
                            val.Visible = objCol.Visible;
                            return val;
                        });
                    }
                }
                // If every column was unticked, OrderNo is forced visible so the grid keeps a
                // column, provided that key exists.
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
                // The redraws are only posted above, so they run after the dialog closes.
                dialogInterface.Dismiss();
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
                List<ViewHolder.MoveSymbolHolders.MoveSymbolItem> objListSymbols = new List<ViewHolder.MoveSymbolHolders.MoveSymbolItem>();
                var objMoveSymbolAdapter = new ViewHolder.MoveSymbolHolders.MoveSymbolAdapter(this.Context, objListSymbols);

                // Only visible columns in Index order; arrColPos is the working order edited by
                // the Up and Down buttons and applied on OK.
                clsGridClumnHolder[] arrColumn = cDictColumnIndex.Values.Where(c => c.Visible == true).OrderBy(c => c.Index).ToArray();
                string[] arrColPos = new string[arrColumn.Count()];

                int pos = 0; ;
                foreach (clsGridClumnHolder item in arrColumn)
                {
                    if (item.Visible)
                    {
                        ViewHolder.MoveSymbolHolders.MoveSymbolItem objItem = new ViewHolder.MoveSymbolHolders.MoveSymbolItem();
                        objItem.Symbol = item.Name;
                        objItem.IsChecked = false;

                        objListSymbols.Add(objItem);

                        arrColPos[pos] = objItem.Symbol;
                        pos++;
                    }
                }

                var dgMoveSymbol = new Android.Support.V7.App.AppCompatDialog(this.Context, Resource.Style.MoveSymbolStyle);
                dgMoveSymbol.SetContentView(Resource.Layout.MoveSymbol);
                dgMoveSymbol.SetTitle("Move Column");

                var lvMoveSymbol = dgMoveSymbol.FindViewById<ListView>(Resource.Id.lv);
                lvMoveSymbol.Adapter = objMoveSymbolAdapter;
                lvMoveSymbol.ChoiceMode = ChoiceMode.Single;

                // The three handlers below share arrColPos and the adapter, so each move changes
                // both the working order and the displayed list.
                dgMoveSymbol.Show();

                var btnUpMoveSymbol = dgMoveSymbol.FindViewById<Button>(Resource.Id.btnUpMoveSymbol);
                var btnDownMoveSymbol = dgMoveSymbol.FindViewById<Button>(Resource.Id.btnDownMoveSymbol);
                var btnOKMoveSymbol = dgMoveSymbol.FindViewById<Button>(Resource.Id.btnOKMoveSymbol);


                btnUpMoveSymbol.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        string symbol = objMoveSymbolAdapter.GetCheckedSymbol();
                        // An empty string means no column is currently checked.
                        if (symbol != "")
                        {
                            int intPos = Array.IndexOf(arrColPos, symbol);
                            // The first column cannot move up; for [A,B,C] with B checked, intPos
                            // is 1 and the swap gives [B,A,C].
                            if (intPos > 0)
                            {
                                string prevSym = arrColPos[intPos - 1];
                                arrColPos[intPos] = prevSym;
                                arrColPos[intPos - 1] = symbol;

                                objMoveSymbolAdapter.MoveUp(symbol, prevSym, intPos);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };

                btnDownMoveSymbol.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        string symbol = objMoveSymbolAdapter.GetCheckedSymbol();
                        if (symbol != "")
                        {
                            int intPos = Array.IndexOf(arrColPos, symbol);
                            // The last column cannot move down; for [A,B,C] with B checked, the
                            // swap gives [A,C,B].
                            if (intPos < arrColPos.Length - 1)
                            {
                                string nextSym = arrColPos[intPos + 1];
                                arrColPos[intPos] = nextSym;
                                arrColPos[intPos + 1] = symbol;

                                objMoveSymbolAdapter.MoveDown(symbol, nextSym, intPos);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        clsErrorWrite.WriteLogFiles(ex);
                    }
                };

                btnOKMoveSymbol.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        // With one visible column there is nothing to reorder; the dialog still
                        // closes.
                        if (arrColPos.Length > 1)
                        {
                            // Hidden columns are numbered after the visible ones; with 3 visible
                            // columns, hidden ones get 3, 4 and so on in dictionary enumeration
                            // order.
                            int temp = arrColPos.Length;
                            foreach (clsGridClumnHolder col in cDictColumnIndex.Values)
                            {
                                int i = Array.IndexOf(arrColPos, col.Name);
                                if (i >= 0)
                                {
                                    clsGridClumnHolder objCol;
                                    if (cDictColumnIndex.TryGetValue(arrColPos[i], out objCol))
                                    {
                                        // The new Index is the position in arrColPos, so [B,A,C]
                                        // gives B 0, A 1 and C 2.
                                        objCol.Index = i;
                                        cDictColumnIndex.AddOrUpdate(objCol.Name, objCol, (key, val) =>
                                        {
                                            val.Index = objCol.Index;
                                            return val;
                                        });
                                    }
                                }
                                else
                                {
                                    col.Index = temp;
                                    temp += 1;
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
        /// Looks up the column by trimmed name and returns early for unknown names; val is the text
        /// passed to SetTextAlign, and header calls pass the property name.
        /// </summary>
        public void GetTextViewByColIndex(SurveillanceViewHolder viewHolder, string colName, string val, bool isHeader)
        {
            clsGridClumnHolder prop = null;
            if (!cDictColumnIndex.TryGetValue(colName.Trim(), out prop))
                return;

            // The overload below sets visibility and width, so a hidden column's view and
            // separator are collapsed here too.
            TextView txtView = GetTextViewByColIndex(viewHolder, prop, colName);
            if (prop.Visible)
            {
                clsCommon.SetTextAlign(txtView, val);
                if (isHeader)
                {
                    TextViewCompat.SetTextAppearance(txtView, FontSize);
                    int max = 0;
                    try
                    {
                        // Finds the longest text of this property across the shared rows to size
                        // the column; an empty list or missing property throws, is caught, and
                        // leaves max at 0.
                        max = clsStatic.lstSurveillance.Max(c => Convert.ToString(c.GetType().GetProperty(colName).GetValue(c)).Length);
                    }
                    catch (Exception)
                    {}

                    clsCommon.SetGridColumnWidth(colName, this.FontSize, max, txtView, cDictColumnIndex);
                }
                else
                    clsCommon.SetRowStyle(txtView, viewHolder.objColors, this.FontSize);
            }
        }

        /// <summary>
        /// Maps the column's Index to one of the fixed slots txtBhav0 to txtBhav6; only indexes 0
        /// to 6 have a slot.
        /// </summary>
        public TextView GetTextViewByColIndex(SurveillanceViewHolder viewHolder, clsGridClumnHolder prop, string colName)
        {
            if (prop == null)
                return null;

            int iIndex = prop.Index;
            TextView txtView = null;
            Android.Views.View vLine = null;

            switch (iIndex)
            {
                case 0: txtView = viewHolder.txtBhav0; break;
                // Separator vLine(n-1) sits before slot n, so slot 0 has no separator to show or
                // hide.
                case 1: txtView = viewHolder.txtBhav1; vLine = viewHolder.vLine0; break;
                case 2: txtView = viewHolder.txtBhav2; vLine = viewHolder.vLine1; break;
                case 3: txtView = viewHolder.txtBhav3; vLine = viewHolder.vLine2; break;
                case 4: txtView = viewHolder.txtBhav4; vLine = viewHolder.vLine3; break;
                case 5: txtView = viewHolder.txtBhav5; vLine = viewHolder.vLine4; break;
                case 6: txtView = viewHolder.txtBhav6; vLine = viewHolder.vLine5; break;
            }

            if (prop.Visible)
            {
                if (vLine != null)
                    vLine.Visibility = ViewStates.Visible;
                txtView.Visibility = ViewStates.Visible;
                // Width comes from the column entry and is only applied while the column is
                // visible.
                txtView.SetWidth(prop.Width);
            }
            else
            {
                if (vLine != null)
                    vLine.Visibility = ViewStates.Gone;
                txtView.Visibility = ViewStates.Gone;
            }
            return txtView;
        }
    }
}
