// Stand-in for Mono.Android's activity result codes (Android.App.Result) and Android's own
// resources (Android.Resource): called members only.
namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }
}

namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
