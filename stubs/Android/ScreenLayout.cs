// Stand-in for Android.Content.Res' configuration (screen size class) of Mono.Android: called
// members only. The size class follows the device's display in dp (Android's thresholds).
using StandIn;

namespace Android.Content.Res
{
    [System.Flags]
    public enum ScreenLayout { SizeMask = 15, SizeSmall = 1, SizeNormal = 2, SizeLarge = 3, SizeXlarge = 4 }

    public partial class Configuration : Java.Lang.Object
    {
        public ScreenLayout ScreenLayout
        {
            get
            {
                double w = System.Math.Min(Phone.WidthPixels, Phone.HeightPixels) / Phone.Density, h = System.Math.Max(Phone.WidthPixels, Phone.HeightPixels) / Phone.Density;
                return w >= 720 && h >= 960 ? ScreenLayout.SizeXlarge : w >= 480 && h >= 640 ? ScreenLayout.SizeLarge : w >= 320 && h >= 470 ? ScreenLayout.SizeNormal : ScreenLayout.SizeSmall;
            }
        }
    }

    public partial class Resources
    {
        public Configuration Configuration => new Configuration();
    }
}
