// Stand-in for Android.App's AlarmManager and PendingIntent of Mono.Android: called members only.
// The phone keeps the alarms; the device lists them and lets one come (fire-alarm), which moves
// the clock on to its time and sends its PendingIntent.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using StandIn;

namespace Android.App
{
    public enum AlarmType { Rtc = 1 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728, Mutable = 33554432, Immutable = 67108864, OneShot = 1073741824 }

    public partial class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        internal readonly int RequestCode;
        readonly bool broadcast;

        PendingIntent(Intent intent, int requestCode, bool broadcast) { Intent = intent; RequestCode = requestCode; this.broadcast = broadcast; }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(new PendingIntent(intent, requestCode, true), flags);
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(new PendingIntent(intent, requestCode, false), flags);

        /// <summary>While an alarm or a notification holds a matching pending intent, Android hands
        /// that one back, with its old extras unless UpdateCurrent is asked.</summary>
        static PendingIntent Get(PendingIntent wanted, PendingIntentFlags flags)
        {
            var live = Phone.Alarms.Select(a => a.Operation).Concat(Phone.Notifications.Select(n => n.ContentIntent)).FirstOrDefault(p => p != null && p.SameAs(wanted));
            if (live == null) return wanted;
            if (flags.HasFlag(PendingIntentFlags.UpdateCurrent)) live.Intent = wanted.Intent;
            return live;
        }

        /// <summary>Android tells pending intents apart by kind, request code and the intent's
        /// target and action, not by its extras.</summary>
        internal bool SameAs(PendingIntent other) =>
            other.broadcast == broadcast && other.RequestCode == RequestCode && other.Intent.Component == Intent.Component && other.Intent.Action == Intent.Action;

        /// <summary>A broadcast goes to a new instance of its receiver on the UI thread; an
        /// activity intent starts its activity.</summary>
        internal void Send()
        {
            if (broadcast) Ui.Post(() => ((BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(Application.Context, Intent));
            else Application.Context.StartActivity(Intent);
        }
    }

    public partial class AlarmManager : Java.Lang.Object
    {
        public bool CanScheduleExactAlarms() => Phone.Granted(Android.Manifest.Permission.ScheduleExactAlarm);
        public void SetAlarmClock(AlarmClockInfo info, PendingIntent operation) => Set(AlarmType.Rtc, info.TriggerTime, operation);

        /// <summary>An alarm with the same pending intent as one already set replaces it.</summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Cancel(operation);
            Phone.Alarms.Add((triggerAtMillis, operation));
        }

        public void Cancel(PendingIntent operation) => Phone.Alarms.RemoveAll(a => a.Operation.SameAs(operation));

        public partial class AlarmClockInfo : Java.Lang.Object
        {
            public AlarmClockInfo(long triggerTime, PendingIntent showIntent) { TriggerTime = triggerTime; }
            public long TriggerTime { get; }
        }
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public const string ActionRequestScheduleExactAlarm = "android.settings.REQUEST_SCHEDULE_EXACT_ALARM";
    }
}

namespace StandIn
{
    public static partial class Phone
    {
        public static readonly List<(long At, Android.App.PendingIntent Operation)> Alarms = new List<(long, Android.App.PendingIntent)>();

        /// <summary>The alarms set, soonest first, as the device numbers them.</summary>
        public static List<(long At, Android.App.PendingIntent Operation)> AlarmsByTime => Alarms.OrderBy(a => a.At).ToList();

        public static DateTime AlarmTime(long at) => DateTimeOffset.FromUnixTimeMilliseconds(at).LocalDateTime;

        /// <summary>The alarm's time comes: the clock moves on to it, the alarm goes and its intent is sent.</summary>
        public static void FireAlarm(int index)
        {
            var alarm = AlarmsByTime[index];
            Alarms.Remove(alarm);
            DateTime at = AlarmTime(alarm.At);
            if (at > Now) ClockOffset = at - DateTime.Now;
            alarm.Operation.Send();
        }
    }
}
