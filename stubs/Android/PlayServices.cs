// Stand-in for Google Play services (Xamarin.GooglePlayServices Basement, Tasks and Location): called
// members only. The fused provider answers with the device's GPS position; registered callbacks get
// a fix on the UI thread when registered and again whenever the device moves.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using StandIn;

namespace Android.Gms.Common
{
    public partial class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        const int ServiceMissing = 1;
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public virtual int IsGooglePlayServicesAvailable(Context context) => Phone.PlayServices ? ConnectionResult.Success : ServiceMissing;
        public virtual bool IsUserResolvableError(int errorCode) => errorCode == ServiceMissing;
        public virtual string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
    }
}

namespace Android.Gms.Tasks
{
    public partial class CancellationToken : Java.Lang.Object { }

    public partial class CancellationTokenSource : Java.Lang.Object
    {
        public CancellationToken Token { get; } = new CancellationToken();
    }
}

namespace Android.Gms.Extensions
{
    public static partial class TasksExtensions
    {
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) =>
            System.Threading.Tasks.Task.FromResult(task.result).GetAwaiter();
    }
}

namespace Android.Gms.Location
{
    public partial class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        // Every fix is delivered at once: the device has no clock of its own for the intervals.
        public LocationRequest SetInterval(long millis) => this;
        public LocationRequest SetFastestInterval(long millis) => this;
        public LocationRequest SetSmallestDisplacement(float smallestDisplacementMeters) => this;
        public LocationRequest SetPriority(int priority) => this;
    }

    public partial class LocationResult : Java.Lang.Object
    {
        internal LocationResult(Android.Locations.Location location) { LastLocation = location; }
        public Android.Locations.Location LastLocation { get; }
    }

    public partial class LocationCallback : Java.Lang.Object
    {
        public virtual void OnLocationResult(LocationResult result) { }
    }

    public static partial class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Android.App.Activity activity) => new FusedLocationProviderClient(activity);
    }

    public partial class FusedLocationProviderClient : Java.Lang.Object
    {
        /// <summary>The callbacks registered with the device's fused provider, with their activity.</summary>
        static readonly List<(LocationCallback Callback, Android.App.Activity Owner)> callbacks = new List<(LocationCallback, Android.App.Activity)>();
        readonly Android.App.Activity owner;
        internal FusedLocationProviderClient(Android.App.Activity owner) { this.owner = owner; }

        /// <summary>The device's position, or none while GPS is off or location is not allowed.</summary>
        static Android.Locations.Location Fix() =>
            Phone.GpsEnabled && Phone.LocationPermission
                ? new Android.Locations.Location("fused") { Latitude = Phone.Latitude, Longitude = Phone.Longitude }
                : null;

        /// <summary>Gives the callbacks of living activities the device's position (on the UI thread).</summary>
        internal static void Deliver()
        {
            callbacks.RemoveAll(c => !Phone.Activities.Contains(c.Owner));
            var fix = Fix();
            if (fix != null) foreach (var c in callbacks.ToArray()) Ui.Post(() => c.Callback.OnLocationResult(new LocationResult(fix)));
        }

        public virtual System.Threading.Tasks.Task<Android.Locations.Location> GetLastLocationAsync() => System.Threading.Tasks.Task.FromResult(Fix());

        public virtual Android.Gms.Tasks.Task GetCurrentLocation(int priority, Android.Gms.Tasks.CancellationToken token) => new Android.Gms.Tasks.Task(Fix());

        public virtual System.Threading.Tasks.Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback, Android.OS.Looper looper)
        {
            if (!callbacks.Contains((callback, owner))) callbacks.Add((callback, owner));
            var fix = Fix();
            if (fix != null) Ui.Post(() => callback.OnLocationResult(new LocationResult(fix)));
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public virtual System.Threading.Tasks.Task RemoveLocationUpdatesAsync(LocationCallback callback)
        {
            callbacks.RemoveAll(c => c.Callback == callback);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}

namespace StandIn
{
    public static partial class Phone
    {
        public static bool PlayServices = true;
    }
}
