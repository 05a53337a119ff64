// Stand-in for Xamarin.Essentials' Launcher and PhoneDialer: what the app asks to open or dial is
// recorded in Phone.Opened (a dial as its tel: address), and the device shows it.
using System.Threading.Tasks;
using StandIn;

namespace Xamarin.Essentials
{
    public static partial class Launcher
    {
        public static Task OpenAsync(string uri) { Phone.Opened.Add(uri); return Task.CompletedTask; }
    }

    public static partial class PhoneDialer
    {
        public static void Open(string number) => Phone.Opened.Add("tel:" + number);
    }
}
