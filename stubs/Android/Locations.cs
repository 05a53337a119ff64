// Stand-in for Android.Locations and Android.Provider of Mono.Android: called members only,
// answering from the device's facts.
using StandIn;

namespace Android.Locations
{
    public partial class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public static partial class Global
        {
            public const string AutoTime = "auto_time";
        }
    }
}

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object { }
}
