// Stand-in for Mono.Android's Android.Views types that the app names: views and their events,
// view groups, the layout inflater over the app's Resources/layout, windows and touch events.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Handset;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Center = 17 }

    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400 }

    public enum MotionEventActions { Down = 0, Up = 1 }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; X = x; Y = y; }
        public MotionEventActions Action { get; }
        public float X { get; }
        public float Y { get; }
        public float GetX() => X;
        public float GetY() => Y;
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        internal void RaiseGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// True by default for every view here; on Android a plain View starts out not clickable.
        /// </summary>
        public bool Clickable { get; set; } = true;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        readonly ViewTreeObserver observer = new ViewTreeObserver();
        // As on Android, every view of a hierarchy shares its root's observer.
        public ViewTreeObserver ViewTreeObserver => Parent?.ViewTreeObserver ?? observer;
        public int Width { get; private set; }
        public int Height { get; private set; }
        /// <summary>
        /// The view itself stands as the token; on Android it is the window's binder token, null
        /// while the view is detached.
        /// </summary>
        public Java.Lang.Object WindowToken => this;

        internal void SetSize(int width, int height) { Width = width; Height = height; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public virtual bool PerformClick()
        {
            // Android's performClick calls a set listener even on a disabled view; this stub
            // returns false for a disabled one.
            if (!Enabled || Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up) return PerformClick();
            return false;
        }

        /// <summary>
        /// These three do nothing here; on Android they change the view's background and padding.
        /// </summary>
        public void SetBackgroundResource(int resid) { }
        public void SetBackgroundColor(Color color) { }
        public void SetPadding(int left, int top, int right, int bottom) { }
        /// <summary>
        /// Always true here; Android returns false when the view can't take focus.
        /// </summary>
        public bool RequestFocus() => true;

        public T FindViewById<T>(int id) where T : View => (T)Descendants().FirstOrDefault(v => v.Id == id);

        public View FindViewById(int id) => FindViewById<View>(id);

        /// <summary>This view and every view under it, depth first.</summary>
        public IEnumerable<View> Descendants()
        {
            yield return this;
            if (this is ViewGroup group)
                foreach (var child in group.Children.ToList())
                    foreach (var v in child.Descendants()) yield return v;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public IReadOnlyList<View> Children => children;

        public virtual void AddView(View child)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            children.Add(child);
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child)) child.Parent = null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            /// <summary>
            /// The width and height are dropped here; Android keeps them in the Width and Height
            /// fields.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// Margins are dropped here; Android stores them.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Phone.Current.Res.Inflate(resource, context);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }

    public enum ShowFlags { Forced = 2 }

    /// <summary>The phone has no soft keyboard: these calls do nothing.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Java.Lang.Object windowToken, HideSoftInputFlags flags) => false;
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
    }
}
