// Stand-in for the phone that hosts the app: its settings (network, GPS, permission, automatic
// time), its one UI thread, and what it shows (activities, dialogs, toasts, notifications).
// The device program (stubs/Device) and the tests drive the app through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace StandIn
{
    public static partial class Phone
    {
        public static bool NetworkConnected = true;
        public static bool GpsEnabled = true;
        public static double Latitude = 40.4168, Longitude = -3.7038;
        public static bool LocationPermission = true, ExactAlarmPermission = true;
        public static bool AutoTime = true;
        public static int SdkLevel = 33;
        public static int WidthPixels = 1080, HeightPixels = 2340;
        public static double Density = 2.75;
        public static string DataDir = Path.Combine(Path.GetTempPath(), "mivilix-device");

        public static readonly List<Android.App.Activity> Activities = new List<Android.App.Activity>();
        public static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<string> Opened = new List<string>();

        public static Android.App.Activity Current => Activities.LastOrDefault();

        /// <summary>The push token of this device, made once per data folder.</summary>
        public static string Token
        {
            get
            {
                Directory.CreateDirectory(DataDir);
                string file = Path.Combine(DataDir, "push-token");
                if (!File.Exists(file)) File.WriteAllText(file, "tok-" + Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file);
            }
        }

        /// <summary>Forgets the app that ran (screens, static state is the app's own).</summary>
        public static void Reset()
        {
            Activities.Clear(); Dialogs.Clear(); Toasts.Clear(); Opened.Clear();
            NetworkConnected = GpsEnabled = LocationPermission = ExactAlarmPermission = AutoTime = true;
            Alarms.Clear(); Notifications.Clear(); NotificationChannels.Clear(); ClockOffset = TimeSpan.Zero;
            Latitude = 40.4168; Longitude = -3.7038;
        }
    }

    /// <summary>The app's one UI thread and its message queue.</summary>
    public static partial class Ui
    {
        class Item { public DateTime Due; public Action Action; }
        static readonly List<Item> queue = new List<Item>();
        static Thread thread;
        static volatile bool running;
        public static Exception LastError;

        public static bool IsUiThread => Thread.CurrentThread == thread;

        public static void Post(Action action, int delayMs = 0)
        {
            lock (queue) { queue.Add(new Item { Due = DateTime.Now.AddMilliseconds(delayMs), Action = action }); Monitor.PulseAll(queue); }
        }

        public static void Start()
        {
            if (thread != null) return;
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            while (true)
            {
                Item next = null;
                lock (queue)
                {
                    next = queue.Where(i => i.Due <= DateTime.Now).OrderBy(i => i.Due).FirstOrDefault();
                    if (next == null) { Monitor.Wait(queue, 20); continue; }
                    queue.Remove(next);
                    running = true;
                }
                var task = new System.Threading.Tasks.Task(next.Action);
                task.RunSynchronously(scheduler);
                if (task.IsFaulted) { LastError = task.Exception.InnerException; Console.Error.WriteLine("UI thread: " + LastError); }
                running = false;
            }
        }

        static readonly AppScheduler scheduler = new AppScheduler();
        static int pending;

        /// <summary>Tasks the app starts from its code run on pool threads, as on the phone, and are
        /// counted, so that the device knows when the app's background work is done.</summary>
        class AppScheduler : System.Threading.Tasks.TaskScheduler
        {
            protected override void QueueTask(System.Threading.Tasks.Task task)
            {
                Interlocked.Increment(ref pending);
                ThreadPool.UnsafeQueueUserWorkItem(_ => { try { TryExecuteTask(task); } finally { Interlocked.Decrement(ref pending); } }, null);
            }
            protected override bool TryExecuteTaskInline(System.Threading.Tasks.Task task, bool taskWasPreviouslyQueued) => TryExecuteTask(task);
            protected override IEnumerable<System.Threading.Tasks.Task> GetScheduledTasks() => null;
        }

        /// <summary>Work of the phone itself (a push delivery) on a pool thread,
        /// counted like the app's tasks.</summary>
        public static System.Threading.Tasks.Task<T> Background<T>(Func<T> work) =>
            System.Threading.Tasks.Task.Factory.StartNew(work, CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, scheduler);

        /// <summary>Runs an action on the UI thread, then waits until the app is idle: nothing due on
        /// the UI thread soon, no task of the app running and no short timer pending.</summary>
        public static void Run(Action action, int timeoutMs = 20000)
        {
            Start();
            if (IsUiThread) action(); else Post(action);
            WaitIdle(timeoutMs);
        }

        public static void WaitIdle(int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            int quiet = 0;
            while (DateTime.Now < end && quiet < 3)
            {
                Thread.Sleep(30);
                bool busy;
                lock (queue) busy = running || queue.Any(i => i.Due <= DateTime.Now.AddMilliseconds(1500));
                busy |= pending > 0 || DelayPending();
                quiet = busy ? 0 : quiet + 1;
            }
        }

        class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Ui.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) { if (IsUiThread) d(state); else { var done = new ManualResetEventSlim(); Ui.Post(() => { try { d(state); } finally { done.Set(); } }); done.Wait(); } }
        }
    }

    /// <summary>The app's resources: ids resolved by reflection over its Resource class, files read
    /// from the Resources folder copied beside the program.</summary>
    public static partial class AppRes
    {
        static Type resource;

        /// <summary>Names the app whose resources these are.</summary>
        public static void Load(Assembly app) => resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);

        static Type Resource => resource ?? throw new InvalidOperationException("AppRes.Load was not called");

        public static Assembly AppAssembly => Resource.Assembly;

        public static string Name(string kind, int id)
        {
            var nested = Resource.GetNestedType(kind);
            var f = nested?.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(x => x.IsLiteral && (int)x.GetRawConstantValue() == id);
            return f?.Name;
        }

        public static int Id(string kind, string name)
        {
            var nested = Resource.GetNestedType(kind);
            var fields = nested?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0];
            var f = fields.FirstOrDefault(x => x.Name == name) ?? fields.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            return f == null ? 0 : (int)f.GetRawConstantValue();
        }

        public static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

        public static string File(string dir, string name) =>
            Directory.GetFiles(Path.Combine(Folder, dir), "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));

        public static System.Xml.Linq.XDocument Manifest =>
            System.Xml.Linq.XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Properties", "AndroidManifest.xml"));

        public static string Value(string kind, string name)
        {
            foreach (var f in Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml"))
                foreach (var e in System.Xml.Linq.XDocument.Load(f).Root.Elements(kind))
                    if ((string)e.Attribute("name") == name) return e.Value.Trim();
            return null;
        }
    }
}
