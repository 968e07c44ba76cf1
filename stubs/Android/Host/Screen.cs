// Part of the stand-in for the Android host: what is "on the screen" — the top window's views, printed as text by the
// console's "screen" command and searched by its other commands.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    /// <summary>
    /// Renders the top window as indented text lines for the console and walks view trees for
    /// lookups. Print shows the first present of an open context menu, the top dialog or the top
    /// activity; for an activity it also builds and prepares the options menu on each call.
    /// PrintTree prints only views with an id, non-empty text or an adapter view, and indents
    /// children only under printed ones. A hidden view is printed marked hidden, but its children
    /// are skipped. ShownChildren leaves out pager pages other than the current one and closed
    /// drawers; All, unlike AllShown, ignores both these filters and visibility.
    /// </summary>
    internal static class Screen
    {
        internal static IEnumerable<View> All(View root)
        {
            yield return root;
            foreach (var c in root.Children.ToList())
                foreach (var v in All(c)) yield return v;
        }

        /// <summary>The children a user sees: the current page of a pager, a drawer only while open.</summary>
        internal static IEnumerable<View> ShownChildren(View v)
        {
            foreach (var c in v.Children.ToList())
            {
                if (v is ViewPager pager && !pager.IsCurrentPage(c)) continue;
                if (v is DrawerLayout dl && !dl.Open && DrawerLayout.IsDrawer(c)) continue;
                yield return c;
            }
        }

        static bool Shown(View v) => v.Visibility == ViewStates.Visible;

        internal static IEnumerable<View> AllShown(View root)
        {
            if (!Shown(root)) yield break;
            yield return root;
            foreach (var c in ShownChildren(root))
                foreach (var v in AllShown(c)) yield return v;
        }

        /// <summary>The texts of the shown text views of a view (a list row), joined by " | ".</summary>
        internal static string Texts(View v) =>
            string.Join(" | ", AllShown(v).OfType<TextView>().Select(t => Text(t)).Where(t => t != ""));

        static string Text(View v)
        {
            switch (v)
            {
                case NumberPicker np: return np.Shown;
                case TextView tv: return Device.OneLine(tv.Text);
                case AbsSpinner sp: return sp.ChildCount > 0 ? Texts(sp.GetChildAt(0)) : "";
                case Android.Support.V7.Widget.Toolbar tb: return Device.OneLine(tb.Title);
                case TabLayout tl:
                    return string.Join(" | ", tl.Tabs.Select(t =>
                    {
                        string s = t.CustomView != null ? Texts(t.CustomView) : t.Text;
                        return tl.Pager != null && tl.Pager.CurrentItem == t.Position ? "*" + s + "*" : s;
                    }));
                default: return null;
            }
        }

        internal static string Name(View v) => v.Id != 0 ? ResIds.Name("Id", v.Id) ?? v.Id.ToString() : "-";

        static string Line(View v)
        {
            string line = Name(v) + " " + (v.ClassName ?? v.GetType().Name);
            string text = Text(v);
            if (text != null) line += " \"" + text + "\"";
            if (v is AdapterView list && !(v is AbsSpinner)) line += " " + list.Count + " rows";
            if (!Shown(v)) line += " hidden";
            if (!v.Enabled) line += " disabled";
            if (v is CompoundButton cb && cb.Checked) line += " checked";
            if (v is TextView t && t.Error != null) line += " error=\"" + Device.OneLine(t.Error) + "\"";
            return line;
        }

        static void PrintTree(View v, string indent)
        {
            bool important = v.Id != 0 || !string.IsNullOrEmpty(Text(v)) || v is AdapterView;
            if (important) Device.Print(indent + Line(v));
            if (!Shown(v)) return;
            string inner = important ? indent + "  " : indent;
            if (v is AdapterView list && !(v is AbsSpinner))
            {
                for (int i = 0; i < list.ChildCount; i++)
                {
                    string mark = list is AbsListView lv && lv.CheckedPositions.Contains(i) ? " checked" : "";
                    var row = list.GetChildAt(i);
                    string bg = row.BackgroundColor.ToArgb() != 0 ? " bg=" + row.BackgroundColor : "";
                    Device.Print(inner + "row " + i + ": " + Texts(row) + bg + mark);
                }
                return;
            }
            if (v is TabLayout || v is NumberPicker || v is AbsSpinner) return;
            if (v is NavigationView nav)
            {
                foreach (var c in ShownChildren(v)) PrintTree(c, inner);
                PrintMenu(nav.menu, inner);
                return;
            }
            foreach (var c in ShownChildren(v)) PrintTree(c, inner);
        }

        static void PrintMenu(Menu menu, string indent)
        {
            var items = menu.Items.Where(i => i.Visible).ToList();
            if (items.Count == 0) return;
            Device.Print(indent + "menu: " + string.Join(" | ", items.Select(i => Device.OneLine(i.Title) + (i.Checked ? " (checked)" : ""))));
            foreach (var i in items.Where(i => i.Action != null)) PrintTree(i.Action, indent + "  ");
        }

        /// <summary>Console "screen": the context menu or dialog on top, else the top activity with its fragments; a list row
        /// with a background colour set shows it as bg=#AARRGGBB.</summary>
        internal static void Print()
        {
            if (Activities.ContextMenu is Menu cm)
            {
                Device.Print("screen: context menu \"" + Device.OneLine(cm.HeaderTitle) + "\"");
                PrintMenu(cm, "  ");
                return;
            }
            var d = Activities.TopDialog;
            if (d != null)
            {
                Device.Print("screen: dialog \"" + Device.OneLine(d.Title) + "\"");
                if (d.Message != "") Device.Print("  message \"" + Device.OneLine(d.Message) + "\"");
                if (d is AlertDialog ad)
                {
                    var items = d.ChoiceItems;
                    if (items != null)
                        for (int i = 0; i < items.Length; i++)
                        {
                            bool on = ad.checkedItems != null ? ad.checkedItems[i] : ad.checkedItem == i;
                            Device.Print("  choice " + i + ": " + Device.OneLine(items[i]) + (on ? " checked" : ""));
                        }
                    foreach (var b in new[] { -1, -2, -3 })
                        if (ad.buttons.TryGetValue(b, out var kv)) Device.Print("  button \"" + kv.Key + "\"");
                    foreach (var c in ShownChildren(d.Window.Decor)) if (c != ad.list) PrintTree(c, "  ");
                }
                else foreach (var c in ShownChildren(d.Window.Decor)) PrintTree(c, "  ");
                return;
            }
            var a = Activities.Top;
            if (a == null) { Device.Print("screen: none"); return; }
            string title = a is Android.Support.V7.App.AppCompatActivity ac ? " \"" + Device.OneLine(ac.SupportActionBar.Title) + "\"" : "";
            Device.Print("screen: " + a.GetType().Name + title);
            foreach (var c in ShownChildren(a.Window.Decor)) PrintTree(c, "  ");
            PrintMenu(OptionsMenu(a), "  ");
        }

        /// <summary>The activity's options menu, made (OnCreateOptionsMenu) and prepared (OnPrepareOptionsMenu) as Android does before showing it.</summary>
        internal static Menu OptionsMenu(Activity a)
        {
            var menu = a.BuildOptionsMenu();
            if (a is Android.Support.V4.App.FragmentActivity fa) fa.PrepareOptionsMenu(menu);
            else a.OnPrepareOptionsMenu(menu);
            return menu;
        }
    }
}
