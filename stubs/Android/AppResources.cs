// Stand-in for Android's resource table: the app's Resource class names the ids, and the files
// under Resources/ beside the app are its layouts and drawables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Handset
{
    public sealed class AppResources
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly string dir;
        readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, string>> byValue = new Dictionary<string, Dictionary<int, string>>();

        public AppResources(Assembly app, string appDir)
        {
            dir = Path.Combine(appDir, "Resources");
            var designer = app.GetCustomAttribute<ResourceDesignerAttribute>();
            var resource = designer == null ? null : app.GetType(designer.FullName);
            foreach (var kind in new[] { "Id", "Layout", "Drawable" })
            {
                var type = resource?.GetNestedType(kind);
                var fields = type == null ? new FieldInfo[0] : type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToArray();
                byName[kind] = fields.GroupBy(f => f.Name).ToDictionary(g => g.Key, g => (int)g.First().GetValue(null));
                byValue[kind] = fields.GroupBy(f => (int)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name);
            }
            byName["Id"]["text1"] = Android.Resource.Id.Text1;
            byValue["Id"][Android.Resource.Id.Text1] = "text1";
        }

        public int Id(string name) => byName["Id"].TryGetValue(name, out var id) ? id : 0;

        public string IdName(int id) => byValue["Id"].TryGetValue(id, out var n) ? n : null;

        public string Name(string kind, int id) => byValue[kind].TryGetValue(id, out var n) ? n : null;

        string LayoutFile(int layoutId)
        {
            var name = Name("Layout", layoutId);
            if (layoutId == Android.Resource.Layout.SimpleSpinnerDropDownItem || layoutId == Android.Resource.Layout.SimpleSpinnerItem
                || layoutId == Android.Resource.Layout.SimpleListItem1)
                return null;
            var file = name == null ? null : Path.Combine(dir, "layout", name + ".xml");
            if (file != null && File.Exists(file)) return file;
            // Item layouts may sit among the drawables.
            name ??= Name("Drawable", layoutId);
            file = name == null ? null : Path.Combine(dir, "drawable", name + ".xml");
            if (file != null && File.Exists(file)) return file;
            throw new InflateException($"Binary XML file: layout resource 0x{layoutId:x} ({name ?? "unknown"}) not found");
        }

        /// <summary>
        /// The three built-in list and spinner layouts become a bare TextView with id text1 here,
        /// where Android inflates them from its own XML, which also sets their text style and
        /// padding.
        /// </summary>
        public View Inflate(int layoutId, Context context)
        {
            var file = LayoutFile(layoutId);
            if (file == null) return new Android.Widget.TextView(context) { Id = Android.Resource.Id.Text1 };
            return Build(XDocument.Load(file).Root, context, Path.GetFileNameWithoutExtension(file));
        }

        View Build(XElement element, Context context, string layout)
        {
            var type = ViewType(element.Name.LocalName)
                ?? throw new InflateException($"Binary XML file {layout}: Error inflating class {element.Name.LocalName}");
            View view;
            try
            {
                // Views are built with the constructor taking only a Context, unlike Android's
                // LayoutInflater, which calls the one taking a Context and an attribute set, so a
                // view class with only that constructor fails here.
                view = (View)Activator.CreateInstance(type, context);
            }
            catch (MissingMethodException)
            {
                throw new InflateException($"Binary XML file {layout}: Error inflating class {element.Name.LocalName}");
            }
            // Only id, text, hint, src, orientation and visibility are read; every other
            // attribute, such as sizes, margins or click handlers, is ignored, unlike Android.
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                var name = id.Substring(id.IndexOf('/') + 1);
                view.Id = id.StartsWith("@android:") && name == "text1" ? Android.Resource.Id.Text1 : Id(name);
            }
            if (view is Android.Widget.TextView text)
            {
                text.Text = (string)element.Attribute(AndroidNs + "text") ?? text.Text;
                text.Hint = (string)element.Attribute(AndroidNs + "hint");
            }
            var src = (string)element.Attribute(AndroidNs + "src");
            if (src != null && view is Android.Widget.ImageView image && src.StartsWith("@drawable/"))
                image.DrawableName = src.Substring("@drawable/".Length);
            var orientation = (string)element.Attribute(AndroidNs + "orientation");
            if (orientation != null && view is Android.Widget.LinearLayout linear)
                linear.Orientation = orientation == "horizontal" ? Android.Widget.Orientation.Horizontal : Android.Widget.Orientation.Vertical;
            switch ((string)element.Attribute(AndroidNs + "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            foreach (var child in element.Elements())
            {
                if (view is ViewGroup group) group.AddView(Build(child, context, layout));
                else throw new InflateException($"Binary XML file {layout}: {element.Name.LocalName} cannot hold children");
            }
            return view;
        }

        static Type ViewType(string name)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            var candidates = name.Contains('.')
                ? new[] { name }
                : new[] { "Android.Widget." + name, "Android.Views." + name };
            foreach (var candidate in candidates)
                foreach (var assembly in assemblies)
                {
                    // The class name is matched ignoring case, unlike Android, where a tag naming
                    // a class in the wrong case fails to inflate.
                    var type = assembly.GetType(candidate, false, true);
                    if (type != null && typeof(View).IsAssignableFrom(type)) return type;
                }
            return null;
        }

        public Stream OpenDrawable(int id)
        {
            var name = Name("Drawable", id);
            var file = name == null ? null : Directory.EnumerateFiles(Path.Combine(dir, "drawable"), name + ".*").FirstOrDefault();
            if (file == null) throw new Android.Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x}");
            return File.OpenRead(file);
        }
    }
}
