/*
 * Sets up the main screen's toolbar and bottom bar, then shows one fragment at a time in the
 * container, chosen by a bottom-bar item or a toolbar option. OnCreate attaches the selection
 * handler before it sets SelectedItemId, so setting it runs that handler and the check screen is
 * shown at start by the same path as a tap. When the launching intent carries a notification
 * action, that action and its URL are passed on to ActionNotification. Every fragment change goes
 * through mostrarFragmento.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Navigation;

namespace MiviLix.Droid
{
    /// <summary>
    /// The main screen after a login: a toolbar, the fragment container and the bottom navigation
    /// bar that shows each screen in the container.
    /// </summary>
    [Activity(Label = "MiviLix", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        private BottomNavigationView bottomNavigation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            SetSupportActionBar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar));

            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            bottomNavigation.NavigationItemSelected += BottomNavigation_NavigationItemSelected;
            bottomNavigation.SelectedItemId = Resource.Id.page_Check;

            // A push notification with a link opens this screen with its extras; ActionNotification
            // reads them and opens the link.
            if (Intent.GetStringExtra("ACCION_NOTIFICATION") != null)
            {
                Android.Content.Intent accion = new Android.Content.Intent(this, typeof(ActionNotification));
                accion.PutExtra("ACCION_NOTIFICATION", Intent.GetStringExtra("ACCION_NOTIFICATION"));
                // A notification without a URL extra passes null on here.
                accion.PutExtra("URL", Intent.GetStringExtra("URL"));
                StartActivity(accion);
            }
        }

        private void BottomNavigation_NavigationItemSelected(object sender, NavigationBarView.ItemSelectedEventArgs e)
        {
            // An item id with no case here does nothing, so the container keeps its current
            // fragment.
            switch (e.Item.ItemId)
            {
                case Resource.Id.page_Check:
                    mostrarFragmento(CheckActivityC.NewInstance());
                    break;
                case Resource.Id.page_Registros:
                    mostrarFragmento(ListViewActivity.NewInstance());
                    break;
                case Resource.Id.page_MisDatos:
                    mostrarFragmento(MisDatosActivity.NewInstance());
                    break;
                case Resource.Id.page_Partes:
                    mostrarFragmento(ListadoParteActivity.NewInstance());
                    break;
                case Resource.Id.page_Agenda:
                    mostrarFragmento(ListadoAgendaActivity.NewInstance());
                    break;
            }
        }

        /// <summary>
        /// The toolbar's options: the profile shows the reminders item, the reminders list its add
        /// button.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_notificaciones:
                    mostrarFragmento(ListadoNotificacionesActivity.NewInstance());
                    return true;
                case Resource.Id.menu_addNotificacion:
                    // Adding a reminder opens a separate activity on top of this one rather than a
                    // fragment in the container, so going back returns to this screen as it was.
                    StartActivity(new Android.Content.Intent(this, typeof(AddNotificacionActivity)));
                    return true;
            }
            // Other items go to the base implementation, and its result tells the platform whether
            // the item was handled.
            return base.OnOptionsItemSelected(item);
        }

        private void mostrarFragmento(AndroidX.Fragment.App.Fragment fragmento)
        {
            // Replace drops whatever fragment the container held. Nothing is added to the back
            // stack, so the back button leaves the activity instead of returning to the previous
            // tab. Commit schedules the change, so it is not applied yet when this method returns.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.frame_layout, fragmento).Commit();
        }
    }
}
