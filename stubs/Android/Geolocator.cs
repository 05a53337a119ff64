// Stand-in for Plugin.Geolocator's last known position and reverse geocoding: called members only,
// answering from the device's GPS and the geocoder's known places (Location.cs).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using StandIn;

namespace Plugin.Geolocator.Abstractions
{
    public partial class Position
    {
        internal double Latitude, Longitude;
    }

    public partial class Address
    {
        public string Thoroughfare { get; internal set; }
        public string SubThoroughfare { get; internal set; }
        public double Latitude { get; internal set; }
        public double Longitude { get; internal set; }
    }

    public partial interface IGeolocator
    {
        Task<Position> GetLastKnownLocationAsync();
        Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position, string mapKey = null);
    }
}

namespace Plugin.Geolocator
{
    public static partial class CrossGeolocator
    {
        partial class Geolocator
        {
            /// <summary>The device's position; none while GPS is off or location is not allowed.</summary>
            public Task<Position> GetLastKnownLocationAsync() =>
                Task.FromResult(Phone.GpsEnabled && Phone.LocationPermission ? new Position(Phone.Latitude, Phone.Longitude) : null);

            public Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position, string mapKey = null) =>
                Task.FromResult(new Android.Locations.Geocoder(null).GetFromLocation(position.Latitude, position.Longitude, 5)
                    .Select(a => new Address { Thoroughfare = a.Thoroughfare, SubThoroughfare = a.SubThoroughfare, Latitude = a.Latitude, Longitude = a.Longitude }));
        }
    }
}
