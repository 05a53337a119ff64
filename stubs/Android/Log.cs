// Stand-in for Android.Util.Log's short forms of Mono.Android: called members only.
namespace Android.Util
{
    public static partial class Log
    {
        public static int Error(string tag, string msg) => WriteLine(LogPriority.Error, tag, msg);
        public static int Debug(string tag, string msg) => WriteLine(LogPriority.Debug, tag, msg);
    }
}
