// Stand-in for what Xamarin.Android's base library has beyond net48: string.Split(string) and
// the conversion of Android.Graphics.Color to its ARGB int.
public static partial class StringSplit
{
    public static string[] Split(this string s, string separator, System.StringSplitOptions options = System.StringSplitOptions.None) => s.Split(new[] { separator }, options);
}

namespace Android.Graphics
{
    public partial struct Color
    {
        public static implicit operator int(Color color) => color.ToArgb();
    }
}
