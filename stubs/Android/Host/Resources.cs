// Part of the stand-in for the Android host: resource ids (from the app's Resource class), values
// (Resources/values/*.xml), and the inflation of Resources/layout and Resources/menu XML into views and menus.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    /// <summary>Constant name &lt;-&gt; int value of each nested class (Layout, Id, Menu, String, ...) of WELTEVIA.APP.Resource.</summary>
    internal static class ResIds
    {
        static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<string, Dictionary<int, string>> byId = new Dictionary<string, Dictionary<int, string>>();

        internal static void Load(Assembly app)
        {
            var resource = app.GetType("WELTEVIA.APP.Resource") ?? app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            if (resource == null) return;
            foreach (var kind in resource.GetNestedTypes())
            {
                var names = byName[kind.Name] = new Dictionary<string, int>();
                var ids = byId[kind.Name] = new Dictionary<int, string>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    int v = f.IsLiteral ? (int)f.GetRawConstantValue() : (int)f.GetValue(null);
                    names[f.Name] = v;
                    if (!ids.ContainsKey(v)) ids[v] = f.Name;
                }
            }
        }

        internal static int? Id(string kind, string name) =>
            byName.TryGetValue(kind, out var d) && d.TryGetValue(name, out var v) ? v : (int?)null;

        internal static string Name(string kind, int id) =>
            byId.TryGetValue(kind, out var d) && d.TryGetValue(id, out var n) ? n : null;
    }

    /// <summary>strings, string arrays and colours of Resources/values.</summary>
    internal static class Values
    {
        internal static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();
        internal static readonly Dictionary<string, string[]> Arrays = new Dictionary<string, string[]>();
        internal static readonly Dictionary<string, string> Colors = new Dictionary<string, string>();

        internal static void Load(string dir)
        {
            if (!Directory.Exists(dir)) return;
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
            {
                var doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                {
                    if (!(n is XmlElement e)) continue;
                    string name = e.GetAttribute("name");
                    switch (e.LocalName)
                    {
                        case "string": Strings[name] = Unescape(e.InnerText); break;
                        case "string-array": case "array": case "integer-array":
                            Arrays[name] = e.GetElementsByTagName("item").Cast<XmlElement>().Select(i => Resolve(Unescape(i.InnerText))).ToArray();
                            break;
                        case "color": Colors[name] = e.InnerText.Trim(); break;
                    }
                }
            }
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@");
        }

        /// <summary>"@string/x" to its text; anything else as it is.</summary>
        internal static string Resolve(string value)
        {
            if (value != null && value.StartsWith("@string/") && Strings.TryGetValue(value.Substring(8), out var s)) return s;
            return value;
        }
    }

    internal static class Inflater
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        const string AppNs = "http://schemas.android.com/apk/res-auto";

        static XmlElement Load(string folder, string kind, int id)
        {
            string name = ResIds.Name(kind, id) ?? throw new Android.Content.Res.Resources.NotFoundException(kind + " resource ID #0x" + id.ToString("x"));
            string dir = Path.Combine(Device.AppDir ?? ".", "Resources", folder);
            string file = Path.Combine(dir, name + ".xml");
            if (!File.Exists(file) && Directory.Exists(dir))
                file = Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) ?? file;
            if (!File.Exists(file)) throw new Android.Content.Res.Resources.NotFoundException("Resources/" + folder + "/" + name + ".xml");
            var doc = new XmlDocument();
            doc.Load(file);
            return doc.DocumentElement;
        }

        static string Attr(XmlElement e, string name)
        {
            string v = e.GetAttribute(name, AndroidNs);
            if (v == "") v = e.GetAttribute(name, AppNs);
            return v == "" ? null : v;
        }

        static int? RefId(string value, string kind)
        {
            if (value == null) return null;
            int slash = value.IndexOf('/');
            return slash < 0 ? null : ResIds.Id(kind, value.Substring(slash + 1));
        }

        internal static View Inflate(Context ctx, int layoutId, ViewGroup root, bool attach)
        {
            var el = Load("layout", "Layout", layoutId);
            if (el.LocalName == "merge")
            {
                // Android's LayoutInflater throws InflateException with this message; this stub
                // throws a plain Java.Lang.Exception instead.
                if (root == null || !attach) throw new Java.Lang.Exception("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(ctx, el, root);
                return root;
            }
            var v = Create(ctx, el, root);
            InflateChildren(ctx, el, v as ViewGroup);
            if (root != null && attach) { root.AddView(v); return root; }
            return v;
        }

        static void InflateChildren(Context ctx, XmlElement el, ViewGroup parent)
        {
            if (parent == null) return;
            foreach (XmlNode n in el.ChildNodes)
            {
                if (!(n is XmlElement c)) continue;
                // Android gives focus to the parent of a requestFocus element; this stub drops the
                // element and changes no focus.
                if (c.LocalName == "requestFocus") continue;
                if (c.LocalName == "include")
                {
                    int layout = RefId(c.GetAttribute("layout"), "Layout") ?? throw new Android.Content.Res.Resources.NotFoundException(c.GetAttribute("layout"));
                    int before = parent.ChildCount;
                    Inflate(ctx, layout, parent, true);
                    // Only id and visibility of the include element are copied onto the included
                    // root, while Android also applies its layout_width and layout_height when
                    // both are given.
                    if (parent.ChildCount == before + 1)
                    {
                        var v = parent.GetChildAt(before);
                        if (RefId(Attr(c, "id"), "Id") is int id) v.Id = id;
                        if (Attr(c, "visibility") is string vis) v.Visibility = Visibility(vis);
                    }
                    continue;
                }
                var child = Create(ctx, c, parent);
                parent.AddView(child);
                InflateChildren(ctx, c, child as ViewGroup);
            }
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        static Type ViewType(string tag)
        {
            lock (types)
            {
                if (types.TryGetValue(tag, out var t)) return t;
                var asm = typeof(View).Assembly;
                if (tag.Contains('.'))
                    t = asm.GetType(string.Join(".", tag.Split('.').Select(s => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1))))
                        ?? Device.App?.GetType(tag);
                else
                    t = asm.GetType("Android.Widget." + tag) ?? asm.GetType("Android.Views." + tag);
                if (t != null && (t.IsAbstract || !typeof(View).IsAssignableFrom(t) || t.GetConstructor(new[] { typeof(Context) }) == null)) t = null;
                return types[tag] = t;
            }
        }

        static ViewStates Visibility(string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        static int Size(string v, Context ctx)
        {
            if (v == null) return ViewGroup.LayoutParams.WrapContent;
            if (v == "match_parent" || v == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (v == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            float density = ctx.Resources.DisplayMetrics.Density;
            // Units such as in, mm and pt fall through to wrap_content here, and sp is scaled by
            // Density rather than by the font-scaled ScaledDensity that Android uses.
            foreach (var unit in new[] { "dip", "dp", "sp", "px" })
                if (v.EndsWith(unit) && float.TryParse(v.Substring(0, v.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
                    return (int)(unit == "px" ? f : f * density);
            return ViewGroup.LayoutParams.WrapContent;
        }

        /// <summary>One element: its view class (by name), id, texts, visibility, state and layout params.</summary>
        static View Create(Context ctx, XmlElement e, ViewGroup parent)
        {
            string tag = e.LocalName == "view" && e.GetAttribute("class") != "" ? e.GetAttribute("class") : e.LocalName;
            var type = ViewType(tag);
            View v;
            if (type != null) v = (View)Activator.CreateInstance(type, ctx);
            else if (e.ChildNodes.OfType<XmlElement>().Any() || tag.EndsWith("Layout") || tag.EndsWith("Group")) v = new GenericLayout(ctx);
            else if (Attr(e, "text") != null) v = new TextView(ctx);
            else v = new View(ctx);
            v.ClassName = tag.Substring(tag.LastIndexOf('.') + 1);

            if (RefId(Attr(e, "id"), "Id") is int id) v.Id = id;
            if (Attr(e, "visibility") is string vis) v.Visibility = Visibility(vis);
            if (Attr(e, "enabled") == "false") v.Enabled = false;
            v.LayoutGravity = Attr(e, "layout_gravity");
            int w = Size(Attr(e, "layout_width"), ctx), h = Size(Attr(e, "layout_height"), ctx);
            v.LayoutParameters = parent != null ? parent.NewLayoutParams(w, h) : new ViewGroup.LayoutParams(w, h);

            if (v is TextView tv)
            {
                if (Attr(e, "text") is string text) tv.Text = Values.Resolve(text);
                if (Attr(e, "hint") is string hint) tv.Hint = Values.Resolve(hint);
            }
            if (v is CompoundButton cb && Attr(e, "checked") == "true") cb.Checked = true;
            if (v is Android.Support.V7.Widget.Toolbar tb && Attr(e, "title") is string title) tb.Title = Values.Resolve(title);
            if (Attr(e, "entries") is string entries && entries.StartsWith("@array/") && Values.Arrays.TryGetValue(entries.Substring(7), out var items))
            {
                if (v is AbsSpinner sp) sp.Adapter = new ArrayAdapter<string>(ctx, 0, items);
                else if (v is AbsListView lv) lv.Adapter = new ArrayAdapter<string>(ctx, 0, items);
            }
            if (v is Android.Support.Design.Widget.NavigationView nav)
            {
                if (RefId(e.GetAttribute("headerLayout", AppNs), "Layout") is int header)
                {
                    var hv = Inflate(ctx, header, nav, false);
                    nav.AddView(hv);
                    nav.Headers.Add(hv);
                }
                if (RefId(e.GetAttribute("menu", AppNs), "Menu") is int menu) InflateMenu(ctx, menu, nav.menu);
            }
            return v;
        }

        internal static void InflateMenu(Context ctx, int menuId, Menu menu)
        {
            var el = Load("menu", "Menu", menuId);
            AddItems(ctx, el, menu, 0, null);
        }

        static void AddItems(Context ctx, XmlElement el, Menu menu, int groupId, string checkable)
        {
            foreach (XmlNode n in el.ChildNodes)
            {
                if (!(n is XmlElement c)) continue;
                if (c.LocalName == "group")
                {
                    AddItems(ctx, c, menu, RefId(Attr(c, "id"), "Id") ?? 0, Attr(c, "checkableBehavior"));
                    continue;
                }
                if (c.LocalName != "item") continue;
                var item = new MenuItem
                {
                    Id = RefId(Attr(c, "id"), "Id") ?? 0,
                    GroupId = groupId,
                    GroupCheckable = checkable,
                    Title = Values.Resolve(Attr(c, "title")) ?? "",
                    TitleCondensed = Values.Resolve(Attr(c, "titleCondensed")),
                    Checkable = Attr(c, "checkable") == "true" || (checkable != null && checkable != "none"),
                    Checked = Attr(c, "checked") == "true",
                    Visible = Attr(c, "visible") != "false",
                };
                if (RefId(Attr(c, "actionLayout"), "Layout") is int layout)
                    item.Action = LayoutInflater.From(ctx).Inflate(layout, null, false);
                menu.AddItem(item);
                foreach (XmlNode sub in c.ChildNodes)
                    if (sub is XmlElement s && s.LocalName == "menu") AddItems(ctx, s, menu, 0, null);
            }
        }
    }
}
