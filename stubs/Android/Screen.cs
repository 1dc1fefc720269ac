// Part of the phone stand-in: prints what the user sees and carries out the user's commands
// (the console phone and the tests drive the app through these).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Handset
{
    public sealed class CommandException : Exception
    {
        public CommandException(string message) : base(message) { }
    }

    public sealed partial class Phone
    {
        readonly List<View> numbered = new List<View>();
        int toastsShown, crashesShown, trackedShown;
        public readonly List<string> Tracked = new List<string>();

        public void Track(string error)
        {
            lock (Tracked) Tracked.Add(error);
        }

        /// <summary>The screen as text; numbers the shown views for #n.</summary>
        public string Screen() => Run(() =>
        {
            var sb = new StringBuilder();
            numbered.Clear();
            var top = Top;
            sb.AppendLine(Closed || top == null ? "== (app closed) ==" : $"== {top.GetType().Name} ==");
            if (top?.ContentView != null) Print(sb, top.ContentView, "");
            var dialog = TopDialog;
            if (dialog != null)
            {
                sb.AppendLine($"-- dialog{(dialog.Title is { Length: > 0 } t ? ": " + t : "")} --");
                if (dialog is AlertDialog alert)
                {
                    if (!string.IsNullOrEmpty(alert.Message)) sb.AppendLine("   " + alert.Message);
                    if (alert.View != null) Print(sb, alert.View, "");
                    if (alert.Buttons.Count > 0) sb.AppendLine("   buttons: " + string.Join(" ", alert.ButtonTexts.Select(b => $"[{b}]")));
                }
                if (dialog.ContentView != null) Print(sb, dialog.ContentView, "");
            }
            lock (Toasts)
            {
                foreach (var toast in Toasts.Skip(toastsShown)) sb.AppendLine($"toast: {toast}");
                toastsShown = Toasts.Count;
            }
            lock (Tracked)
            {
                foreach (var e in Tracked.Skip(trackedShown)) sb.AppendLine($"TrackError: {e}");
                trackedShown = Tracked.Count;
            }
            lock (Crashes)
            {
                foreach (var e in Crashes.Skip(crashesShown)) sb.AppendLine($"CRASH: {e}");
                crashesShown = Crashes.Count;
            }
            return sb.ToString();
        });

        void Print(StringBuilder sb, View view, string indent)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var name = view.Id > 0 ? Res.IdName(view.Id) : null;
            var plain = view.GetType() == typeof(LinearLayout) || view.GetType() == typeof(RelativeLayout) || view.GetType() == typeof(FrameLayout)
                || view.GetType() == typeof(ScrollView) || view.GetType() == typeof(TableLayout) || view.GetType() == typeof(View);
            if (!plain || name != null)
            {
                numbered.Add(view);
                sb.AppendLine($"{indent}#{numbered.Count} {name ?? "-"} {view.GetType().Name}{Describe(view)}{(view.Enabled ? "" : " (disabled)")}");
            }
            if (view is AdapterView list && list.RawAdapter != null && !(view is Spinner))
            {
                for (int i = 0; i < list.Count; i++)
                    sb.AppendLine($"{indent}   row {i}: {RowText(list.Row(i))}");
            }
            else if (view is ViewGroup group)
            {
                foreach (var child in group.Children) Print(sb, child, indent + (plain && name == null ? "" : "  "));
            }
        }

        static string RowText(View row) => string.Join(" | ", row.Descendants()
            .Where(v => v.Visibility == ViewStates.Visible && (v is TextView || v is ImageView || v is CompoundButton))
            .Select(v => Describe(v).Trim()).Where(s => s.Length > 0));

        static string Describe(View view)
        {
            switch (view)
            {
                case CompoundButton c: return $" [{(c.Checked ? "x" : " ")}] \"{c.Text}\"";
                case TextView t: return $" \"{t.Text}\"" + (string.IsNullOrEmpty(t.Hint) || t.Text.Length > 0 ? "" : $" (hint: {t.Hint})");
                case ImageView i: return i.Bitmap != null ? $" bitmap {i.Bitmap.Width}x{i.Bitmap.Height}" : i.DrawableName != null ? $" @{i.DrawableName}" : "";
                case Spinner s:
                    var entries = Enumerable.Range(0, s.Count).Select(n => RowText(s.Row(n)));
                    return $" [{string.Join(", ", entries)}] chosen {s.SelectedItemPosition}" + (s.SelectedItemPosition >= 0 ? $" {RowText(s.Row(s.SelectedItemPosition))}" : "");
                case SeekBar b: return $" {b.Progress}/{b.Max}";
                case ProgressBar p: return p.Indeterminate ? " (spinning)" : $" {p.Progress}/{p.Max}";
            }
            var describe = view.GetType().GetMethod("Describe", Type.EmptyTypes);
            return describe != null && describe.DeclaringType != typeof(View) ? " " + describe.Invoke(view, null) : "";
        }

        View Find(string name, bool touch = true)
        {
            var dialog = TopDialog;
            var roots = dialog != null ? new[] { (dialog as AlertDialog)?.View, dialog.ContentView } : new[] { Top?.ContentView };
            View view;
            if (name.StartsWith("#") && int.TryParse(name.Substring(1), out var n))
                view = n >= 1 && n <= numbered.Count ? numbered[n - 1] : throw new CommandException($"no view {name} on the screen");
            else
            {
                var id = Res.Id(name);
                if (id == 0) throw new CommandException($"no id {name}");
                view = roots.Concat(new[] { Top?.ContentView }).Where(r => r != null).Select(r => r.FindViewById<View>(id)).FirstOrDefault(v => v != null)
                    ?? throw new CommandException($"{name} is not on the screen");
            }
            // A dialog is modal: what lies under it can't be reached.
            if (touch && !roots.Any(r => r != null && r.Descendants().Contains(view))) throw new CommandException($"{name} is under the dialog");
            return view;
        }

        T Find<T>(string name, bool touch = true) where T : View =>
            Find(name, touch) as T ?? throw new CommandException($"{name} is not a {typeof(T).Name}");

        /// <summary>Carries out one command and answers with what to print (the screen, after the app is idle).</summary>
        public string Command(string line)
        {
            if (line.Trim() == "quit") return "";
            var parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            string Rest(int from) => string.Join(' ', line.Trim().Split(' ', from + 1, StringSplitOptions.RemoveEmptyEntries).Skip(from));
            string note = null;
            try
            {
                switch (parts[0])
                {
                    case "screen": break;
                    case "type": Run(() => { var e = Find<EditText>(parts[1]); if (e.Enabled) e.Text = Rest(2); else note = $"{parts[1]} is disabled"; }); break;
                    case "click":
                        // As Android dispatches a tap: an enabled view that does not take it passes it to its parent.
                        Run(() =>
                        {
                            var v = Find(parts[1]);
                            while (v != null && v.Enabled && !(v.Clickable && v.PerformClick())) v = v.Parent;
                            if (v == null || !v.Enabled) note = $"{parts[1]} does nothing";
                        });
                        break;
                    case "item": Run(() => Find<AdapterView>(parts[1]).ClickItem(int.Parse(parts[2]))); break;
                    case "select": Run(() => Find<Spinner>(parts[1]).SetSelection(int.Parse(parts[2]))); break;
                    case "check": Run(() => Find<CompoundButton>(parts[1]).PerformClick()); break;
                    case "seek": Run(() => Find<SeekBar>(parts[1]).Seek(int.Parse(parts[2]))); break;
                    case "touch":
                        // Only an Up event is sent, with no Down before it, unlike a real tap on
                        // Android, which delivers a Down first; a touch handler that waits for
                        // Down before acting on Up gets nothing from this command.
                        Run(() => Find(parts[1]).DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, float.Parse(parts[2]), float.Parse(parts[3]))));
                        break;
                    case "press":
                        Run(() =>
                        {
                            var alert = TopDialog as AlertDialog ?? throw new CommandException("no dialog is open");
                            if (alert.ButtonTexts.Contains(Rest(1), StringComparer.OrdinalIgnoreCase)) alert.Press(Rest(1));
                            else throw new CommandException($"no button {Rest(1)}");
                        });
                        break;
                    case "back": Back(); break;
                    case "camera":
                        var image = Path.GetFullPath(Rest(1));
                        if (!File.Exists(image)) throw new CommandException($"no file {image}");
                        lock (Camera) Camera.Enqueue(image);
                        break;
                    case "tag":
                        var dump = Path.GetFullPath(Rest(1));
                        if (!File.Exists(dump)) throw new CommandException($"no file {dump}");
                        if (!HoldTag(dump)) note = "nothing reads the tag";
                        break;
                    case "network": Network = parts[1] is "wifi" or "cellular" or "off" ? parts[1] : throw new CommandException("network wifi|cellular|off"); break;
                    case "nfc": Nfc = parts[1] is "on" or "off" or "none" ? parts[1] : throw new CommandException("nfc on|off|none"); break;
                    case "start":
                        var type = App.GetTypes().FirstOrDefault(t => t.Name == parts[1] && typeof(Activity).IsAssignableFrom(t))
                            ?? throw new CommandException($"no activity {parts[1]}");
                        StartActivity(null, new Android.Content.Intent(Application, type), -1);
                        break;
                    case "save":
                        Run(() =>
                        {
                            var bitmap = Find<ImageView>(parts[1], false).Bitmap ?? throw new CommandException($"{parts[1]} shows no bitmap");
                            using var file = File.Create(Rest(2));
                            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, file);
                        });
                        break;
                    default: return $"unknown command: {parts[0]}\n";
                }
            }
            catch (CommandException e)
            {
                note = e.Message;
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
            {
                note = "usage: " + line;
            }
            catch (Exception e)
            {
                lock (Crashes) Crashes.Add(e.ToString());
            }
            WaitIdle();
            return (note == null ? "" : $"! {note}\n") + Screen();
        }
    }
}
