// Stand-in for Android.App.ActionBar: the app's theme has none (MainTheme is NoActionBar), so
// Activity.ActionBar is null, as on the phone.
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
