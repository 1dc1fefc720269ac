// Stand-in for Mono.Android's Android.App types that the app names: activities and their
// lifecycle on the phone's stack, the application, and dialogs that stack over the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Handset;

namespace Android.App
{
    /// <summary>
    /// Imitates Android.App activities, the application and dialogs on a simulated phone: each
    /// activity hands its lifecycle, navigation and UI-thread posting to the Phone it was attached
    /// to, and a dialog adds itself to the current phone's dialog list on Show and leaves it on
    /// Dismiss.
    /// </summary>
    public enum Result { Canceled = 0 }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : ContextWrapper
    {
        Phone phone;
        View content;
        internal Activity ResultTo;
        internal int RequestCode;

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public bool IsFinishing { get; private set; }
        public Application Application => (Application)Android.App.Application.Context;
        public Window Window { get; } = new Window();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        ActivityAttribute Attribute => (ActivityAttribute)System.Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));
        internal bool NoHistory => Attribute?.NoHistory == true;
        internal bool Landscape => Attribute?.ScreenOrientation == ScreenOrientation.Landscape;
        public View ContentView => content;

        internal void Attach(Phone phone, Intent intent, Activity resultTo, int requestCode)
        {
            this.phone = phone;
            Intent = intent;
            ResultTo = resultTo;
            RequestCode = requestCode;
        }

        internal void MarkFinishing() => IsFinishing = true;
        internal void DoCreate() => OnCreate(null);
        internal void DoResume() { OnStart(); OnResume(); }
        internal void DoPause() { OnPause(); OnStop(); }
        internal void DoDestroy() => OnDestroy();
        internal void DeliverNewIntent(Intent intent) { OnPause(); OnNewIntent(intent); OnResume(); }
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal void OnBackPressedInternal() => OnBackPressed();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Always returns true and requests nothing, unlike Android, which throws if a feature is
        /// requested after content has been added.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures feature) => true;

        public void SetContentView(int layoutResId) => SetContentView(phone.Res.Inflate(layoutResId, this));

        public void SetContentView(View view)
        {
            content = view;
            // Every view gets a fixed 720 by 1280 size, or 1280 by 720 when the activity attribute
            // asks for landscape, unlike Android, which measures and lays out views against the
            // actual screen.
            int w = Landscape ? 1280 : 720, h = Landscape ? 720 : 1280;
            foreach (var v in view.Descendants()) v.SetSize(w, h);
            phone.Post(() => { if (content == view) view.ViewTreeObserver.RaiseGlobalLayout(); });
        }

        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        public View FindViewById(int id) => content?.FindViewById<View>(id);

        public void RunOnUiThread(Action action)
        {
            if (phone.OnUiThread) action();
            else phone.Post(action);
        }

        public void Finish() => phone.Finish(this);

        public void FinishAffinity() => phone.FinishAll();

        public void StartActivityForResult(Intent intent, int requestCode) => phone.StartActivity(this, intent, requestCode);

        public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);

        /// <summary>
        /// The body is empty here, so no transition animation is applied, unlike Android, which
        /// uses the given animations for the next activity switch.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
    }

    public class Dialog : Java.Lang.Object
    {
        protected readonly Context Context;
        View content;

        public Dialog(Context context)
        {
            // As on Android, a dialog's handler needs the looper of the thread that makes it.
            if (!Phone.Current.OnUiThread) throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()");
            Context = context;
        }

        public Activity Owner => Context as Activity;
        public bool Cancelable { get; private set; } = true;
        public bool IsShowing { get; private set; }
        public string Title { get; protected set; }
        public Window Window { get; } = new Window();
        public View ContentView => content;

        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetTitle(string title) => Title = title;

        public void SetContentView(View view)
        {
            content = view;
            // The size is fixed at 720 by 1280 whatever the owner's orientation, unlike Android,
            // which lays the dialog out against the screen.
            foreach (var v in view.Descendants()) v.SetSize(720, 1280);
        }

        public void SetContentView(int layoutResId) => SetContentView(LayoutInflater.From(Context).Inflate(layoutResId, null));

        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        public virtual void Show()
        {
            var phone = Phone.Current;
            if (IsShowing) return;
            IsShowing = true;
            lock (phone.Dialogs) phone.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            var phone = Phone.Current;
            if (!IsShowing) return;
            IsShowing = false;
            lock (phone.Dialogs) phone.Dialogs.Remove(this);
        }

        /// <summary>
        /// Unlike Android, where Hide only makes the window invisible and keeps the dialog showing,
        /// this removes the dialog as Dismiss does.
        /// </summary>
        public void Hide() => Dismiss();

        /// <summary>
        /// Unlike Android, this raises no cancel notification and only dismisses the dialog.
        /// </summary>
        public void Cancel() => Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    /// <summary>A dialog with a title, message, view and up to three buttons.</summary>
    public class AlertDialog : Dialog
    {
        internal readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Handler)> Buttons =
            new List<(string, int, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; internal set; }
        public View View { get; internal set; }

        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => View = view;

        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.RemoveAll(b => b.Which == which);
            Buttons.Add((text, which, handler));
        }

        public string[] ButtonTexts => Buttons.Select(b => b.Text).ToArray();

        /// <summary>A button press runs its handler and dismisses the dialog.</summary>
        public void Press(string text)
        {
            var button = Buttons.First(b => string.Equals(b.Text, text, StringComparison.OrdinalIgnoreCase));
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
            Dismiss();
        }

        public class Builder
        {
            protected readonly Context context;
            protected string title, message;
            protected View view;
            protected int viewId;
            protected bool cancelable = true;
            protected readonly List<(string, int, EventHandler<DialogClickEventArgs>)> buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetView(int layoutResId) { viewId = layoutResId; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, -1, handler)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, -2, handler)); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, -3, handler)); return this; }

            protected virtual AlertDialog NewDialog() => new AlertDialog(context);

            public AlertDialog Create()
            {
                var dialog = NewDialog();
                dialog.Title = title;
                dialog.Message = message;
                dialog.View = view ?? (viewId != 0 ? LayoutInflater.From(context).Inflate(viewId, null) : null);
                if (dialog.View != null) foreach (var v in dialog.View.Descendants()) v.SetSize(720, 1280);
                dialog.SetCancelable(cancelable);
                foreach (var (text, which, handler) in buttons) dialog.SetButton(which, text, handler);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public ProgressDialogStyle Style { get; private set; }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }

        public void SetProgressStyle(ProgressDialogStyle style) => Style = style;

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate = false, bool cancelable = false)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message, Indeterminate = indeterminate };
            dialog.SetCancelable(cancelable);
            dialog.Show();
            return dialog;
        }
    }
}
