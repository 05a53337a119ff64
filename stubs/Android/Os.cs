// Stand-in for Android.OS, Android.Util, Android.Graphics, Android.Net and Android.Runtime of
// Mono.Android: called members only.
using System;
using System.Collections.Generic;
using StandIn;

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
    }

    public enum BuildVersionCodes { JellyBeanMr1 = 17, Kitkat = 19, Lollipop = 21, M = 23, O = 26, S = 31 }

    public static partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)Phone.SdkLevel;
        }
    }
}

namespace Android.Util
{
    public enum LogPriority { Debug = 3, Info = 4, Error = 6 }

    public static partial class Log
    {
        public static int WriteLine(LogPriority priority, string tag, string msg)
        {
            // Prints to standard error only while DEVICE_LOG is set and always returns 0, where
            // Android writes to logcat and returns the bytes written.
            if (Environment.GetEnvironmentVariable("DEVICE_LOG") != null) Console.Error.WriteLine(priority + " " + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Graphics
{
    public partial struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public int ToArgb() => argb;
        public static Color ParseColor(string colorString) => new Color(Convert.ToInt32(colorString.Substring(1).PadLeft(8, 'F').Substring(0, 8), 16));
        public override string ToString() => "#" + argb.ToString("X8");
    }
}

namespace Android.Net
{
    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => Phone.NetworkConnected;
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Phone.NetworkConnected ? new NetworkInfo() : null;
    }
}

namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
