// Stand-in for what Xamarin.Android's base library has and .NET Framework 4.8 lacks:
// String.Split(string) (netstandard 2.1), as an extension in the global namespace.
using System;

public static partial class StringSplit
{
    public static string[] Split(this string s, string separator) => s.Split(new[] { separator }, StringSplitOptions.None);
}
