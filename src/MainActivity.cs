using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;

namespace MiviLix.Droid
{
    /// <summary>
    /// The main screen after a login: a toolbar, the fragment container and the bottom navigation
    /// bar that shows each screen in the container.
    /// </summary>
    [Activity(Label = "MiviLix", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
        }
    }
}
