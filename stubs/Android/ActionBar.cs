// Stand-in for Android.App.ActionBar of Mono.Android: called members only. The app's screens are
// AppCompat ones, whose bar is the support toolbar, so the framework's ActionBar is null.
namespace Android.App
{
    public partial class ActionBar : Java.Lang.Object
    {
        public void Hide() { }
    }

    public partial class Activity
    {
        public ActionBar ActionBar => null;
    }
}
