// Stand-in for Mono.Android's Android.Widget types that the app names: text, buttons, images,
// compound buttons, seek and progress bars, layouts, adapter views with their adapters, toasts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Handset;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// Throws on any thread other than the UI thread, whereas Android throws only on a thread
        /// that has no prepared Looper.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) =>
            Phone.Current.OnUiThread ? new Toast(text) : throw new Java.Lang.RuntimeException("Can't toast on a thread that has not called Looper.prepare()");

        public void Show() => Phone.Current.Toast(text);
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => text;
            set
            {
                var old = text;
                text = value ?? "";
                // Raises TextChanged only when the new text differs from the old, while Android's
                // setText notifies its text watchers on every call, even with the same text; a
                // null value is stored here as the empty string.
                if (old != text) TextChanged?.Invoke(this, new TextChangedEventArgs(text));
            }
        }

        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        public float TextSize { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>
        /// Text colour, typeface and all-caps calls change nothing in this stub, whereas Android
        /// applies each of them to how the text is drawn.
        /// </summary>
        public void SetTextColor(Color color) { }
        /// <summary>
        /// The unit is ignored and the size is stored as given, whereas Android converts it to
        /// pixels, so for units other than pixels TextSize here differs from what Android reports.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetRawInputType(InputTypes type) => InputType = type;
        public void SetAllCaps(bool allCaps) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            // A disabled button returns false here without toggling; Android's performClick
            // toggles and runs the click listener even on a disabled view, and returns true only
            // when a listener handled the click, unlike the fixed true below.
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>The drawable resource shown, by name; null when a bitmap is shown.</summary>
        public string DrawableName { get; set; }
        public Bitmap Bitmap { get; private set; }

        public void SetImageResource(int resId)
        {
            DrawableName = Phone.Current.Res.Name("Drawable", resId);
            Bitmap = null;
        }

        public void SetImageBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
            DrawableName = null;
        }

        /// <summary>
        /// Scale type and view-bound adjustment are dropped in this stub, whereas Android uses them
        /// to size and place the image.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
        public void SetAdjustViewBounds(bool adjustViewBounds) { }

        public enum ScaleType { FitCenter, Center, FitXy }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public int Max { get; set; } = 100;
        /// <summary>
        /// Stored unclamped in this stub, unlike Android's ProgressBar, which keeps progress
        /// between its minimum and Max.
        /// </summary>
        public virtual int Progress { get; set; }
    }

    public class SeekBar : ProgressBar
    {
        int progress;

        public SeekBar(Context context) : base(context) { }

        public override int Progress
        {
            get => progress;
            set
            {
                value = Math.Max(0, Math.Min(Max, value));
                if (value == progress) return;
                progress = value;
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, false));
            }
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>The user drags the thumb to value.</summary>
        public void Seek(int value)
        {
            value = Math.Max(0, Math.Min(Max, value));
            if (value != progress)
            {
                progress = value;
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, true));
            }
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public GravityFlags Gravity { get; set; }
            public float Weight { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The rule is discarded here, so placement rules have no effect, unlike Android's
            /// RelativeLayout.
            /// </summary>
            public void AddRule(LayoutRules verb) { }
        }
    }

    public enum LayoutRules { AlignParentRight = 11 }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    // ---- adapters ----

    public interface IAdapter
    {
        int Count { get; }
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        event EventHandler Changed;
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        protected BaseAdapter() { }
        protected BaseAdapter(Context context) { }

        public abstract int Count { get; }
        public virtual Java.Lang.Object GetItem(int position) => null;
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public event EventHandler Changed;

        public void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        protected readonly IList items;

        public ArrayAdapter(Context context, int resource, IList items)
        {
            this.context = context;
            this.resource = resource;
            this.items = items;
        }

        public override int Count => items.Count;
        public override long GetItemId(int position) => position;
        public override Java.Lang.Object GetItem(int position) =>
            items[position] is int n ? new Java.Lang.Integer(n) : new Java.Lang.String(items[position]?.ToString());

        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View convertView, ViewGroup parent) => Row(resource, position, convertView);

        View Row(int layout, int position, View convertView)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(layout, null, false);
            // For a layout that is not itself a TextView this stub falls back to the child with id
            // Text1, whereas Android's ArrayAdapter built without a text view id throws an
            // IllegalStateException for such a layout.
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> items) : base(context, resource, (IList)items.ToList()) { }
        public ArrayAdapter(Context context, int resource, T[] items) : base(context, resource, items) { }

        public T GetItem(int position) => (T)items[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        readonly Dictionary<int, View> rows = new Dictionary<int, View>();
        IAdapter adapter;

        protected AdapterView(Context context) : base(context) { }

        public IAdapter RawAdapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= OnChanged;
                adapter = value;
                rows.Clear();
                if (adapter != null) adapter.Changed += OnChanged;
                AdapterSet();
            }
        }

        protected virtual void AdapterSet() { }

        void OnChanged(object sender, EventArgs e) => rows.Clear();

        public int Count => adapter?.Count ?? 0;

        /// <summary>The view of row position, as the adapter makes it.</summary>
        public View Row(int position)
        {
            if (!rows.TryGetValue(position, out var row))
            {
                row = adapter.GetView(position, null, this);
                foreach (var v in row.Descendants()) v.SetSize(Width, Height);
                rows[position] = row;
            }
            return row;
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The user taps row position.</summary>
        public void ClickItem(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Row(position), position, adapter.GetItemId(position)));
        }


        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }

        public T Adapter
        {
            get => (T)RawAdapter;
            set => RawAdapter = value;
        }
    }

    public class ListView : AdapterView<IListAdapter>
    {
        public ListView(Context context) : base(context) { }
    }

    public class GridView : AdapterView<IListAdapter>
    {
        public GridView(Context context) : base(context) { }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        public Spinner(Context context) : base(context) { }

        public int SelectedItemPosition { get; private set; } = -1;

        public Java.Lang.Object SelectedItem => SelectedItemPosition < 0 ? null : (RawAdapter as BaseAdapter)?.GetItem(SelectedItemPosition);

        /// <summary>Android selects the first entry when an adapter is set.</summary>
        protected override void AdapterSet() => SelectedItemPosition = Count > 0 ? 0 : -1;

        public void SetSelection(int position)
        {
            if (position >= 0 && position < Count) SelectedItemPosition = position;
        }
    }
}
