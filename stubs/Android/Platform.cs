// Stand-in for small members of Mono.Android (Looper, Log, Bundle's saved state, view intents and
// Uri), AndroidX Fragment's RequireActivity, and string.Split(string) of Xamarin.Android's base
// library, which net48 lacks: called members only.
using System.Collections.Generic;
using StandIn;

namespace Android.OS
{
    public partial class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => Ui.IsUiThread ? MainLooper : null;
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

namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        internal Android.Net.Uri Data;
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public override string ToString() => "Intent { act=" + Action + (Data != null ? " dat=" + Data : "") + " }";
    }
}

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        public FragmentActivity RequireActivity() => Activity ?? throw new System.InvalidOperationException("Fragment " + this + " not attached to an activity.");
    }
}

namespace System
{
    public static partial class StringSplit
    {
        public static string[] Split(this string s, string separator, StringSplitOptions options = StringSplitOptions.None) => s.Split(new[] { separator }, options);
    }
}
