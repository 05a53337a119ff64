// Stand-in for the phone's clock as Java reads it (Java.Util.Calendar, Java.Lang.JavaSystem) and
// Android.Widget.TimePicker: called members only. The clock is the machine's, moved on when the
// device lets an alarm's time come (fire-alarm).
using System;
using Android.Content;
using StandIn;

namespace StandIn
{
    public static partial class Phone
    {
        public static TimeSpan ClockOffset;
        public static DateTime Now => DateTime.Now + ClockOffset;
    }
}

namespace Java.Lang
{
    public partial class Boolean : Object
    {
        public static Boolean True { get; } = new Boolean();
    }

    public static partial class JavaSystem
    {
        public static long CurrentTimeMillis() => new DateTimeOffset(Phone.Now).ToUnixTimeMilliseconds();
    }
}

namespace Java.Util
{
    public enum CalendarField { Year = 1, Month = 2, Date = 5, DayOfYear = 6, DayOfWeek = 7 }

    public partial class TimeZone : Java.Lang.Object
    {
        public static TimeZone Default { get; } = new TimeZone();
    }

    /// <summary>A Gregorian calendar in local time; months count from 0, weekdays from Sunday = 1.</summary>
    public partial class Calendar : Java.Lang.Object
    {
        DateTime time;

        public static Calendar GetInstance(TimeZone zone) => new Calendar { time = Phone.Now };

        public long TimeInMillis => new DateTimeOffset(time).ToUnixTimeMilliseconds();

        public int Get(CalendarField field)
        {
            switch (field)
            {
                case CalendarField.Year: return time.Year;
                case CalendarField.Month: return time.Month - 1;
                case CalendarField.Date: return time.Day;
                case CalendarField.DayOfYear: return time.DayOfYear;
                default: return (int)time.DayOfWeek + 1;
            }
        }

        /// <summary>As Java's set: the milliseconds are left as they were.</summary>
        public void Set(int year, int month, int date, int hourOfDay, int minute, int second) =>
            time = new DateTime(year, month + 1, date, hourOfDay, minute, second).AddMilliseconds(time.Millisecond);

        public void Add(CalendarField field, int amount) => time = time.AddDays(amount);

        public int CompareTo(Calendar anotherCalendar) => time.CompareTo(anotherCalendar.time);
    }
}

namespace Android.Widget
{
    /// <summary>Shows the current time when made, as the phone's picker does.</summary>
    public partial class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { Hour = Phone.Now.Hour; Minute = Phone.Now.Minute; }
        public int Hour { get; set; }
        public int Minute { get; set; }
        public Java.Lang.Integer CurrentHour { get => new Java.Lang.Integer(Hour); set => Hour = int.Parse(value.ToString()); }
        public Java.Lang.Integer CurrentMinute { get => new Java.Lang.Integer(Minute); set => Minute = int.Parse(value.ToString()); }
        public void SetIs24HourView(Java.Lang.Boolean is24HourView) { }
    }
}
