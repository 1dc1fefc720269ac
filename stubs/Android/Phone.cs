// Stand-in for the Android device and system: boots the app, runs its UI thread and activity
// stack, and holds the phone's devices (network, camera, NFC) and what the user sees.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using Activity = Android.App.Activity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using Android.App;
using Android.Content;

namespace Handset
{
    public sealed partial class Phone : IDisposable
    {
        public static Phone Current { get; private set; }

        public string Dir { get; }
        public Assembly App { get; }
        public string AppDir { get; }
        public AppResources Res { get; }
        public Application Application { get; private set; }

        public readonly List<Activity> Stack = new List<Activity>();
        public readonly List<Dialog> Dialogs = new List<Dialog>();
        public readonly List<string> Toasts = new List<string>();
        public readonly List<string> Crashes = new List<string>();
        public readonly Queue<string> Camera = new Queue<string>();
        public bool Closed { get; private set; }
        public Activity Top => Stack.LastOrDefault(a => !a.IsFinishing);

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread ui;
        readonly ActivityListener http;
        readonly TaskWatch tasks = new TaskWatch();
        int working, requests;
        long lastActivity;
        readonly Dictionary<string, string> settings;

        Phone(Assembly app, string dir)
        {
            App = app;
            AppDir = Path.GetDirectoryName(app.Location);
            Dir = Path.GetFullPath(dir);
            Directory.CreateDirectory(Dir);
            Res = new AppResources(app, AppDir);
            settings = File.Exists(SettingsFile)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(SettingsFile))
                : new Dictionary<string, string> { ["network"] = "wifi", ["nfc"] = "on" };
            http = new ActivityListener
            {
                ShouldListenTo = s => s.Name == "System.Net.Http",
                Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
                ActivityStarted = _ => { Interlocked.Increment(ref requests); Touch(); },
                ActivityStopped = _ => { Interlocked.Decrement(ref requests); Touch(); },
            };
            ActivitySource.AddActivityListener(http);
            tasks.Touch = Touch;
            ui = new Thread(Loop) { IsBackground = true, Name = "main" };
            ui.Start();
        }

        /// <summary>Boots the app: starts its activity marked MainLauncher.</summary>
        public static Phone Boot(Assembly app, string dir = null)
        {
            Current?.Dispose();
            var phone = new Phone(app, dir ?? System.Environment.GetEnvironmentVariable("PHONE_DIR") ?? "phone");
            Current = phone;
            phone.Run(() =>
            {
                phone.Application = new Application();
                Application.Context = phone.Application;
            });
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            phone.StartActivity(null, new Intent(phone.Application, launcher), -1);
            return phone;
        }

        string SettingsFile => Path.Combine(Dir, "device.json");

        void SaveSettings() => File.WriteAllText(SettingsFile, JsonSerializer.Serialize(settings));

        /// <summary>wifi, cellular or off.</summary>
        public string Network
        {
            get => settings["network"];
            set { settings["network"] = value; SaveSettings(); }
        }

        /// <summary>on, off or none.</summary>
        public string Nfc
        {
            get => settings["nfc"];
            set { settings["nfc"] = value; SaveSettings(); }
        }

        public string SdCard => Path.Combine(Dir, "sdcard");

        /// <summary>The next image the camera takes, or null when nothing is queued.</summary>
        public string TakePicture()
        {
            lock (Camera) return Camera.Count > 0 ? Camera.Dequeue() : null;
        }

        public (Activity Activity, PendingIntent Intent) NfcDispatch { get; set; }

        /// <summary>Holds a tag (a Mifare Classic dump file) to the phone; false when nothing takes it.</summary>
        public bool HoldTag(string file) => Run(() =>
        {
            var (activity, pending) = NfcDispatch;
            if (Nfc != "on" || activity == null || activity != Top) return false;
            var intent = new Intent(Android.Nfc.NfcAdapter.ActionTagDiscovered) { Component = pending.Intent.Component, Flags = pending.Intent.Flags };
            intent.PutExtra(Android.Nfc.NfcAdapter.ExtraTag, new Android.Nfc.Tag(File.ReadAllBytes(file)));
            activity.DeliverNewIntent(intent);
            return true;
        });

        // ---- UI thread ----

        public bool OnUiThread => Thread.CurrentThread == ui;

        void Touch() => Interlocked.Exchange(ref lastActivity, Stopwatch.GetTimestamp());

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // A crash is recorded and the loop goes on with the next action, where Android
                    // ends the app on an uncaught exception on the main thread.
                    lock (Crashes) Crashes.Add(e.ToString());
                }
                finally
                {
                    Interlocked.Decrement(ref working);
                    Touch();
                }
            }
        }

        public void Post(Action action)
        {
            Interlocked.Increment(ref working);
            Touch();
            if (!queue.IsAddingCompleted) queue.Add(action);
        }

        /// <summary>Runs on the UI thread and waits for it.</summary>
        public void Run(Action action) => Run<object>(() => { action(); return null; });

        public T Run<T>(Func<T> func)
        {
            if (OnUiThread) return func();
            T result = default;
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        /// <summary>True when no UI work is queued, no request of the app is in flight and the pool is quiet.</summary>
        public bool Idle => Volatile.Read(ref working) == 0 && Volatile.Read(ref requests) <= 0
            && tasks.Running <= 0 && ThreadPool.PendingWorkItemCount == 0
            && Stopwatch.GetElapsedTime(Interlocked.Read(ref lastActivity)).TotalMilliseconds > 150;

        public void WaitIdle(int timeoutMs = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (!Idle && sw.ElapsedMilliseconds < timeoutMs) Thread.Sleep(20);
        }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                if (Run(condition)) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>Counts the app's delegate tasks (Task.Run, ContinueWith) that are running.</summary>
        sealed class TaskWatch : EventListener
        {
            public int Running;
            public Action Touch;

            protected override void OnEventSourceCreated(EventSource source)
            {
                if (source.Name == "System.Threading.Tasks.TplEventSource")
                    EnableEvents(source, EventLevel.Informational, (EventKeywords)0x42);
            }

            protected override void OnEventWritten(EventWrittenEventArgs e)
            {
                if (e.EventName == "TaskStarted") Interlocked.Increment(ref Running);
                else if (e.EventName == "TaskCompleted") Interlocked.Decrement(ref Running);
                else return;
                Touch?.Invoke();
            }
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly Phone phone;
            public UiContext(Phone phone) { this.phone = phone; }
            public override void Post(SendOrPostCallback d, object state) => phone.Post(() => d(state));
        }

        // ---- activities ----

        internal void StartActivity(Activity from, Intent intent, int requestCode)
        {
            Post(() =>
            {
                if (Closed) return;
                // Intents are never resolved by action, unlike Android's matching against manifest
                // intent filters, and this exception lands in Crashes instead of reaching the
                // caller of StartActivity, to whom Android would throw it.
                var type = intent.Component ?? throw new ActivityNotFoundException("No activity for " + intent);
                // ClearTop is not handled, so an activity already on the stack gets a second
                // instance above it, where Android finishes the activities above the existing one.
                if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                {
                    foreach (var a in Stack.ToList()) Destroy(a);
                }
                else if ((intent.Flags & ActivityFlags.SingleTop) != 0 && Top?.GetType() == type)
                {
                    Top.DeliverNewIntent(intent);
                    return;
                }
                var previous = Top;
                previous?.DoPause();
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Attach(this, intent, requestCode >= 0 ? from : null, requestCode);
                Stack.Add(activity);
                activity.DoCreate();
                if (activity.IsFinishing) return;
                activity.DoResume();
                if (previous != null && previous.NoHistory) previous.Finish();
            });
        }

        internal void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Stack.Contains(activity)) return;
                var wasTop = Top == activity || Stack.Last() == activity;
                Destroy(activity);
                if (activity.ResultTo != null && Stack.Contains(activity.ResultTo))
                    activity.ResultTo.DeliverResult(activity.RequestCode, Result.Canceled, null);
                if (Stack.Count == 0) Closed = true;
                else if (wasTop) Top?.DoResume();
            });
        }

        internal void FinishAll()
        {
            Post(() =>
            {
                foreach (var a in Stack.ToList()) Destroy(a);
                Closed = true;
            });
        }

        void Destroy(Activity activity)
        {
            activity.MarkFinishing();
            Stack.Remove(activity);
            lock (Dialogs) Dialogs.RemoveAll(d => d.Owner == activity);
            activity.DoDestroy();
        }

        /// <summary>The back key.</summary>
        public void Back() => Post(() =>
        {
            var dialog = TopDialog;
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Cancel();
                return;
            }
            Top?.OnBackPressedInternal();
        });

        public Dialog TopDialog
        {
            get { lock (Dialogs) return Dialogs.LastOrDefault(d => d.Owner == null || d.Owner == Top); }
        }

        public void Toast(string text)
        {
            // Toasts are only recorded here; nothing is shown or timed out.
            lock (Toasts) Toasts.Add(text);
        }

        public void Dispose()
        {
            if (Current == this) Current = null;
            queue.CompleteAdding();
            http.Dispose();
            tasks.Dispose();
        }
    }
}
