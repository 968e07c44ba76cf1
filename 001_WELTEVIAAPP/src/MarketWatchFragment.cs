/*
 * A list of watched symbols with live rates. It is loaded from ws.xml in the app's files folder
 * and can be saved back there. Two lists run in parallel: lstMarketWatchSymbol holds the names in
 * display order, and lstGridRowValues holds one row per name at the same index, which the adapter
 * shows. Rate broadcasts arrive through clsEventObjects, are posted to clsStatic.mHandler and
 * update the on-screen row of their symbol. The options menu adds or removes symbols, reorders
 * them and saves the order. Event handlers are attached in OnResume and detached in OnPause.
 */
using Android.Support.V4.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Android.Util;
using System.Collections.Generic;
using WELTEVIA.APP.ViewHolder.MarketWatchHolders;
using Android.Content;
using Android.Support.V7.App;
using WELTEVIA.APP.Classes;
using TalnoVex.DataHolder;


using AlertDialog = Android.Support.V7.App.AlertDialog;
using static Android.Widget.AdapterView;
using Android.Graphics;
using Android.App;
using Android.Runtime;
using System.Xml.Serialization;
using System.Linq;
using System.Xml;
using static Android.Provider.Settings;
using Android.Content.Res;
using static Android.App.DownloadManager;
using Android.Support.V7.Widget;
using Android.Views.Animations;
using WELTEVIA.APP.ViewHolder;
using System.IO;
using Android.Views.InputMethods;
using WELTEVIA.APP.ViewHolder.MoveSymbolHolders;

namespace WELTEVIA.APP
{
    public class MarketWatchFragment : Android.Support.V4.App.Fragment
    {
        ListView lstViewMarketWatch;
        WELTEVIA.APP.ViewHolder.MarketWatchHolders.MarketWatchAdapter objListAdaptor;

        /// <summary>
        /// Set in OnPause and cleared in OnResume; rate broadcasts are dropped while it is true.
        /// </summary>
        bool isPause;
        /// <summary>
        /// Checked state for each entry of symbolList, at the same index. It is filled when the
        /// add/remove dialog opens and changed by the dialog's checkbox clicks.
        /// </summary>
        bool[] checkedSymbol;
        string[] symbolList;

        /// <summary>
        /// Watched symbol names in display order. Row i of lstGridRowValues belongs to the symbol
        /// at index i, so every add, remove and reorder must change both lists at the same index.
        /// </summary>
        List<string> lstMarketWatchSymbol;

        /// <summary>
        /// Row data read by objListAdaptor, parallel to lstMarketWatchSymbol.
        /// </summary>
        List<clsLiveRateHolder> lstGridRowValues;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // RetainInstance keeps the fields across activity recreation. That is why the adapter
            // is only built when the fragment has none yet.
            RetainInstance = true;
            // Lets the fragment add marketwatch_menu items to the activity's action bar.
            HasOptionsMenu = true;
            Android.Util.Log.Info("WELTEVIA", "in OnCreate market frag");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                              Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.market_watch, container, false);
            Android.Util.Log.Info("WELTEVIA", "in OnCreateView market frag");
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            try
            {
                Android.Util.Log.Info("WELTEVIA", "in OnActivityCreated market frag  1");

                // On recreation the retained adapter and lists are reused, and only the ListView
                // is rebound. A new instance, as after the process was ended, builds them even
                // with saved state.
                if (objListAdaptor == null)
                {
                    // LoadWorkSpace returns null if ws.xml cannot be read or parsed; the list then
                    // starts empty.
                    lstGridRowValues = LoadWorkSpace() ?? new List<clsLiveRateHolder>();
                   
                    objListAdaptor = new ViewHolder.MarketWatchHolders.MarketWatchAdapter(Activity, lstGridRowValues);
                }
                // The ListView is looked up in the activity's views, not in the view returned by
                // OnCreateView.
                lstViewMarketWatch = Activity.FindViewById<ListView>(Resource.Id.lstView_MarketWatch_FragmentMarketWatch);

                lstViewMarketWatch.Adapter = objListAdaptor;
                lstViewMarketWatch.ItemClick += LstMarketWatch_ItemClick;
                lstViewMarketWatch.ScrollStateChanged += LstViewMarketWatch_ScrollStateChanged;               
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        public override void OnPause()
        {
            // Detaches all three app events and cancels the adapter's task, so no row updates run
            // while paused; OnResume attaches the events again.
            isPause = true;
            clsEventObjects.objEvent.OnBroadCastReceived -= ObjEvents_OnBroadCastReceived;
            clsEventObjects.objEvent.OnDisableApplication -= ObjEvents_OnDisableApplication;
            clsEventObjects.objEvent.OnEnableApplication -= ObjEvents_OnEnableApplication;

            objListAdaptor.CancelTask();
           
            Log.Info("WELTEVIA", "***OnPause Market Fragment");
            base.OnPause();
        }

        public override void OnResume()
        {
            isPause = false;

            clsEventObjects.objEvent.OnDisableApplication += ObjEvents_OnDisableApplication;
            clsEventObjects.objEvent.OnEnableApplication += ObjEvents_OnEnableApplication;
            clsEventObjects.objEvent.OnBroadCastReceived += ObjEvents_OnBroadCastReceived;
            // ReadPoint is raised with 0 right after the handlers are attached, so any resulting
            // broadcasts reach ObjEvents_OnBroadCastReceived.
            clsEventObjects.objEvent.RaiseReadPoint(0);
           
            Log.Info("WELTEVIA", "***OnResume  Market Fragment");
            base.OnResume();
        }

        public override void OnStart()
        {
            Log.Info("WELTEVIA", "***OnStart  Market Fragment");
            base.OnStart();
        }


        public override void OnStop()
        {
            Log.Info("WELTEVIA", "***OnStop  Market Fragment");
            base.OnStop();
        }


        public override void OnDestroy()
        {
            // Null-conditional because lstMarketWatchSymbol stays null if LoadWorkSpace failed
            // before creating it.
            lstMarketWatchSymbol?.Clear();

            // With the adapter null, a later OnActivityCreated would build a new one and read
            // ws.xml again.
            objListAdaptor = null;

            Log.Info("WELTEVIA", "***OnDestroy  Market Fragment");
            base.OnDestroy();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.marketwatch_menu, menu);

            // The switch starts from the shared clsStatic.isTradingSwitchON flag, and each menu
            // inflation attaches the handler to the new switch view.
            Android.Support.V7.Widget.SwitchCompat objSwitch = menu.FindItem(Resource.Id.action_enable_trading_mw_option_menu).ActionView.FindViewById<Android.Support.V7.Widget.SwitchCompat>(Resource.Id.switchENableTrading_ActionbarMarketWatch);
            objSwitch.Checked = clsStatic.isTradingSwitchON;
            objSwitch.CheckedChange += ActionView_CheckedChange;

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_add_remove_symbol_mw_option_menu:
                    ShowAddRemoveSymbolDialog();
                    break;
                case Resource.Id.action_move_symbol_mw_option_menu:
                    ShowMoveSymbolDialog();
                    break;
                case Resource.Id.action_save_ws_mw_option_menu:
                    SaveWorkSpace();
                    break;
                case Resource.Id.action_watlist_info_mw_option_menu:
                    new SymbolInfoDialog(Context);
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void ActionView_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Stores the new state in the shared flag, then redraws every row through the adapter.
            clsStatic.isTradingSwitchON = e.IsChecked;
            NotifyGridRowChanged();
        }

       

        private void LstViewMarketWatch_ScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {

        }

        #region Methods
        /// <summary>
        /// Posts the adapter refresh to clsStatic.mHandler, so it runs on that handler's thread
        /// rather than in the caller. Errors during the refresh are logged, not thrown.
        /// </summary>
        private void NotifyGridRowChanged()
        {
            Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
            {
                try
                {
                    objListAdaptor.NotifyDataSetChanged();
                }
                catch (Exception ex)
                {
                    TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                }
            });
            clsStatic.mHandler.Post(runnable);
        }
        #endregion 
        #region Events

        private void ObjEvents_OnBroadCastReceived(clsLiveRateHolder objLiveRate)
        {
            // Checked before anything is posted, so broadcasts that arrive while paused are
            // dropped at once.
            if (isPause)
            {
                return;
            }
            try
            {
                Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                {
                    try
                    {
                        // The row is looked up on the UI handler, where symbols are added, removed
                        // and reordered, so the position names the symbol's current row.
                        int position = lstMarketWatchSymbol.IndexOf(objLiveRate.Symbol);

                        if (position >= 0)
                        {
                            // GetChildAt takes an index among the views on screen, so the list
                            // position is shifted by the first visible position: row 7 with rows 5
                            // onward on screen is child 2. A row scrolled out of view gives an
                            // index outside the visible children, for which GetChildAt returns
                            // null.
                            View v = lstViewMarketWatch.GetChildAt((position - lstViewMarketWatch.FirstVisiblePosition));
                            objListAdaptor.UpdateView(position, v, ref objLiveRate);
                        }
                    }
                    catch (Exception ex)
                    {
                        TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                    }
                });
                clsStatic.mHandler.Post(runnable);
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void LstMarketWatch_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        private void ObjEvents_OnEnableApplication()
        {
            NotifyGridRowChanged();
        }

        private void ObjEvents_OnDisableApplication()
        {
            NotifyGridRowChanged();
        }
        #endregion
        #region WorkSpace

         
        /// <summary>
        /// Builds one blank row for each Symbol element whose Name is a known spot symbol in
        /// clsStatic.cDictSpotSymbol, and skips unknown names. Rows follow the elements' document
        /// order; the Index attribute that SaveWorkSpace writes is not read. As a side effect it
        /// replaces lstMarketWatchSymbol and registers the loaded symbols. Any failure, such as a
        /// missing file or a Symbol element with no Name attribute, is logged and gives null.
        /// </summary>
        private List<clsLiveRateHolder> LoadWorkSpace()
        {
            try
            {
                XmlDocument docWS = new XmlDocument();
                docWS.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ws.xml"));

                List<clsLiveRateHolder> lstData = new List<clsLiveRateHolder>();
                lstMarketWatchSymbol = new List<string>();

                XmlNodeList xmlList = docWS.GetElementsByTagName("Symbol");

                
                Log.Info("WELTEVIA", xmlList.Count.ToString());

                for (int i = 0; i < xmlList.Count; i++)
                {
                    string sSymbol = xmlList.Item(i).Attributes["Name"].Value;
                    if (clsStatic.cDictSpotSymbol.ContainsKey(sSymbol))
                    {
                        lstData.Add(GetBalankSymbol(sSymbol));
                        lstMarketWatchSymbol.Add(sSymbol);
                    }
                }
                
                // Registration uses the filtered list, so unknown names from the file are not
                // registered.
                clsSymbolRegistration.CheckAndUpdateRegistration(lstMarketWatchSymbol, true);             

                return lstData;
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            return null;
        }

        /// <summary>
        /// Overwrites ws.xml with the current symbol order. The existing file is loaded first, so
        /// if it cannot be read the save fails and the error message is shown. Example: symbols P
        /// and Q give a Symbols root holding Symbol Name=P Index=0 and Symbol Name=Q Index=1. An
        /// empty list writes an empty Symbols root.
        /// </summary>
        private void SaveWorkSpace()
        {
            string sMessage = "";
            try
            {
                XmlDocument docWs = new XmlDocument();
                docWs.Load(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ws.xml"));
                // Clears the loaded document so only the new Symbols root is written.
                docWs.RemoveAll();

                XmlElement eleSymbols = docWs.CreateElement("Symbols");

                if (lstMarketWatchSymbol.Count != 0)
                {
                    for (int i = 0; i < lstMarketWatchSymbol.Count; i++)
                    {
                        XmlElement eleSymbol = docWs.CreateElement("Symbol");

                        XmlAttribute attr = docWs.CreateAttribute("Name");
                        attr.Value = lstMarketWatchSymbol[i];
                        eleSymbol.Attributes.Append(attr);

                        XmlAttribute attrIndex = docWs.CreateAttribute("Index");
                        attrIndex.Value = i.ToString();
                        eleSymbol.Attributes.Append(attrIndex);
                        eleSymbols.AppendChild(eleSymbol);
                    }
                }

                docWs.AppendChild(eleSymbols);
                docWs.Save(System.IO.Path.Combine(Activity.FilesDir.AbsolutePath, "ws.xml"));

                sMessage = "Information successfully saved.";
            }
            catch (Exception ex)
            {
                sMessage = "An error occured to saving data.";
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }

            // The outcome is reported in both cases.
            clsCommon.ShowOKMessageBox(Context, "Save", sMessage);
        }

        /// <summary>
        /// Placeholder row for a symbol that has no rate yet. The ID and expiry come from
        /// clsCommon, while the time and every price field hold zero strings until a broadcast
        /// updates the row.
        /// </summary>
        private clsLiveRateHolder GetBalankSymbol(string sSymbol)
        {
            clsLiveRateHolder objLiveRateExtend = new clsLiveRateHolder();
            objLiveRateExtend.Symbol = sSymbol;
            objLiveRateExtend.SymbolID = clsCommon.GetSpotSymbolID(sSymbol);
            objLiveRateExtend.ExpireDate = clsCommon.GetSpotSymbolValueDateOrExpireDate(sSymbol);
            
            objLiveRateExtend.Time = "00:00:00";

            objLiveRateExtend.BidPrice = "0";
            objLiveRateExtend.AskPrice = "0";
            objLiveRateExtend.LastPrice = "0";

            objLiveRateExtend.High = "0";
            objLiveRateExtend.Low = "0";
            objLiveRateExtend.Open = "0";
            objLiveRateExtend.PdClose = "0";

            return objLiveRateExtend;
        }

        /// <summary>
        /// Appends a blank row for each symbol in lstMarketWatchSymbol, in that order, then
        /// refreshes the list. It does not clear lstGridRowValues first, so the caller must do so
        /// to keep the lists parallel, as the Move Symbol close handler does.
        /// </summary>
        private void AddDefaultSymbol()
        {
            try
            {
                for (int i = 0; i < lstMarketWatchSymbol.Count; i++)
                {
                    lstGridRowValues.Add(GetBalankSymbol(lstMarketWatchSymbol[i]));
                }
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            NotifyGridRowChanged();
        }

        private void ShowAddRemoveSymbolDialog()
        {
            try
            {
                // Every known spot symbol is offered, sorted by name, and symbols already watched
                // start checked. symbolList and checkedSymbol share indexes, which match the
                // dialog's item positions.
                symbolList = new string[clsStatic.cDictSpotSymbol.Keys.Count];
                checkedSymbol = new bool[symbolList.Length];

                int i = 0;
                foreach (string sSym in clsStatic.cDictSpotSymbol.Keys.OrderBy(c => c))
                {
                    if (lstMarketWatchSymbol.Contains(sSym))
                    {
                        checkedSymbol[i] = true;
                    }
                    else
                    {
                        checkedSymbol[i] = false;
                    }
                    symbolList[i] = sSym;
                    i++;
                }

                AlertDialog.Builder objBuilder = new AlertDialog.Builder(Context);
                objBuilder.SetTitle("Select Symbol");
                objBuilder.SetMultiChoiceItems(symbolList, checkedSymbol, OnSymbolCheckedClick);
                objBuilder.SetPositiveButton("OK", OnSymbolSelectedClick);
                objBuilder.Show();

            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        void OnSymbolCheckedClick(object sender, DialogMultiChoiceClickEventArgs e)
        {
            // e.Which is the item position in the dialog, which equals the index into symbolList.
            checkedSymbol[e.Which] = e.IsChecked;
        }

        void OnSymbolSelectedClick(object sender, DialogClickEventArgs e)
        {
            try
            {
                var objDialog = (IDialogInterface)sender;
                var objLstView = ((AlertDialog)objDialog).ListView;

                // Registration is first updated with false for the old list, and after the changes
                // with true for the new list.
                clsSymbolRegistration.CheckAndUpdateRegistration(lstMarketWatchSymbol, false);

                // Each offered symbol is compared with the watch list. A checked symbol that is
                // not yet watched is appended to both lists, and an unchecked symbol that is
                // watched is removed from both at the same index. Example: with watch list X, Y, Z
                // and Y unchecked, the index is 1 and both lists become X, Z. Symbols left
                // unchanged keep their positions.
                for (int i = 0; i < objLstView.Count; i++)
                {
                    int index = lstMarketWatchSymbol.IndexOf(symbolList[i]);

                    if (checkedSymbol[i] && index < 0)
                    {
                        lstGridRowValues.Add(GetBalankSymbol(symbolList[i]));
                        lstMarketWatchSymbol.Add(symbolList[i]);
                    }
                    else if (!checkedSymbol[i] && index >= 0)
                    {
                        lstMarketWatchSymbol.RemoveAt(index);
                        lstGridRowValues.RemoveAt(index);
                    }
                }
                clsSymbolRegistration.CheckAndUpdateRegistration(lstMarketWatchSymbol, true);


                NotifyGridRowChanged();

                objDialog.Dismiss();
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }

        private void ShowMoveSymbolDialog()
        {
            try
            {
                // The dialog edits symArrr, a copy of the watch order, together with its own
                // adapter list; the real lists change only when Close is pressed.
                List<MoveSymbolItem> lstMoveSymbol = new List<MoveSymbolItem>();
                MoveSymbolAdapter objMoveSymbolAdapter = new MoveSymbolAdapter(Context, lstMoveSymbol);

                string[] symArrr = new string[lstMarketWatchSymbol.Count];

                for (int i = 0; i < lstMarketWatchSymbol.Count; i++)
                {
                    MoveSymbolItem objMoveSymbol = new MoveSymbolItem();
                    objMoveSymbol.Symbol = lstMarketWatchSymbol[i];
                    objMoveSymbol.IsChecked = false;
                    lstMoveSymbol.Add(objMoveSymbol);
                    symArrr[i] = objMoveSymbol.Symbol;
                }

                Android.Support.V7.App.AppCompatDialog dgMoveSymbol = new Android.Support.V7.App.AppCompatDialog(Context, Resource.Style.FullHeightDialog);
                dgMoveSymbol.SetContentView(Resource.Layout.movedialog);
                dgMoveSymbol.SetTitle("Move Symbol");

                ListView lstViewMoveSymbol = dgMoveSymbol.FindViewById<ListView>(Resource.Id.listViewMGs_MoveSymbol);
                lstViewMoveSymbol.Adapter = objMoveSymbolAdapter;
                lstViewMoveSymbol.ChoiceMode = ChoiceMode.Single;
                dgMoveSymbol.Show();

                dgMoveSymbol.FindViewById<Android.Widget.Button>(Resource.Id.buttonMoveUp_MoveSymbol).Click += (object sender, EventArgs e) =>
                {
                    #region Move UP
                    string sCheckedItem = objMoveSymbolAdapter.GetCheckedSymbol();

                    // The move is skipped when GetCheckedSymbol returns an empty string.
                    if (sCheckedItem != "")
                    {
                        int checkedIndex = Array.IndexOf(symArrr, sCheckedItem);

                        // The first symbol cannot move up. Example: A, B, C with B selected
                        // becomes B, A, C in both symArrr and the dialog's adapter.
                        if (checkedIndex > 0)
                        {
                            string sTopItem = symArrr[checkedIndex - 1];

                            symArrr[checkedIndex] = sTopItem;
                            symArrr[checkedIndex - 1] = sCheckedItem;

                            objMoveSymbolAdapter.MoveUp(sCheckedItem, sTopItem, checkedIndex);
                        }
                    }
                    #endregion
                };

                dgMoveSymbol.FindViewById<Android.Widget.Button>(Resource.Id.buttonMoveDown_MoveSymbol).Click += (object sender, EventArgs e) =>
                {
                    #region Move Down
                    string sCheckedItem = objMoveSymbolAdapter.GetCheckedSymbol();

                    if (sCheckedItem != "")
                    {
                        int checkedIndex = Array.IndexOf(symArrr, sCheckedItem);

                        // The last symbol cannot move down; otherwise the swap mirrors Move Up,
                        // using the next entry.
                        if (checkedIndex < symArrr.Length - 1)
                        {
                            string sBottomItem = symArrr[checkedIndex + 1];

                            symArrr[checkedIndex] = sBottomItem;
                            symArrr[checkedIndex + 1] = sCheckedItem;

                            objMoveSymbolAdapter.MoveDown(sCheckedItem, sBottomItem, checkedIndex);
                        }
                    }
                    #endregion
                };

                dgMoveSymbol.FindViewById<Android.Widget.Button>(Resource.Id.buttonMoveClose_MoveSymbol).Click += (object sender, EventArgs e) =>
                {
                    // Broadcasts are detached and the adapter's task is cancelled so no update
                    // lands on a row while the rows are rebuilt. The new order is copied into
                    // lstMarketWatchSymbol and every row is recreated blank in that order, so
                    // prices show zero until new rates arrive. After that the handler is attached
                    // again and ReadPoint is raised.
                    clsEventObjects.objEvent.OnBroadCastReceived -= ObjEvents_OnBroadCastReceived;
                    objListAdaptor.CancelTask();

                    for (int i = 0; i < symArrr.Length; i++)
                    {
                        lstMarketWatchSymbol[i] = symArrr[i];
                    }

                    lstGridRowValues.Clear();
                    AddDefaultSymbol();

                    dgMoveSymbol.Dismiss();
                    clsEventObjects.objEvent.OnBroadCastReceived += ObjEvents_OnBroadCastReceived;
                    clsEventObjects.objEvent.RaiseReadPoint(0);
                };
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion
    }
}
