// Stand-in for Android.Content.Intent's flags and data and Android.Net.Uri of Mono.Android:
// called members only. An intent with no component (a link to view, a settings page) opens
// another app: the phone records what it opened. ClearTop takes down the activity it names and
// those above it before the new one starts.
using System;
using System.Linq;
using StandIn;

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        class Parsed : Uri { public string Text; public override string ToString() => Text; }
        public static Uri Parse(string uriString) => new Parsed { Text = uriString };
    }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { ClearTop = 67108864 }

    public partial class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        ActivityFlags flags;
        Android.Net.Uri data;

        public Intent AddFlags(ActivityFlags flags) { this.flags |= flags; return this; }
        public Intent SetData(Android.Net.Uri data) { this.data = data; return this; }

        internal void Start()
        {
            if (Component == null) { Phone.Opened.Add(data?.ToString() ?? Action); return; }
            if ((flags & ActivityFlags.ClearTop) != 0)
                Ui.Post(() =>
                {
                    int i = Phone.Activities.FindLastIndex(a => a.GetType() == Component);
                    if (i >= 0) foreach (var a in Phone.Activities.Skip(i).ToList()) a.Close();
                });
            Android.App.Activity.Launch(this);
        }
    }
}

namespace Android.App
{
    public sealed partial class ActivityAttribute
    {
        public bool Exported { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public bool ResizeableActivity { get; set; }
        public bool MultiProcess { get; set; }
    }
}
