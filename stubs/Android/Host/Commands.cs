// Part of the stand-in for the Android host: the device console. One command a line on standard input, each run on
// the UI thread; the console then waits until the UI thread has nothing due before it reads the next line.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    internal static class Commands
    {
        /// <summary>A mistake in a console command (unknown id, wrong view kind ...): printed as "error: ...".</summary>
        sealed class CommandError : Exception
        {
            public CommandError(string message) : base(message) { }
        }

        /// <summary>
        /// Reads commands until standard input ends. At the end of input the host keeps running until the app ends
        /// (Process.KillProcess, or its last activity finishes) or is killed, so a test can keep it alive; "quit" ends
        /// it at once.
        /// </summary>
        internal static void ReadConsole()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                int sp = line.IndexOf(' ');
                string cmd = sp < 0 ? line : line.Substring(0, sp);
                string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                if (cmd == "quit") Device.Exit(0);
                if (cmd == "wait")
                {
                    if (double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out double s)) Thread.Sleep((int)(s * 1000));
                    else Device.Print("error: wait needs seconds");
                    continue;
                }
                var done = new ManualResetEventSlim();
                // Looper.MainLooper.Post and WaitIdle are members of this host; Android's Looper
                // has neither, and code there posts to the main thread through a Handler made on
                // Looper.MainLooper.
                Looper.MainLooper.Post(() =>
                {
                    try { Run(cmd, rest); }
                    catch (CommandError e) { Device.Print("error: " + e.Message); }
                    catch (Exception e) { Device.Error(e); }
                    finally { done.Set(); }
                });
                done.Wait();
                Looper.MainLooper.WaitIdle(5000);
            }
        }

        static (string, string) Split(string s)
        {
            int sp = s.IndexOf(' ');
            return sp < 0 ? (s, "") : (s.Substring(0, sp), s.Substring(sp + 1).Trim());
        }

        static int Number(string s) =>
            int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : throw new CommandError("not a number: " + s);

        static void Run(string cmd, string args)
        {
            var (first, rest) = Split(args);
            switch (cmd)
            {
                case "screen": Screen.Print(); break;
                case "type":
                    {
                        var tv = Find<EditText>(first);
                        Usable(tv, first);
                        tv.RequestFocus();
                        tv.Text = rest;
                        break;
                    }
                case "click":
                    {
                        var v = Find<View>(first);
                        Usable(v, first);
                        v.PerformClick();
                        break;
                    }
                case "check":
                    {
                        var cb = Find<CompoundButton>(first);
                        Usable(cb, first);
                        if (rest != "on" && rest != "off") throw new CommandError("check needs on or off");
                        if (cb.Checked != (rest == "on")) cb.PerformClick();
                        break;
                    }
                case "pick":
                    {
                        var v = Find<View>(first);
                        Usable(v, first);
                        if (v is NumberPicker np) np.UserPick(rest);
                        else if (v is AbsSpinner spinner)
                        {
                            spinner.Layout();
                            int pos = Enumerable.Range(0, spinner.Count).Cast<int?>().FirstOrDefault(i =>
                                spinner.GetItemAtPosition(i.Value)?.ToString() == rest ||
                                Screen.Texts(spinner.RawAdapter.GetView(i.Value, null, spinner)) == rest) ?? throw new CommandError(first + " has no item " + rest);
                            spinner.SetSelection(pos);
                        }
                        else throw new CommandError(first + " is not a NumberPicker or Spinner");
                        break;
                    }
                case "row":
                case "hold":
                    {
                        var list = Find<AdapterView>(first);
                        Usable(list, first);
                        list.Layout();
                        int n = Number(rest);
                        if (n < 0 || n >= list.Count) throw new CommandError(first + " has no row " + n);
                        // UserItemClick and UserItemLongClick are this host's own members;
                        // Android's AdapterView has no such methods and offers PerformItemClick
                        // instead.
                        if (cmd == "row") list.UserItemClick(n);
                        else if (!list.UserItemLongClick(n)) OpenContextMenu(list, n);
                        break;
                    }
                case "menu": PickMenu(args); break;
                case "tab":
                    {
                        var top = Activities.Top ?? throw new CommandError("no activity");
                        var pager = Screen.AllShown(top.Window.Decor).OfType<ViewPager>().FirstOrDefault() ?? throw new CommandError("no pager on the screen");
                        int n = Number(args);
                        if (pager.Adapter == null || n < 0 || n >= pager.Adapter.Count) throw new CommandError("no tab " + n);
                        pager.CurrentItem = n;
                        break;
                    }
                case "button":
                    {
                        var d = Activities.TopDialog ?? throw new CommandError("no dialog");
                        if (!d.ClickButton(args)) throw new CommandError("the dialog has no button " + args);
                        break;
                    }
                case "choose":
                    {
                        var d = Activities.TopDialog ?? throw new CommandError("no dialog");
                        if (d.ChoiceItems == null) throw new CommandError("the dialog has no choice list");
                        int n = Number(args);
                        if (n < 0 || n >= d.ChoiceItems.Length) throw new CommandError("the dialog has no choice " + n);
                        d.Choose(n);
                        break;
                    }
                case "back": Back(); break;
                default: throw new CommandError("unknown command " + cmd);
            }
        }

        static void Usable(View v, string name)
        {
            if (!v.Enabled) throw new CommandError(name + " is disabled");
        }

        /// <summary>A view by its Resource.Id name, among the shown views of the windows from the top down.</summary>
        static T Find<T>(string name) where T : View
        {
            int id = ResIds.Id("Id", name) ?? throw new CommandError("no id " + name);
            var roots = Activities.TopDialogs.Reverse().Select(d => (View)d.Window.Decor).ToList();
            var top = Activities.Top;
            if (top != null)
            {
                roots.Add(top.Window.Decor);
                roots.AddRange(top.BuildOptionsMenu().Items.Where(i => i.Visible && i.Action != null).Select(i => i.Action));
            }
            var v = roots.SelectMany(Screen.AllShown).FirstOrDefault(x => x.Id == id);
            if (v == null)
                throw new CommandError(roots.SelectMany(Screen.All).Any(x => x.Id == id) ? name + " is not shown" : "no view " + name + " on the screen");
            return v as T ?? throw new CommandError(name + " is a " + v.GetType().Name + ", not a " + typeof(T).Name);
        }

        static void OpenContextMenu(AdapterView list, int position)
        {
            var menu = new Menu();
            var info = new AdapterView.AdapterContextMenuInfo(list.GetChildAt(position), position, list.RawAdapter.GetItemId(position));
            switch (list.ContextMenuOwner)
            {
                case Android.Support.V4.App.Fragment f: f.OnCreateContextMenu(menu, list, info); break;
                case Activity a: a.OnCreateContextMenu(menu, list, info); break;
                default: throw new CommandError("no context menu on " + Screen.Name(list));
            }
            foreach (var i in menu.Items) i.Info = info;
            if (menu.Items.Count > 0) Activities.ContextMenu = menu;
        }

        static bool Matches(MenuItem item, string name) =>
            (item.Id != 0 && ResIds.Name("Id", item.Id) == name) || string.Equals(item.Title, name, StringComparison.OrdinalIgnoreCase);

        /// <summary>An item of the open context menu, else of the options menu, else of the navigation drawer ("home": the action bar's home button).</summary>
        static void PickMenu(string name)
        {
            var top = Activities.Top ?? throw new CommandError("no activity");
            if (Activities.ContextMenu is Menu cm)
            {
                var item = cm.Items.FirstOrDefault(i => i.Visible && Matches(i, name)) ?? throw new CommandError("the context menu has no item " + name);
                Activities.ContextMenu = null;
                top.DispatchContextItem(item);
                return;
            }
            if (name == "home")
            {
                top.DispatchOptionsItem(new MenuItem { Id = Android.Resource.Id.Home, Title = "home" });
                return;
            }
            var options = Screen.OptionsMenu(top).Items.FirstOrDefault(i => i.Visible && Matches(i, name));
            if (options != null)
            {
                top.DispatchOptionsItem(options);
                return;
            }
            foreach (var nav in Screen.All(top.Window.Decor).OfType<NavigationView>())
            {
                var item = nav.menu.Items.FirstOrDefault(i => i.Visible && Matches(i, name));
                if (item != null) { nav.Select(item); return; }
            }
            throw new CommandError("no menu item " + name);
        }

        /// <summary>Back goes to the top window: it closes the context menu, cancels a cancelable dialog (a dialog that
        /// is not cancelable keeps it), else the top activity's OnBackPressed.</summary>
        static void Back()
        {
            if (Activities.ContextMenu != null) { Activities.ContextMenu = null; return; }
            var d = Activities.TopDialog;
            if (d != null)
            {
                if (d.Cancelable) d.Cancel();
                return;
            }
            (Activities.Top ?? throw new CommandError("no activity")).OnBackPressed();
        }
    }
}
