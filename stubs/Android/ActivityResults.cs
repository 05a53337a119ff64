// Stand-in for Mono.Android's activity result codes (Android.App.Result), the activity's result
// callback and Android's own resources (Android.Resource): called members only.
namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public partial class Activity
    {
        /// <summary>A result for a request the activity started; the base does nothing.</summary>
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data) { }
    }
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
