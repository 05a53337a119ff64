// Stand-in for Android.App's notifications (NotificationManager, NotificationChannel) and
// AndroidX.Core's NotificationCompat: called members only. A posted notification goes into the
// phone's shade (one per id, from API 26 only on a channel the app made); opening one sends its
// content intent.
using System.Collections.Generic;
using Android.Content;
using StandIn;

namespace Android.App
{
    public enum NotificationImportance { Max = 5 }

    public partial class Notification : Java.Lang.Object
    {
        internal int Id, Seq;
        internal string ChannelId, Title, Text;
        internal bool AutoCancel;
        internal PendingIntent ContentIntent;
        internal readonly List<string> Actions = new List<string>();
    }

    public partial class NotificationChannel : Java.Lang.Object
    {
        internal readonly string Id;
        /// <summary>
        /// The name and importance are dropped, unlike Android, which keeps them on the channel.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        public static NotificationManager FromContext(Context context) => new NotificationManager();

        public void CreateNotificationChannel(NotificationChannel channel) => Phone.NotificationChannels.Add(channel.Id);

        public void Notify(int id, Notification notification)
        {
            if (Phone.SdkLevel >= 26 && !Phone.NotificationChannels.Contains(notification.ChannelId)) return;
            Phone.Notifications.RemoveAll(n => n.Id == id);
            notification.Id = id;
            notification.Seq = ++Phone.NotificationsPosted;
            Phone.Notifications.Add(notification);
        }
    }
}

namespace AndroidX.Core.App
{
    public partial class NotificationCompat
    {
        public partial class Style : Java.Lang.Object { }

        public partial class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs) => this;
            public BigTextStyle BigText(Java.Lang.ICharSequence cs) => this;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification n = new Android.App.Notification();
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }

            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetContentText(Java.Lang.ICharSequence text) { n.Text = text?.ToString(); return this; }
            /// <summary>
            /// The small icon, like the show-when flag and the style, is ignored here, where
            /// AndroidX keeps it on the notification.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetShowWhen(bool show) => this;
            public Builder SetStyle(Style style) => this;
            public Builder SetContentIntent(Android.App.PendingIntent intent) { n.ContentIntent = intent; return this; }
            /// <summary>
            /// Only the title is kept; the action's intent is dropped, so no action can be tapped
            /// here, unlike Android.
            /// </summary>
            public Builder AddAction(int icon, string title, Android.App.PendingIntent intent) { n.Actions.Add(title); return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Android.App.Notification Build() => n;
        }
    }
}

namespace StandIn
{
    public static partial class Phone
    {
        /// <summary>The notification shade, oldest first.</summary>
        public static readonly List<Android.App.Notification> Notifications = new List<Android.App.Notification>();
        public static readonly HashSet<string> NotificationChannels = new HashSet<string>();
        public static int NotificationsPosted;

        public static string Describe(Android.App.Notification n) =>
            n.Title + ": " + n.Text + (n.Actions.Count > 0 ? " [" + string.Join(" | ", n.Actions) + "]" : "");

        /// <summary>A tap on a notification: it goes if it cancels itself, and its intent is sent.</summary>
        public static void OpenNotification(int index)
        {
            var n = Notifications[index];
            if (n.AutoCancel) Notifications.Remove(n);
            n.ContentIntent?.Send();
        }
    }
}
