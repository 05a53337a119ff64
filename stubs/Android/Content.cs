// Stand-in for Android.Content and Android.Content.PM / Res of Mono.Android: called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string AlarmService = "alarm";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual string PackageName => (string)AppRes.Manifest.Root.Attribute("package");
        public virtual PM.PackageManager PackageManager => new PM.PackageManager();
        public virtual Res.Resources Resources => new Res.Resources();
        public virtual Java.IO.File FilesDir => new Java.IO.File(Phone.DataDir);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case AlarmService: return new Android.App.AlarmManager();
                case LocationService: return new Android.Locations.LocationManager();
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent) => intent.Start();
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            BroadcastReceiver.Registered.Add((receiver, filter));
            // This stub always returns null. On Android, RegisterReceiver returns the current
            // sticky broadcast that matches the filter, if there is one.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => BroadcastReceiver.Registered.RemoveAll(r => r.Item1 == receiver);
    }

    public partial class ContextWrapper : Context { }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionLockedBootCompleted = "android.intent.action.LOCKED_BOOT_COMPLETED";

        public Intent(string action) { Action = action; }
        public Intent(Context context, Type type) { Component = type; }

        public Type Component { get; set; }
        public string Action { get; set; }
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();
    }

    public partial class IntentFilter : Java.Lang.Object
    {
        public readonly List<string> Actions = new List<string>();
        public void AddAction(string action) => Actions.Add(action);
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        internal static readonly List<(BroadcastReceiver, IntentFilter)> Registered = new List<(BroadcastReceiver, IntentFilter)>();
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    public partial class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// This stub ignores both the package name and the flags. On Android, an unknown package
        /// name throws NameNotFoundException.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo();
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string VersionName => (string)AppRes.Manifest.Root.Attributes().First(a => a.Name.LocalName == "versionName");
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object { }

    public partial class ColorStateList : Java.Lang.Object
    {
        public Android.Graphics.Color Color { get; private set; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList { Color = color };
    }
}

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }
}
