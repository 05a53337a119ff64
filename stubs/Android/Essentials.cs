// Stand-in for Xamarin.Essentials (its portable build throws on every device call) and
// Plugin.Geolocator: called members only, answering from the device's facts.
using System;
using System.Threading.Tasks;
using StandIn;

namespace Xamarin.Essentials
{
    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density) { Width = width; Height = height; Density = density; }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static partial class Platform
    {
        /// <summary>
        /// Init does nothing here, while Xamarin.Essentials keeps the activity and hooks its
        /// lifecycle for later device calls.
        /// </summary>
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }

    public static partial class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(Phone.WidthPixels, Phone.HeightPixels, Phone.Density);
    }

    public enum GeolocationAccuracy { Medium = 3, High = 4 }

    public partial class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { DesiredAccuracy = accuracy; Timeout = timeout; }
        public GeolocationAccuracy DesiredAccuracy { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public partial class Location
    {
        public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public partial class FeatureNotEnabledException : Exception { public FeatureNotEnabledException(string message) : base(message) { } }
    public partial class PermissionException : UnauthorizedAccessException { public PermissionException(string message) : base(message) { } }

    public static partial class Geolocation
    {
        /// <summary>As on the phone, the fix never arrives within the current UI step: it completes
        /// later through the UI queue.</summary>
        public static Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            var fix = new TaskCompletionSource<Location>();
            // The request's accuracy and timeout are ignored here, while Xamarin.Essentials uses
            // both when it asks for a fix.
            Ui.Post(() =>
            {
                if (!Phone.LocationPermission) fix.SetException(new PermissionException("Location permission was not granted."));
                else if (!Phone.GpsEnabled) fix.SetException(new FeatureNotEnabledException("Location services are not enabled on device."));
                else fix.SetResult(new Location(Phone.Latitude, Phone.Longitude));
            });
            return fix.Task;
        }
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public partial interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
    }
}

namespace Plugin.Geolocator
{
    public static partial class CrossGeolocator
    {
        partial class Geolocator : Abstractions.IGeolocator { public double DesiredAccuracy { get; set; } = 100; }
        public static Abstractions.IGeolocator Current { get; } = new Geolocator();
    }
}
