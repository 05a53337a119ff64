// Stand-in for the string.Split(string) of Xamarin.Android's base library, which net48 lacks.
namespace System
{
    public static class StringSplitStandIn
    {
        public static string[] Split(this string s, string separator) => s.Split(new[] { separator }, StringSplitOptions.None);
    }
}
