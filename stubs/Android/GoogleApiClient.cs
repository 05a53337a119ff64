// Stand-in for Google Play services' older client API (Xamarin.GooglePlayServices Basement and
// Location: GoogleApiClient, PendingResult, FusedLocationApi, SettingsApi): called members only.
// The client connects at once; listeners get the device's position; the settings check answers
// from the device's GPS switch.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Gms.Common.Apis;
using StandIn;

namespace Android.Gms.Common.Apis
{
    public partial interface IResult { }

    public partial class Api : Java.Lang.Object { }

    public partial class Statuses : Java.Lang.Object, IResult
    {
        internal Statuses(int statusCode) { StatusCode = statusCode; }
        public int StatusCode { get; }
        // The system's "turn on location" dialog is not played by the device.
        public void StartResolutionForResult(Android.App.Activity activity, int requestCode) { }
    }

    public abstract partial class PendingResult : Java.Lang.Object
    {
        internal abstract IResult Result { get; }
    }

    sealed class DonePendingResult : PendingResult
    {
        internal DonePendingResult(IResult result) { Result = result; }
        internal override IResult Result { get; }
    }

    public static partial class IPendingResultExtensions
    {
        public static TaskAwaiter<IResult> GetAwaiter(this PendingResult pr) => System.Threading.Tasks.Task.FromResult(pr.Result).GetAwaiter();
    }

    public abstract partial class GoogleApiClient : Java.Lang.Object
    {
        public partial interface IConnectionCallbacks
        {
            void OnConnected(Android.OS.Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public partial interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public abstract bool IsConnected { get; }
        public abstract void Connect();
        public abstract void Disconnect();

        public partial class Builder : Java.Lang.Object
        {
            readonly List<IConnectionCallbacks> callbacks = new List<IConnectionCallbacks>();
            public Builder(Android.Content.Context context) { }
            public Builder AddConnectionCallbacks(IConnectionCallbacks listener) { callbacks.Add(listener); return this; }
            /// <summary>
            /// The listener is dropped here, so nothing is told of a failed connection, while Play
            /// services calls it when connecting fails.
            /// </summary>
            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) => this;
            public Builder AddApi(Api api) => this;
            public GoogleApiClient Build() => new Client(callbacks);
        }

        sealed class Client : GoogleApiClient
        {
            readonly List<IConnectionCallbacks> callbacks;
            bool connected;
            internal Client(List<IConnectionCallbacks> callbacks) { this.callbacks = callbacks; }
            public override bool IsConnected => connected;
            public override void Connect()
            {
                // IsConnected turns true at once here, before any OnConnected callback runs, while
                // in Play services it stays false until the connection completes.
                connected = true;
                foreach (var c in callbacks) Ui.Post(() => c.OnConnected(null));
            }
            public override void Disconnect() => connected = false;
        }
    }
}

namespace Android.Content
{
    public partial class IntentSender : Java.Lang.Object
    {
        public partial class SendIntentException : System.Exception { }
    }
}

namespace Android.Gms.Location
{
    public partial interface ILocationListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public partial interface IFusedLocationProviderApi
    {
        PendingResult RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener);
        PendingResult RemoveLocationUpdates(GoogleApiClient client, ILocationListener listener);
    }

    public partial interface ISettingsApi { }

    public static partial class LocationSettingsStatusCodes
    {
        public const int Success = 0;
        public const int ResolutionRequired = 6;
        public const int SettingsChangeUnavailable = 8502;
    }

    public partial class LocationSettingsRequest : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request) => this;
            public Builder SetAlwaysShow(bool show) => this;
            public LocationSettingsRequest Build() => new LocationSettingsRequest();
        }
    }

    public partial class LocationSettingsResult : Java.Lang.Object, IResult
    {
        internal LocationSettingsResult(Statuses status) { Status = status; }
        public Statuses Status { get; }
    }

    public static partial class ISettingsApiExtensions
    {
        /// <summary>Satisfied while the device's GPS is on; otherwise the user would be asked to turn it on.</summary>
        public static System.Threading.Tasks.Task<LocationSettingsResult> CheckLocationSettingsAsync(this ISettingsApi api, GoogleApiClient client, LocationSettingsRequest request) =>
            System.Threading.Tasks.Task.FromResult(new LocationSettingsResult(new Statuses(Phone.GpsEnabled ? LocationSettingsStatusCodes.Success : LocationSettingsStatusCodes.ResolutionRequired)));
    }

    public static partial class LocationServices
    {
        public static Api API { get; } = new Api();
        public static IFusedLocationProviderApi FusedLocationApi { get; } = new FusedApi();
        public static ISettingsApi SettingsApi { get; } = new Settings();

        sealed class Settings : ISettingsApi { }

        /// <summary>A listener is told the device's position when it registers.</summary>
        sealed class FusedApi : IFusedLocationProviderApi
        {
            /// <summary>
            /// The request and the client's state are ignored here, and the listener hears one
            /// position only; Play services requires a connected client and keeps sending updates
            /// until they are removed.
            /// </summary>
            public PendingResult RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener)
            {
                if (Phone.GpsEnabled && Phone.LocationPermission)
                    Ui.Post(() => listener.OnLocationChanged(new Android.Locations.Location("fused") { Latitude = Phone.Latitude, Longitude = Phone.Longitude }));
                return new DonePendingResult(new Statuses(LocationSettingsStatusCodes.Success));
            }

            public PendingResult RemoveLocationUpdates(GoogleApiClient client, ILocationListener listener) =>
                new DonePendingResult(new Statuses(LocationSettingsStatusCodes.Success));
        }
    }
}
