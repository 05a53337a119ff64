using Android.Content;
using Android.Net;

namespace MiviLix.Droid
{
    /// <summary>
    /// Whether the device has a network connection, as the system's connectivity service says.
    /// </summary>
    public static class Connectivity
    {
        public static bool IsConnected(Context context)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo networkInfo = connectivityManager.ActiveNetworkInfo;
            return networkInfo != null && networkInfo.IsConnected;
        }
    }
}
