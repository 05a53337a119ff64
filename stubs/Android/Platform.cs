// Stand-in for small members of Mono.Android (Looper, Log, Bundle's saved state) and AndroidX
// Fragment's RequireActivity: called members only.
using System.Collections.Generic;
using StandIn;

namespace Android.OS
{
    public partial class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => Ui.IsUiThread ? MainLooper : null;
        /// <summary>
        /// Does nothing, unlike Android, which gives the calling thread its own looper, so MyLooper
        /// still answers null off the UI thread afterwards.
        /// </summary>
        public static void Prepare() { }
        public bool IsCurrentThread => Ui.IsUiThread;
    }

    public partial class Bundle
    {
        public ICollection<string> KeySet() => Values.Keys;
        public bool GetBoolean(string key) => Values.TryGetValue(key, out var v) && (bool)v;
        public string GetString(string key) => Values.TryGetValue(key, out var v) ? (string)v : null;
        public Java.Lang.Object GetParcelable(string key) => Values.TryGetValue(key, out var v) ? (Java.Lang.Object)v : null;
    }
}

namespace Android.Util
{
    public static partial class Log
    {
        public static int Info(string tag, string msg) => WriteLine(LogPriority.Info, tag, msg);
        public static int Error(string tag, string format, params object[] args) => WriteLine(LogPriority.Error, tag, string.Format(format, args));
    }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        public FragmentActivity RequireActivity() => Activity ?? throw new System.InvalidOperationException("Fragment " + this + " not attached to an activity.");
    }
}
