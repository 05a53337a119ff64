// Stand-in for the phone's location of Mono.Android (Android.Locations: location manager and
// geocoder; Settings' automatic time; Java.Util.Locale), Xamarin.Essentials and Plugin.Geolocator:
// called members only. The geocoder answers with the nearest of a few known places.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace Android.Locations
{
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        /// <summary>
        /// Only the GPS provider can be off here; any other name counts as enabled, unlike Android,
        /// which answers for each provider.
        /// </summary>
        public bool IsProviderEnabled(string provider) => provider != GpsProvider || Phone.GpsEnabled;
    }

    public partial class Address : Java.Lang.Object
    {
        public string Thoroughfare { get; internal set; }
        public string SubThoroughfare { get; internal set; }
        public string FeatureName { get; internal set; }
        public string PostalCode { get; internal set; }
        public string Locality { get; internal set; }
        public string SubAdminArea { get; internal set; }
        public double Latitude { get; internal set; }
        public double Longitude { get; internal set; }
    }

    public partial class Geocoder : Java.Lang.Object
    {
        /// <summary>Street, number, postal code, city, province, country, position.</summary>
        static readonly (string Street, string Number, string PostalCode, string City, string Province, string Country, double Lat, double Lon)[] places =
        {
            ("Puerta del Sol", "1", "28013", "Madrid", "Madrid", "España", 40.4168, -3.7038),
            ("Calle de Alcalá", "45", "28014", "Madrid", "Madrid", "España", 40.4194, -3.6960),
            ("Avenida de la Constitución", "20", "41004", "Sevilla", "Sevilla", "España", 37.3862, -5.9926),
            ("Calle Marqués de Larios", "4", "29005", "Málaga", "Málaga", "España", 36.7196, -4.4214),
            ("Plaça de Catalunya", "1", "08002", "Barcelona", "Barcelona", "España", 41.3870, 2.1700),
            ("Plaza del Ayuntamiento", "1", "46002", "València", "Valencia", "España", 39.4699, -0.3763),
        };

        public Geocoder(Android.Content.Context context) { }
        public Geocoder(Android.Content.Context context, Java.Util.Locale locale) { }

        /// <summary>The nearest known place within 50 km, as the geocoding service would name it.</summary>
        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults)
        {
            double Km((double Lat, double Lon) p) =>
                6371 * Math.Sqrt(Math.Pow((p.Lat - latitude) * Math.PI / 180, 2) + Math.Pow((p.Lon - longitude) * Math.PI / 180 * Math.Cos(latitude * Math.PI / 180), 2));
            // Android asks a geocoding service; this stub answers only from the table, by a flat
            // approximation of distance, so Calle de Alcalá comes out about 0.7 km from Puerta del
            // Sol, and a point 50 km or more from every entry gives an empty list.
            return places.Where(p => Km((p.Lat, p.Lon)) < 50).OrderBy(p => Km((p.Lat, p.Lon))).Take(maxResults)
                .Select(p => new Address
                {
                    Thoroughfare = p.Street, SubThoroughfare = p.Number, FeatureName = p.Number, PostalCode = p.PostalCode,
                    Locality = p.City, SubAdminArea = p.Province, Latitude = p.Lat, Longitude = p.Lon,
                }).ToList();
        }
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public const string ActionDateSettings = "android.settings.DATE_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

        public static partial class Global
        {
            /// <summary>
            /// Only the automatic-time setting is read, from the phone's facts; any other name
            /// gives the default.
            /// </summary>
            public static int GetInt(Android.Content.ContentResolver cr, string name, int def) => name == AutoTime ? (Phone.AutoTime ? 1 : 0) : def;
        }

        public static partial class System
        {
            public const string AutoTime = "auto_time";
            public static int GetInt(Android.Content.ContentResolver cr, string name, int def) => Global.GetInt(cr, name, def);
        }
    }
}

namespace Android.Content
{
    public partial class Context
    {
        public virtual ContentResolver ContentResolver => new ContentResolver();
    }
}

namespace Java.Util
{
    public partial class Locale : Java.Lang.Object
    {
        public static Locale Default { get; } = new Locale();
    }
}

namespace Xamarin.Essentials
{
    public partial class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy) { DesiredAccuracy = accuracy; }
    }

    public partial class FeatureNotSupportedException : NotSupportedException { }

    public static partial class VersionTracking
    {
        public static string CurrentVersion => (string)AppRes.Manifest.Root.Attributes().First(a => a.Name.LocalName == "versionName");
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public partial class Position
    {
        public Position(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
    }

    public enum GeolocationError { PositionUnavailable }

    public partial class GeolocationException : Exception
    {
        public GeolocationException(GeolocationError error) : base("Geolocation error: " + error) { }
    }
}
