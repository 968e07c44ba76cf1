/*
 * Three portrait activities live here. One shows the app version on an about screen. One browses
 * folders on external storage and hands the chosen folder's path back to its caller. One is a
 * start screen that shows the version, raises the start-web-site event after a short delay and
 * then closes itself. The folder browser keeps its rows in lstDir, which its adapter reads
 * directly, so every refresh clears and refills that list and then notifies the adapter. The
 * current folder changes only in LoadDirectories, and both list clicks and the Back key go through
 * it.
 */
using System;
using System.IO;
using Android.Support.V7.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Content.PM;
using Android.Content;
using System.Collections.Generic;
using static Android.Views.View;
using WELTEVIA.APP.Classes;
using TalnoVex.DataHolder;
using Android.Util;
using static Android.Provider.Settings;
using Android.Content.Res;
using WELTEVIA.APP.ViewHolder.MarketWatchHolders;
using AlertDialog = Android.App.AlertDialog;
using System.Threading;
using static Android.Widget.AdapterView;
using Android.Views;
using Android.Graphics;
using Android.Text;
using WELTEVIA.APP.ViewHolder;
using Android.Media;
using Android.Support.V4.Widget;
using Android.Runtime;
using System.Xml.Serialization;

namespace WELTEVIA.APP
{
    #region About US Activity
    [Android.App.Activity(Theme = "@style/Theme.Dashboard", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AboutUsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.about_us);
                Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

                SetSupportActionBar(toolbar);
                TextView textView = FindViewById<TextView>(Resource.Id.textViewAboutUs);
                textView.Text = "QUADELIO Spot Version " + GetString(Resource.String.version);

            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }
    }
    #endregion

    #region Explorer Activity
    [Android.App.Activity(Theme = "@style/Theme.Dashboard", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ExplorerActivity : AppCompatActivity
    {
        /// <summary>
        /// Folder shown now. LoadDirectories sets it only after the folder's listing succeeds, and
        /// both Back and the select-folder menu item read it.
        /// </summary>
        Java.IO.File currentDir;
        ViewHolder.ExplorerHolders.ExplorerAdapter objAdapter;
        /// <summary>
        /// Backing list that objAdapter holds by reference, so clearing, filling or sorting it
        /// changes what the list shows after NotifyDataSetChanged.
        /// </summary>
        List<ViewHolder.ExplorerHolders.ExplorerItem> lstDir = new List<ViewHolder.ExplorerHolders.ExplorerItem>();

        ListView lstViewFileExplorer;
        TextView tvCurrentPathExporer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.explorer);
                lstViewFileExplorer = (ListView)FindViewById(Resource.Id.listViewExplorer);

                tvCurrentPathExporer = FindViewById<TextView>(Resource.Id.tvCurrentPathExporer);
                objAdapter = new ViewHolder.ExplorerHolders.ExplorerAdapter(this, lstDir);
                // The list is still empty at this point; LoadDirectories sorts it again after
                // filling it.
                lstDir.Sort(new ViewHolder.ExplorerHolders.ExplorerItemSort());
                lstViewFileExplorer.Adapter = objAdapter;

                Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
                SetSupportActionBar(toolbar);

                // Browsing starts at the external storage root.
                currentDir = Android.OS.Environment.ExternalStorageDirectory;

                LoadDirectories(currentDir);

                lstViewFileExplorer.ItemClick += LstViewFileChooser_ItemClick;
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }

        }
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.Menu_Explorer, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            try
            {
                // Only the select-directory item returns a result; every item still reaches the
                // base handler afterwards.
                if (item.ItemId == Resource.Id.select_directory)
                {
                    DirectiorySelected();
                }
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            return base.OnOptionsItemSelected(item);
        }

        private void LstViewFileChooser_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ViewHolder.ExplorerHolders.ExplorerItem selectedItem = objAdapter[e.Position];
                // Only entries tagged as a folder or as an up entry navigate. LoadDirectories
                // itself only creates entries tagged directory_icon.
                if (selectedItem.Image == "directory_icon" || selectedItem.Image == "directory_up")
                {
                    LoadDirectories(new Java.IO.File(selectedItem.Path));
                }
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }

        }

        private void DirectiorySelected()
        {
            Intent intent = new Intent();
            // The caller reads the chosen folder's path from the GetPath extra together with
            // result Ok, and the activity then closes.
            intent.PutExtra("GetPath", currentDir.ToString());
            SetResult(Android.App.Result.Ok, intent);
            Finish();
        }

        public override void Finish()
        {
            // Detaches the click handler before closing, so list clicks no longer reach this
            // activity.
            lstViewFileExplorer.ItemClick -= LstViewFileChooser_ItemClick;
            base.Finish();
        }
        public override void OnBackPressed()
        {
            try
            {
                // Back closes the browser when the current folder is named storage, and control
                // then also falls through to base.OnBackPressed. Otherwise it moves to the parent
                // folder and returns without the default Back handling. If loading the parent
                // throws, the catch logs it and base.OnBackPressed runs.
                if (currentDir.Name == "storage")
                {
                    Finish();
                }
                else
                {
                    LoadDirectories(new Java.IO.File(currentDir.Parent));
                    return;
                }
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            base.OnBackPressed();
        }
        /// <summary>
        /// Rebuilds the list for folder f and makes it the current folder. The top-level listing is
        /// outside the try, so an unreadable f throws to the caller. The caller's catch then logs
        /// it, and the current folder, title and path stay those of the old folder.
        /// </summary>
        private void LoadDirectories(Java.IO.File f)
        {
            string[] dirs = System.IO.Directory.GetDirectories(f.AbsolutePath);
            currentDir = f;
            SupportActionBar.Title = "Current Dir: " + f.Name;
            tvCurrentPathExporer.Text = f.AbsolutePath;
            lstDir.Clear();
            objAdapter.NotifyDataSetChanged();

            try
            {
                foreach (string dir_name in dirs)
                {
                    // An entry whose subfolders cannot be read is left out, and the loop goes on
                    // with the next one.
                    try
                    {
                        System.IO.DirectoryInfo dir_inf = new System.IO.DirectoryInfo(dir_name);
                        // Counts only the immediate subfolders of each entry, not its files, so a
                        // folder that holds only files shows 0 items.
                        System.IO.DirectoryInfo[] files = dir_inf.GetDirectories("*.*", System.IO.SearchOption.TopDirectoryOnly);
                        int number_of_files = 0;
                        if (files != null)
                        {
                            number_of_files = files.Length;
                        }
                        else
                        {
                            number_of_files = 0;
                        }
                        string total_files = Convert.ToString(number_of_files);
                        // Example: 1 subfolder gives "1 item", while 0 or 3 give "0 items" or "3
                        // items".
                        if (number_of_files == 1)
                        {
                            total_files = total_files + " item";
                        }
                        else
                        {
                            total_files = total_files + " items";
                        }
                        // The row shows only the time of day of the last write, and it carries the
                        // full path, which the click handler turns back into a folder.
                        lstDir.Add(new ViewHolder.ExplorerHolders.ExplorerItem(dir_inf.Name, total_files, dir_inf.LastWriteTime.ToShortTimeString(), dir_inf.FullName, "directory_icon", 0));
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            // Sorting with ExplorerItemSort before the second notify gives the order the user
            // sees.
            lstDir.Sort(new ViewHolder.ExplorerHolders.ExplorerItemSort());
            objAdapter.NotifyDataSetChanged();
        }
    }
    #endregion

    #region Fist Activity
    /// <summary>
    /// NoHistory keeps this screen out of the back stack once it is left.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Dashboard", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, NoHistory = true)]
    public class FirstActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.main);
                TextView textView = FindViewById<TextView>(Resource.Id.textViewMain_FirstActivity);
                textView.Text = "Version " + GetString(Resource.String.version) + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine;

            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
            // A background thread does the waiting so OnCreate returns at once, and UI work is
            // posted through clsStatic.mHandler instead of running on this thread. Timeline: about
            // 1 s after start the start-web-site event is raised, and about 5 s after that the
            // activity is finished.
            Java.Lang.Thread thread = new Java.Lang.Thread(() =>
           {
               Java.Lang.Thread.Sleep(1000);

               Java.Lang.Runnable runStartWebSite = new Java.Lang.Runnable(() =>
               {
                   clsEventObjects.objEvent.RaiseStartWebSite();
               });
               clsStatic.mHandler.Post(runStartWebSite);
               Java.Lang.Thread.Sleep(5000);
               Java.Lang.Runnable runFinish = new Java.Lang.Runnable(() =>
               {
                   Finish();
               });
               clsStatic.mHandler.Post(runFinish);

           });
            thread.Start();
        }
    }
    #endregion
}
