/*
 * Shows the news items held in Global.cDictNews as a grid, with one header row and a ListView fed
 * by NewsAdapter. OnCreate first reads the font, grid scheme and column layout from news.xml in
 * the app's files folder. It then builds a clsNewsBind row for each news item and subscribes to
 * OnNewsArrived. Arriving news, header redraws and row redraws are queued as runnables on
 * clsStatic.mHandler, and the new rows are appended to the list the adapter shares. Tapping a row
 * opens a dialog with the full story, and the options menu changes the font size or writes the
 * font and columns back to news.xml.
 */
#region Using Directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Xml;
using System.IO;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Graphics;

using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;

using WELTEVIA.APP.ViewHolder.NewsHolders;
using WELTEVIA.APP.DataHolder;

using TalnoVex.Network;

using Common = WELTEVIA.APP.Classes.clsCommon;
using Global = TalnoVex.clsLIBGlobalVar;
using Function = TalnoVex.clsLIBFunction;
#endregion

namespace WELTEVIA.APP
{
    [Activity(Label = "News", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NewsActivity : AppCompatActivity
    {
        /// <summary>
        /// These three defaults stay in effect if loading news.xml fails before FillGridLineObject
        /// overwrites them through its ref parameters.
        /// </summary>
        public string GridLineDirection="Both";
        public Android.Graphics.Color GridLineColor =Android.Graphics.Color.Black;
        public Android.Graphics.Color GridBackColor =Android.Graphics.Color.Wheat;
        /// <summary>
        /// Keyed by column name, and the names are matched against clsNewsBind property names. It
        /// is emptied and refilled by LoadSettings, and SaveNews writes it back.
        /// </summary>
        public ConcurrentDictionary<string, clsGridClumnHolder> cDictColumnIndex = new ConcurrentDictionary<string, clsGridClumnHolder>();

        /// <summary>
        /// Holds a style resource ID rather than a size. GetFontIDByIndex and GetGridFontSizeIndex
        /// convert it to and from the index stored in news.xml and shown in the font dialog.
        /// </summary>
        public int FontSize = Resource.Style.FontMediam;

        LinearLayout lstViewHeader = null;
        ListView lstViewRows = null;
        /// <summary>
        /// NewsAdapter is given this same list instance, so rows added here appear after
        /// NotifyDataSetChanged.
        /// </summary>
        List<clsNewsBind> lstGridRowValues = null;
        NewsAdapter objGridRowAdapter = null;
        
        /// <summary>
        /// Read from the RowColor entry of the Scheme node in LoadSettings.
        /// </summary>
        public clsBlink RowColor;
        
        #region Activity Events
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // The layout must be set before any FindViewById call below, or those calls find
                // nothing.
                SetContentView(Resource.Layout.news);

                // Settings are loaded before any header or row is built, so cDictColumnIndex and
                // FontSize are already filled when the posted header runnable reads them.
                LoadSettings();

                lstViewHeader = FindViewById<LinearLayout>(Resource.Id.lstViewHeader);

                lstGridRowValues = new List<clsNewsBind>();
                lstViewRows = FindViewById<ListView>(Resource.Id.lstViewRows);
                objGridRowAdapter = new NewsAdapter(this, lstGridRowValues);

                Android.Support.V7.Widget.Toolbar toolBar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                SetSupportActionBar(toolBar);
                this.SupportActionBar.Title = "News";

                // News with a CategoryID missing from cDictNewsCateory still get a row, with
                // Category left unset.
                foreach (var item in Global.cDictNews.Values.OrderByDescending(c => c.Time))
                {
                    clsNewsBind objNews = new clsNewsBind();

                    objNews.Title = item.Title;
                    objNews.NewsID = item.NewsID;
                    // The time is stored as a formatted string, so later sorting by NewsItemSort
                    // works on the bind object, not on the raw time.
                    objNews.Time = Function.DateFormat_dd_MMM_yyyy_HH_mm_ss(item.Time);

                    clsNewsCategory objCtgry;
                    if (Global.cDictNewsCateory.TryGetValue(item.CategoryID, out objCtgry))
                    {
                        objNews.Category = objCtgry.Category;
                    }

                    lstGridRowValues.Add(objNews);
                }

                // NewsItemSort decides the final order; the descending pass above only sets the
                // order in which rows are added.
                lstGridRowValues.Sort(new NewsAdapter.NewsItemSort());

                lstViewRows.Adapter = objGridRowAdapter;
                lstViewRows.ItemClick += LstViewRows_ItemClick;
                // Only posts the header build; it runs after OnCreate returns, and by then the
                // rows exist, so header widths can be measured from them.
                NotifyHeaderChanged();

                // A .NET event keeps a reference to its handler, so this subscription is removed
                // in OnDestroy.
                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnNewsArrived += ObjEvent_OnNewsArrived;
            }
            catch (Exception ex)
            {
                // A missing or bad news.xml is caught inside LoadSettings, so it does not stop the
                // rest of this method.
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void LstViewRows_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The bind row holds no story body, so the full news is looked up again by NewsID.
                // If it has left cDictNews, the dialog opens with the layout's default text.
                clsNewsBind objNews = (clsNewsBind)objGridRowAdapter.GetItem(e.Position);
                AppCompatDialog dialog = new AppCompatDialog(this, Resource.Style.CustomDialogTheme);
                dialog.SetContentView(Resource.Layout.newsDialogs);
                dialog.SetTitle("News Detail");
                dialog.SetCancelable(true);

                TextView txtTitle = dialog.FindViewById<TextView>(Resource.Id.txtTitle);
                TextView txtStory = dialog.FindViewById<TextView>(Resource.Id.txtStory);

                clsNews objNew;
                if (Global.cDictNews.TryGetValue(objNews.NewsID, out objNew))
                {
                    txtTitle.Text = objNew.Title;
                    txtStory.Text = objNew.Body;
                }

                dialog.Show();
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The event may be raised off the UI thread, so all list and view work is posted to
        /// mHandler.
        /// </summary>
        private void ObjEvent_OnNewsArrived(uint iNewsID)
        {
            try
            {
                Java.Lang.Runnable runAddData = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        clsNews objNews;
                        // The duplicate check runs here, on the handler's thread that adds the rows,
                        // so a second event for the same ID finds the first one's row. The news may
                        // have left Global.cDictNews before this runnable runs. In either case
                        // nothing is added and nothing is redrawn.
                        if (lstGridRowValues.Count(c => c.NewsID == iNewsID) == 0 && Global.cDictNews.TryGetValue(iNewsID, out objNews))
                        {
                            WELTEVIA.APP.DataHolder.clsNewsBind objNewsBind = new WELTEVIA.APP.DataHolder.clsNewsBind();
                            objNewsBind.Title = objNews.Title;
                            objNewsBind.NewsID = objNews.NewsID;
                            // Formatted exactly as in OnCreate, so rows from both paths compare
                            // alike in NewsItemSort.
                            objNewsBind.Time = Function.DateFormat_dd_MMM_yyyy_HH_mm_ss(objNews.Time);

                            clsNewsCategory objCtgry;
                            if (Global.cDictNewsCateory.TryGetValue(objNews.CategoryID, out objCtgry))
                            {
                                objNewsBind.Category = objCtgry.Category;
                            }

                            lstGridRowValues.Add(objNewsBind);
                            // The header is redrawn too, because its column widths depend on the
                            // longest value in the list, and the new row may be longer.
                            NotifyHeaderChanged();
                            NotifyGridRowChanged();
                        }
                    }
                    catch (Exception ex)
                    {
                        TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                    }
                });

                // Post only queues the runnable; any error inside it is logged by its own catch,
                // not this one.
                Classes.clsStatic.mHandler.Post(runAddData);

            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // Unsubscribing first stops the event source from calling into this activity after
                // the list is cleared.
                WELTEVIA.APP.Classes.clsEventObjects.objEvent.OnNewsArrived -= ObjEvent_OnNewsArrived;
                lstGridRowValues.Clear();
                // After this, NotifyGridRowChanged's first step finds no adapter and its empty
                // catch absorbs the error.
                objGridRowAdapter = null;
                Log.Info("WELTEVIA", "***OnDestroy  News activity");
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            base.OnDestroy();
        }
        #endregion

        #region Load and Save Options
        public void LoadSettings()
        {
            try
            {
                cDictColumnIndex.Clear();

                // FilesDir is the app's private storage, so news.xml must already have been placed
                // there.
                string Path = this.FilesDir.AbsolutePath;
                XmlDocument xmlDoc = new XmlDocument();
                // Load throws when the file is missing. cDictColumnIndex was already cleared
                // above, so it stays empty, and every column lookup in GetTextViewByColIndex then
                // returns early.
                xmlDoc.Load(System.IO.Path.Combine(Path, "news.xml"));

                // Only the first News element is read. Its FontSize attribute holds an index, not
                // a style ID.
                XmlNode xmlNode = xmlDoc.GetElementsByTagName("News").Item(0);

                FontSize = WELTEVIA.APP.Classes.clsCommon.GetFontIDByIndex(Convert.ToInt32(xmlNode.Attributes["FontSize"].Value));

                XmlNode xmlNodeScheme = xmlNode.SelectSingleNode("Scheme");

                WELTEVIA.APP.Classes.clsCommon.FillGridLineObject(xmlNodeScheme, ref GridLineDirection, ref GridLineColor, ref GridBackColor);

                RowColor = WELTEVIA.APP.Classes.clsCommon.GetBlinkObjectFromNode(xmlNodeScheme, "RowColor");

                // Passed by ref, so the column holder objects in cDictColumnIndex come from this
                // load.
                WELTEVIA.APP.Classes.clsCommon.LoadXMLColumn(xmlDoc, ref cDictColumnIndex);
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The file is reloaded and only the FontSize attribute and the columns are changed, so the
        /// Scheme node and anything else in the file are written back as read.
        /// </summary>
        private void SaveNews()
        {
            string msg = "";
            try
            {
                string Path = this.FilesDir.AbsolutePath;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(System.IO.Path.Combine(Path, "news.xml"));

                XmlNode xmlNode = xmlDoc.GetElementsByTagName("News").Item(0);

                // The reverse of the conversion in LoadSettings: the style ID is turned back into
                // its index.
                xmlNode.Attributes["FontSize"].Value = WELTEVIA.APP.Classes.clsCommon.GetGridFontSizeIndex(FontSize).ToString();
                

                WELTEVIA.APP.Classes.clsCommon.SaveXmlColumn(ref xmlDoc, cDictColumnIndex);
                xmlDoc.Save(System.IO.Path.Combine(Path, "news.xml"));

                msg = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                msg = "An error occured to saving data.";
            }

            // Shown in both the success and the error case, after the try block has set msg.
            Common.ShowOKMessageBox(this, "Save", msg);
        }
        #endregion

        #region Options Menu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Inflates the tradebook menu; only its EditFont and EditSave items are handled below.
            MenuInflater.Inflate(Resource.Menu.tradebook, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.EditFont:
                    ShowFontSizeDialog();
                    break;
                case Resource.Id.EditSave:
                    SaveNews();
                    break;
            }
            // The base call runs for every item, handled or not.
            return base.OnOptionsItemSelected(item);
        }

        private void ShowFontSizeDialog()
        {
            try
            {
                // The position of each name is the font index. e.Which from this list goes
                // straight to GetFontIDByIndex, so picking "Large" passes 3.
                string[] arrFontName = { "Tiny", "Small", "Mediam", "Large", "X-Large", "Huge" };

                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this);
                builder.SetTitle("Font Size");
                // The current font's index is preselected, so the dialog opens on the size now in
                // use.
                builder.SetSingleChoiceItems(arrFontName, WELTEVIA.APP.Classes.clsCommon.GetGridFontSizeIndex(FontSize), OnFontSelected);
                builder.Show();
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void OnFontSelected(object sender, DialogClickEventArgs e)
        {
            try
            {
                // Picking the size already in use returns before Cancel, so the dialog stays open.
                if (WELTEVIA.APP.Classes.clsCommon.GetGridFontSizeIndex(FontSize) == e.Which)
                {
                    return;
                }
                FontSize = WELTEVIA.APP.Classes.clsCommon.GetFontIDByIndex(e.Which);
                Log.Info("WELTEVIA", "Font selected tradebook ");

                // The adapter's drawing state is reset before the redraw so it starts from no
                // current row.
                objGridRowAdapter.isDrawing = false;
                objGridRowAdapter.iRowPos = -1;

                NotifyHeaderChanged();
                NotifyGridRowChanged();
                ((IDialogInterface)sender).Cancel();
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        #region Update UI
        /// <summary>
        /// The header row is inflated once and its holder is kept in lstViewHeader.Tag. Later calls
        /// reuse it and only restyle and resize its columns.
        /// </summary>
        private void NotifyHeaderChanged()
        {
            Java.Lang.Runnable runFillUI = new Java.Lang.Runnable(() =>
            {
                try
                {
                    NewsViewHolder viewHolder = null;
                    if (lstViewHeader.Tag == null)
                    {
                        View inflatedView = LayoutInflater.From(this).Inflate(Resource.Layout.PriceRow, null, false);
                        viewHolder = new NewsViewHolder(inflatedView);
                        inflatedView.SetBackgroundResource(Resource.Color.lytHeaderBG);
                        Common.SetNewsGridLine(viewHolder, GridLineDirection, true, GridLineColor);
                        lstViewHeader.AddView(inflatedView);
                        lstViewHeader.Tag = viewHolder;
                    }
                    else
                    {
                        viewHolder = (NewsViewHolder)lstViewHeader.Tag;
                    }
                    // Each public property name of clsNewsBind is passed as both column key and
                    // header text, so the labels are the property names. Properties with no entry
                    // in cDictColumnIndex are skipped.
                    foreach (var prop in new clsNewsBind().GetType().GetProperties())
                    {
                        GetTextViewByColIndex(viewHolder, prop.Name, prop.Name, true);
                    }
                }
                catch (Exception ex)
                {
                    TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                }
            });
            
            Classes.clsStatic.mHandler.Post(runFillUI);
        }

        private void NotifyGridRowChanged()
        {
            try
            {
                // Set at once rather than in the posted runnable. If the adapter has been set to
                // null by OnDestroy, the resulting exception is ignored.
                objGridRowAdapter.isFontSizeChanged = true;
            }
            catch (Exception)
            {

            }

            Java.Lang.Runnable runFillUI = new Java.Lang.Runnable(() =>
            {
                try
                {
                    objGridRowAdapter.isDrawing = false;
                    objGridRowAdapter.iRowPos = -1;
                    // Rows are re-sorted on each redraw, so a row appended by
                    // ObjEvent_OnNewsArrived moves to its sorted place.
                    lstGridRowValues.Sort(new NewsAdapter.NewsItemSort());
                    objGridRowAdapter.NotifyDataSetChanged();
                }
                catch (Exception ex)
                {
                    TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                }
            });
            
            Classes.clsStatic.mHandler.Post(runFillUI);
        }
        #endregion

        #region Template Specific Methods
        /// <summary>
        /// Returns silently for a column name with no configured entry. For a visible column, a
        /// header call sets the font style and width, and a row call applies the holder's colors.
        /// </summary>
        public void GetTextViewByColIndex(WELTEVIA.APP.ViewHolder.NewsHolders.NewsViewHolder viewHolder, string colName, string val, bool isHeader)
        {
            try
            {
                WELTEVIA.APP.DataHolder.clsGridClumnHolder prop = null;
                if (!cDictColumnIndex.TryGetValue(colName.Trim(), out prop))
                {
                    return;
                }

                TextView textView = GetTextViewByColIndex(viewHolder, prop, colName);
                if (prop.Visible)
                {
                    WELTEVIA.APP.Classes.clsCommon.SetTextAlign(textView, val);
                    if (isHeader)
                    {
                        TextViewCompat.SetTextAppearance(textView, FontSize);
                        int iWidth = 0;
                        try
                        {
                            // The width is the longest string form of that property across all
                            // rows: titles of 12 and 40 characters give 40. On an empty list Max
                            // throws, which is caught here, so iWidth stays 0.
                            iWidth = lstGridRowValues.Max(c => Convert.ToString(c.GetType().GetProperty(colName).GetValue(c)).Length);
                        }
                        catch (Exception)
                        {
                        }
                        Common.SetGridColumnWidth(colName, FontSize, iWidth, textView, cDictColumnIndex);
                    }
                    else
                    {
                        // Row cells get colors from the holder's objColors and the current
                        // FontSize style.
                        WELTEVIA.APP.Classes.clsCommon.SetRowStyle(textView, viewHolder.objColors, FontSize);
                    }
                }
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Maps a column's Index 0 to 2 onto the holder's three text views. vLine0 and vLine1 are
        /// the separators before columns 1 and 2; column 0 has none.
        /// </summary>
        public TextView GetTextViewByColIndex(WELTEVIA.APP.ViewHolder.NewsHolders.NewsViewHolder viewHolder, WELTEVIA.APP.DataHolder.clsGridClumnHolder prop, string colName)
        {
            if (prop == null)
                return null;

            var index = prop.Index;
            TextView textView = null;
            View vline = null;

            switch (index)
            {
                case 0:
                    textView = viewHolder.txtBhav0;
                    break;
                case 1:
                    textView = viewHolder.txtBhav1;
                    vline = viewHolder.vLine0;
                    break;
                case 2:
                    textView = viewHolder.txtBhav2;
                    vline = viewHolder.vLine1;
                    break;
            }

            if (prop.Visible)
            {
                if (vline != null)
                {
                    vline.Visibility = ViewStates.Visible;
                }
                textView.Visibility = ViewStates.Visible;
                // The width is applied only to visible columns; hidden ones keep their last width.
                textView.SetWidth(prop.Width);
            }
            else
            {
                if (vline != null)
                {
                    vline.Visibility = ViewStates.Gone;
                }
                // Gone takes the cell and its separator out of the layout, so the remaining
                // columns close the gap.
                textView.Visibility = ViewStates.Gone;
            }
            return textView;
        }
        #endregion
    }
}
