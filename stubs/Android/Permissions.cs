// Stand-in for runtime permissions of Mono.Android and AndroidX.Core (ActivityCompat,
// ContextCompat): called members only. The device grants or refuses location; a request is
// answered at once through the activity's OnRequestPermissionsResult, as the system dialog would.
using System.Linq;
using Android.Content;
using Android.Content.PM;
using StandIn;

namespace Android
{
    public static partial class Manifest
    {
        public static partial class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string ScheduleExactAlarm = "android.permission.SCHEDULE_EXACT_ALARM";
        }
    }

    namespace Runtime
    {
        [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
        public sealed partial class GeneratedEnumAttribute : System.Attribute { }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.App
{
    public partial class Activity
    {
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }
    }
}

namespace AndroidX.Core.Content
{
    public static partial class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => Phone.Granted(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace AndroidX.Core.App
{
    public static partial class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            var results = permissions.Select(p => Phone.Granted(p) ? Permission.Granted : Permission.Denied).ToArray();
            Ui.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }

        /// <summary>
        /// Unlike Android, which returns false before any request and after the user picks "don't
        /// ask again", this stub returns true whenever the permission is not granted.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => !Phone.Granted(permission);
    }
}

namespace StandIn
{
    public static partial class Phone
    {
        /// <summary>Location and exact alarms follow the device's settings; other permissions are granted.</summary>
        public static bool Granted(string permission) =>
            permission.Contains("LOCATION") ? LocationPermission : permission != Android.Manifest.Permission.ScheduleExactAlarm || ExactAlarmPermission;
    }
}
