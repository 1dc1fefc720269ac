// Stand-in for Mono.Android's Android.Content, Android.Content.PM, Android.Content.Res and
// Android.OS types that the app names: contexts, intents, bundles, shared preferences on disk,
// package info from the manifest, and external storage under PHONE_DIR.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Handset;

namespace Android
{
    /// <summary>Android's own resources.</summary>
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Id
        {
            public const int Text1 = 16908308;
        }
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        ClearTask = 0x00008000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        internal static Phone Phone => Phone.Current;

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(Phone, name);

        public virtual PackageManager PackageManager => new PackageManager(Phone);

        public virtual string PackageName => PackageManager.Manifest.Attribute("package")?.Value;

        public virtual Resources Resources => new Resources(Phone);

        public virtual Context ApplicationContext => Android.App.Application.Context;

        /// <summary>
        /// Any name but the input method service gives null here, where Android returns its system
        /// services for names such as connectivity or location.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;

        /// <summary>
        /// From a context that is not an activity, this starts the activity with no caller and
        /// needs no NewTask flag, where Android requires that flag.
        /// </summary>
        public virtual void StartActivity(Intent intent) => Phone.StartActivity(this as Android.App.Activity, intent, -1);

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context { }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context context, Type type) { Component = type; }

        public Type Component { get; set; }
        public string Action { get; set; }
        public ActivityFlags Flags { get; set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public Java.Lang.Object GetParcelableExtra(string name) => extras.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;

        public override string ToString() => $"Intent {{ act={Action} cmp={Component?.Name} }}";
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        bool Contains(string key);
        IDictionary<string, object> All { get; }
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>PHONE_DIR/shared_prefs/NAME.xml, in Android's format.</summary>
    sealed class SharedPreferences : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var value = (string)e.Attribute("value");
                values[key] = e.Name.LocalName switch
                {
                    "string" => e.Value,
                    "boolean" => bool.Parse(value),
                    "int" => int.Parse(value),
                    "long" => long.Parse(value),
                    "float" => float.Parse(value, System.Globalization.CultureInfo.InvariantCulture),
                    _ => e.Value,
                };
            }
        }

        public static SharedPreferences Open(Phone phone, string name)
        {
            var file = Path.Combine(phone.Dir, "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(file, out var prefs)) open[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }

        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        /// <summary>
        /// A stored value of another type gives the default here, where Android throws a
        /// ClassCastException.
        /// </summary>
        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) && v is string s ? s : defValue; }
        public bool GetBoolean(string key, bool defValue) { lock (values) return values.TryGetValue(key, out var v) && v is bool b ? b : defValue; }
        public int GetInt(string key, int defValue) { lock (values) return values.TryGetValue(key, out var v) && v is int i ? i : defValue; }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Write()
        {
            XElement map;
            lock (values)
                map = new XElement("map", values.Select(kv => kv.Value switch
                {
                    string s => new XElement("string", new XAttribute("name", kv.Key), s),
                    bool b => new XElement("boolean", new XAttribute("name", kv.Key), new XAttribute("value", b ? "true" : "false")),
                    int i => new XElement("int", new XAttribute("name", kv.Key), new XAttribute("value", i)),
                    _ => new XElement(kv.Value.GetType().Name.ToLowerInvariant(), new XAttribute("name", kv.Key), new XAttribute("value", kv.Value)),
                }));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(file);
        }

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;

            public Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }

            public bool Commit()
            {
                lock (prefs.values)
                {
                    if (clear) prefs.values.Clear();
                    foreach (var kv in changes)
                    {
                        if (kv.Value == null) prefs.values.Remove(kv.Key);
                        else prefs.values[kv.Key] = kv.Value;
                    }
                }
                prefs.Write();
                return true;
            }

            /// <summary>
            /// Apply writes the file at once on the calling thread, as Commit does, where Android
            /// updates memory at once and writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum Permission { Granted = 0 }

    [Flags]
    public enum PackageInfoFlags { }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public string PackageName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Phone phone;

        internal PackageManager(Phone phone) { this.phone = phone; }

        internal XElement Manifest => XDocument.Load(Path.Combine(phone.AppDir, "Properties", "AndroidManifest.xml")).Root;

        /// <summary>
        /// The package name and flags are ignored and the app's own manifest is always read, where
        /// Android throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Manifest;
            return new PackageInfo
            {
                PackageName = (string)manifest.Attribute("package"),
                VersionName = (string)manifest.Attribute(AndroidNs + "versionName"),
            };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly Phone phone;

        internal Resources(Phone phone) { this.phone = phone; }

        /// <summary>
        /// Raw resources are looked up among the drawables here, where Android keeps them in
        /// res/raw.
        /// </summary>
        public Stream OpenRawResource(int id) => phone.Res.OpenDrawable(id);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.OS
{
    /// <summary>
    /// Holds nothing in this stub, unlike Android's Bundle, which stores key-value pairs.
    /// </summary>
    public class Bundle : Java.Lang.Object { }

    /// <summary>External storage is PHONE_DIR/sdcard.</summary>
    public static class Environment
    {
        public static string DirectoryDcim => "DCIM";

        public static Java.IO.File ExternalStorageDirectory => Dir(Phone.Current.SdCard);

        /// <summary>
        /// The directory is created here on each call, where Android returns the path without
        /// creating it.
        /// </summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => Dir(Path.Combine(Phone.Current.SdCard, type));

        static Java.IO.File Dir(string path)
        {
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
