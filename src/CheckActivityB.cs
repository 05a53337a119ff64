/*
 * Lets the signed-in user record an entry (ENTRADA) or exit (SALIDA) with a web service, together
 * with the device's coordinates and a geocoded street address. On creation it picks a compact or
 * wide layout by screen width. It then loads the user from the local SQLite store, refreshes the
 * profile and today's last record from the service, starts fused location updates and checks for a
 * newer app version. A button tap runs realizarEntradaSalidaAsync, which checks the connection,
 * automatic time, an hour rule and the entry/exit alternation held in ultRegistro, then runs
 * realizarRegistroAsync on a worker thread and polls it until it ends. Coordinates are shared
 * through the static Auxiliar.latitud and Auxiliar.longitud; zero in both means there is no fix
 * and nothing is sent. idUsuario, ultRegistro, tipoRegistro and verMensaje link the methods, so
 * obtenerDatosUsuario has to fill them before a registration can use them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.Modelo;
using MiviLix.Droid.ServiciosSqLite;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.Core.App;
using Android;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Android.Gms.Common;
using Android.Gms.Location;
using AppLocation = Android.Locations.Location;
using LocationRequest = Android.Gms.Location.LocationRequest;
using Xamarin.Forms.PlatformConfiguration;
using Android.Net;
using Android.Util;
using DisplayInfo = Xamarin.Essentials.DisplayInfo;
using Android.Graphics;
using AndroidX.Core.Content;
using Android.Content.PM;
using Android.Content.Res;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomNavigation;
using Android.Gms.Extensions;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Globalization;

namespace MiviLix.Droid
{
    /// <summary>
    /// The screen is hosted as a fragment. It implements IOnSuccessListener so that it can be
    /// passed to AddOnSuccessListener; each location task then also calls OnSuccess, which stores
    /// the fix in the shared Auxiliar coordinates.
    /// </summary>
    [Activity(Label = "", Icon = "@mipmap/icon", MainLauncher = false, Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CheckActivityB : AndroidX.Fragment.App.Fragment, Android.Gms.Tasks.IOnSuccessListener
    {
        /// <summary>
        /// The application context, set in OnCreateView. It is used to read the package version
        /// and, below Android 4.2, the content resolver for the automatic-time setting.
        /// </summary>
        Context context;

        /// <summary>
        /// The web service client. Every remote call in this screen goes through it: user data,
        /// today's records, the registration itself, messages, the version check and error reports.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Local SQLite store of the signed-in user. obtenerDatosUsuario reads only the first row
        /// it returns.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        private Button btnEntrada;
        private Button btnSalida;
        private Button btnDatos;
        private TextView txtInfo;
        private TextView txtNombreUsu;
        private TextView txtEmpr;
        private TextView txtCentro;
        private TextView txtPuesto;
        private RelativeLayout cargando;
        private SwipeRefreshLayout swipeContainer;
        /// <summary>
        /// The local user's id as a string, set by obtenerDatosUsuario. ActualizarUsuarioBD and
        /// every error report parse it with Int32.Parse, so it has to hold a number before they
        /// run.
        /// </summary>
        private string idUsuario;

        /// <summary>
        /// "1" for an entry and "2" for an exit. The worker thread sets it just before
        /// realizarRegistroAsync runs, and the UI thread reads it afterwards to choose the success
        /// text.
        /// </summary>
        public string tipoRegistro = "";
        /// <summary>
        /// Type of today's last record as the service reports it ("ENTRADA" or "SALIDA"), or empty
        /// when there is none today. realizarEntradaSalidaAsync uses it to make entries and exits
        /// alternate.
        /// </summary>
        private string ultRegistro = "";
        /// <summary>
        /// Set to true after a confirmed entry, so that the next obtenerDatosUsuario shows the
        /// pending message once and then clears the flag.
        /// </summary>
        bool verMensaje = false;
        /// <summary>
        /// Version name of the installed package. It is sent with every error report and with the
        /// version check.
        /// </summary>
        private string versionApp = "";

        /// <summary>
        /// Bundle keys read back by UpdateValuesFromBundle. Each value is restored only when the
        /// saved state holds its key.
        /// </summary>
        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected bool mRequestingLocationUpdates;
        protected const string KEY_LOCATION = "location";
        protected AppLocation mCurrentLocation;
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        protected string mLastUpdateTime;

        private View dialogLayout;
        private Dialog dialog1;
        private AlertDialog.Builder builder1;
        /// <summary>
        /// Dialog created and shown by mostrarLoading.
        /// </summary>
        private Dialog dialogMensaje;

        /// <summary>
        /// Created in getLocationUpdatesAsync, and only when Google Play Services is available.
        /// realizarRegistroAsync and GetLastLocationFromDevice use it for one-shot fixes.
        /// </summary>
        private FusedLocationProviderClient fusedLocationClient;
        /// <summary>
        /// Periodic request built in getLocationUpdatesAsync and passed to
        /// StartRequestingLocationUpdates.
        /// </summary>
        protected LocationRequest locationRequest;
        /// <summary>
        /// Created once and then kept, so that RemoveLocationUpdatesAsync gets the same instance
        /// that was registered.
        /// </summary>
        private LocationCallback locationCallback;
        private const long ONE_MINUTE = 1000 * 60;
        private const long FIVE_MINUTES = 1000 * 60 * 5;
        private const long TWO_MINUTES = 1000 * 60 * 2;
        /// <summary>
        /// Result of IsGooglePlayServicesInstalled. It has to be set before checkLocation runs,
        /// because getLocationUpdatesAsync reads it.
        /// </summary>
        private bool isGooglePlayServicesInstalled;
        /// <summary>
        /// True while periodic updates are registered. RequestLocationUpdatesAsync flips it, and
        /// OnResume and OnStart read it to restart updates.
        /// </summary>
        private bool isRequestingLocationUpdates;
        /// <summary>
        /// Progress dialog shown during a registration. The caller dismisses it, and so do the
        /// catch branches of realizarRegistroAsync.
        /// </summary>
        private ProgressDialog progress;
        /// <summary>
        /// Log tag used by UpdateValuesFromBundle when restoring state fails.
        /// </summary>
        private static readonly string TAG = typeof(Login).FullName + "DEV";
        /// <summary>
        /// Request code passed with every location permission request made through
        /// RequestLocationPermission.
        /// </summary>
        private static readonly int RC_LAST_LOCATION_PERMISSION_CHECK = 1000;

        /// <summary>
        /// Builds the view, wires the buttons and the pull-to-refresh gesture, then loads user
        /// data, starts location and checks the version. The order at the end matters: user data
        /// first, so that idUsuario is set for any error report; the Play Services flag before
        /// checkLocation.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            #region "prueba"
            // Sets the process-wide certificate callback so that a server certificate is accepted
            // only when it has no SSL policy errors. The same assignment is repeated before many
            // service calls in this screen.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
            // Xamarin.Essentials has to be initialised with the activity before DeviceDisplay and
            // VersionTracking are read.
            Xamarin.Essentials.Platform.Init(Activity, savedInstanceState);
            #endregion

            context = Activity.ApplicationContext;
            // The version name comes from the package manager; it is later sent with reports and
            // the version check.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            //Prueba
            Android.Util.Log.WriteLine(LogPriority.Error, "MiviLix - MAIN:", "prueba 4");

            View view;
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            var width = mainDisplayInfo.Width;
            var height = mainDisplayInfo.Height;
            // This is the width in density-independent units. For example, 1080
            // px at density 2.75 gives about 393, so the compact layout is chosen.
            double widthDp = mainDisplayInfo.Width / mainDisplayInfo.Density;
            double heightDp = mainDisplayInfo.Height / mainDisplayInfo.Density;

            // The two layouts use different ids for their loading overlay, so the overlay is
            // looked up inside each branch.
            if (widthDp < 500)
            {
                view = inflater.Inflate(Resource.Layout.CheckALayout2, null);
                cargando = (RelativeLayout)view.FindViewById(Resource.Id.cargando2);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.CheckALayout, null);
                cargando = (RelativeLayout)view.FindViewById(Resource.Id.cargando1);
            }

            btnEntrada = (Button)view.FindViewById(Resource.Id.btnEntrada);
            // With all-caps turned off, the button text keeps the case given in the layout.
            btnEntrada.SetAllCaps(false);
            btnSalida = (Button)view.FindViewById(Resource.Id.btnSalida);
            btnSalida.SetAllCaps(false);
            txtInfo = (TextView)view.FindViewById(Resource.Id.txtInfo);
            txtNombreUsu = (TextView)view.FindViewById(Resource.Id.txtNombreUsu);
            txtEmpr = (TextView)view.FindViewById(Resource.Id.txtEmpr);
            txtCentro = (TextView)view.FindViewById(Resource.Id.txtCentro);
            txtPuesto = (TextView)view.FindViewById(Resource.Id.txtPuesto);
            btnDatos = (Button)view.FindViewById(Resource.Id.btnCheckData);
            // Opens the user's data screen; see btnDatos_Click.
            btnDatos.Click += btnDatos_Click;
            swipeContainer = (SwipeRefreshLayout)view.FindViewById(Resource.Id.swiperefresh);
            swipeContainer.SetColorSchemeResources(Resource.Color.main_blueblue, Resource.Color.main_laranja, Resource.Color.main_green);
            // A pull gesture reloads the user data and resets the button look; see
            // RefreshLayout_Refresh.
            swipeContainer.Refresh += RefreshLayout_Refresh;

            // Logs the shared coordinates as they stand before this screen asks for a fix. They
            // read zero when nothing has stored one yet.
            Android.Util.Log.WriteLine(LogPriority.Error, "MiviLix - MAIN:", "prueba 5 --------------> "+ Auxiliar.latitud.ToString() +" /// "+ Auxiliar.longitud.ToString());

            // Touch handling gives the button a pressed look: Down sets the light tint, Cancel
            // restores the normal look, and Up restores it and starts an entry. Registration
            // happens only on Up, so a press that slides off the button and cancels sends nothing.
            btnEntrada.Touch += async (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    // The background drawables and tints are changed only above KitKat. Older
                    // versions keep the layout's look.
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                        btnEntrada.SetBackgroundResource(Resource.Drawable.roundorangemini);
                    }

                    // Activity is null once the fragment is detached. The registration needs it
                    // for its dialogs and permission checks, so nothing runs then.
                    if(Activity != null )
                        await realizarEntradaSalidaAsync("ENTRADA");
                }
                if (e.Event.Action == MotionEventActions.Cancel)
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                        btnEntrada.SetBackgroundResource(Resource.Drawable.roundorangemini);
                    }

                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.SetBackgroundResource(Resource.Drawable.roundorangemini2);
                        btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#C2DAE3"));
                    }
                }
            };
            // The same pressed-look handling for the exit button, with its own colours. Release
            // starts an exit.
            btnSalida.Touch += async (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.roundorangemini);
                    }

                    if(Activity != null)
                        await realizarEntradaSalidaAsync("SALIDA");
                }
                if (e.Event.Action == MotionEventActions.Cancel)
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.roundorangemini);
                    }

                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnSalida.SetBackgroundResource(Resource.Drawable.roundorangemini2);
                        btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#DDAC9D"));
                    }
                }
            };

            // Sets the initial resting look of both buttons and their leading icons.
            // RefreshLayout_Refresh repeats this after a pull.
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.roundorangemini);
                btnSalida.SetBackgroundResource(Resource.Drawable.roundorangemini);
                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.brivazoLogin_auto_post_24px, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.brivazoLogin_speaker_notes_off_24px, 0, 0, 0);
                btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
            }

            // Below 350 dp of width, the two main text views shrink to size 15 so they fit.
            if (widthDp < 350)
            {
                txtInfo.TextSize = 15;
                txtNombreUsu.TextSize = 15;
            }

            //cargar
            obtenerDatosUsuario();

            //Obtener Ubicacion
            isGooglePlayServicesInstalled = IsGooglePlayServicesInstalled();
            // Restores any saved location state before checkLocation runs. checkLocation starts
            // the location updates only when the GPS provider is on.
            UpdateValuesFromBundle(savedInstanceState);
                checkLocation();

            // Asks the service whether a newer version exists. The call returns before the view,
            // so it runs synchronously while the screen is being created.
            CheckVersion();
            return view;
        }

        /// <summary>
        /// Creates the fragment with an empty arguments bundle.
        /// </summary>
        public static CheckActivityB NewInstance()
        {
            return new CheckActivityB { Arguments = new Bundle() };
        }

        /// <summary>
        /// Runs the checks in order: connection, automatic date and time, the hour rule in
        /// permisosRegistro, then alternation against ultRegistro. Each failed check shows its own
        /// dialog and sends nothing. When all checks pass, it shows progress, runs
        /// realizarRegistroAsync on a separate thread and polls it until it ends. A confirmed send
        /// shows the success dialog and reloads today's data.
        /// </summary>
        private async Task realizarEntradaSalidaAsync(string tipo)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);

            try
            {
                if (Connectivity.IsConnected(this.Activity))
                {
                    if (checkAutomaticDate())
                    {
                        if (permisosRegistro(tipo))
                        {

                            if (tipo.Equals("ENTRADA"))
                            {
                                // An entry is allowed only when today's last record is an exit or
                                // there is none today.
                                if (ultRegistro.Equals("SALIDA") || ultRegistro.Length == 0)
                                {
                                    progress = new ProgressDialog(Activity);
                                    progress.SetTitle("Espere por favor...");
                                    if (tipo.Equals("ENTRADA"))
                                    {
                                        progress.SetMessage("Registrando entrada...");
                                    }
                                    else
                                    {
                                        progress.SetMessage("Registrando salida...");
                                    }
                                    progress.Show();

                                    bool enviado = false;
                                    // The registration runs on its own thread and waits there on
                                    // .Result, so the UI thread is never blocked. Looper.Prepare
                                    // gives the thread a message queue, which Android needs before
                                    // a dialog or Handler is created on it, as
                                    // realizarRegistroAsync can do. tipoRegistro is set inside the
                                    // thread before the call.
                                    var thread = new Thread(() =>
                                    {
                                        tipoRegistro = "1";
                                        Looper.Prepare();
                                        enviado = realizarRegistroAsync().Result;
                                    });
                                    thread.Start();
                                    // This polls the worker every 3 seconds until it ends. The
                                    // success dialog follows only when the registration reports
                                    // the record as sent.
                                    while (thread.IsAlive)
                                        await Task.Delay(3000);
                                    // False means that nothing was confirmed. Permission was
                                    // requested, no fix existed, a cancellation or geolocation
                                    // error occurred, or the fallback send already showed its own
                                    // result.
                                    if (!enviado)
                                    {
                                        progress.Dismiss();
                                        return;
                                    }

                                    AlertDialog.Builder alert2 = new AlertDialog.Builder(Activity);
                                    alert2.SetTitle("Datos correctos");
                                    if (tipoRegistro == "1")
                                    {
                                        alert2.SetMessage("La entrada se ha registrado correctamente.");
                                    }
                                    else
                                    {
                                        alert2.SetMessage("La salida se ha registrado correctamente.");
                                    }
                                    alert2.SetCancelable(true);
                                    alert2.Show();

                                    progress.Dismiss();
                                    // verMensaje is set before the reload, so that
                                    // obtenerDatosUsuario shows the pending message after this
                                    // entry.
                                    if (tipoRegistro == "1")
                                    {
                                        verMensaje = true;
                                    }
                                    // The reload refreshes ultRegistro from the service, so the
                                    // next tap is checked against the record just made.
                                    obtenerDatosUsuario();
                                }
                                else
                                {
                                    // Shown when the last record today is already an entry. A
                                    // second entry is refused until an exit is recorded.
                                    alert.SetTitle("Información");
                                    alert.SetMessage("Debe registrar una SALIDA para poder registrar una ENTRADA.");
                                    alert.Create();
                                    alert.SetCancelable(true);
                                    alert.Show();
                                }
                            }
                            else if (tipo.Equals("SALIDA"))
                            {
                                // An exit is allowed after an entry. It is also allowed when there
                                // is no record today and the user's ModoNocturno value, stored by
                                // ActualizarUsuarioBD, is the string "True". This lets an exit be
                                // recorded on a day that has no entry.
                                if (ultRegistro.Equals("ENTRADA") || (ultRegistro.Length == 0 && Auxiliar.modoNocturno.Equals("True")))
                                {
                                    progress = new ProgressDialog(Activity);
                                    progress.SetTitle("Espere por favor...");
                                    if (tipo.Equals("ENTRADA"))
                                    {
                                        progress.SetMessage("Registrando entrada...");
                                    }
                                    else
                                    {
                                        progress.SetMessage("Registrando salida...");
                                    }
                                    progress.Show();

                                    bool enviado = false;
                                    var thread = new Thread(() =>
                                    {
                                        Looper.Prepare();
                                        // The exit code is set on the worker thread before the
                                        // call. realizarRegistroAsync sends this.tipoRegistro as
                                        // the record type.
                                        tipoRegistro = "2";
                                        enviado = realizarRegistroAsync().Result;
                                    });
                                    thread.Start();
                                    // Polls every 3 seconds, as the entry branch does, so the
                                    // dialog can appear up to 3 seconds after the worker ends.
                                    while (thread.IsAlive)
                                        await Task.Delay(3000);
                                    if (!enviado)
                                    {
                                        progress.Dismiss();
                                        return;
                                    }
                                    AlertDialog.Builder alert2 = new AlertDialog.Builder(Activity);
                                    alert2.SetTitle("Datos correctos");
                                    if (tipoRegistro == "1")
                                    {
                                        alert2.SetMessage("La entrada se ha registrado correctamente.");
                                    }
                                    else
                                    {
                                        alert2.SetMessage("La salida se ha registrado correctamente.");
                                    }
                                    alert2.SetCancelable(true);
                                    alert2.Show();
                                    progress.Dismiss();
                                    if (tipoRegistro == "1")
                                    {
                                        verMensaje = true;
                                    }
                                    obtenerDatosUsuario();
                                }
                                else
                                {
                                    // Shown when no entry precedes this exit today and the
                                    // ModoNocturno exception does not apply.
                                    alert.SetTitle("Información");
                                    alert.SetMessage("Debe registrar una ENTRADA para poder registrar una SALIDA.");
                                    alert.Create();
                                    alert.SetCancelable(true);
                                    alert.Show();
                                }
                            }
                        }
                        else
                        {
                            // permisosRegistro refused the record, for example an early entry
                            // under the hour rule.
                            alert.SetTitle("INFORMACIÓN");
                            alert.SetMessage("Podrá realizar su registro horario una vez esté en su puesto de trabajo y/o delegación al inicio de su jornada laboral.");
                            alert.Create();
                            alert.SetCancelable(true);
                            alert.Show();
                        }
                    }
                    else
                    {
                        // Records need the automatic network date and time. The positive button
                        // opens the system date settings.
                        alert.SetTitle("Información");
                        alert.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, realice el cambio para poder continuar.");
                        alert.Create();
                        alert.SetCancelable(true);
                        alert.SetPositiveButton("Ir a Ajustes Fecha/Hora", (senderAlert, args) =>
                        {
                            var intent = new Intent(Android.Provider.Settings.ActionDateSettings);
                            StartActivity(intent);
                        });
                        alert.Show();
                    }
                }
                else
                {
                    // No connection: nothing is checked or sent.
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    alert.Show();
                }
            }
            catch (System.Net.WebException ex)
            {
                // progress is null when the failure happens before any registration began, so the
                // conditional call skips it.
                progress?.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                // The calling method name is taken from the frame one above this one. idUsuario
                // must already hold a number here, or Int32.Parse throws and the report is skipped.
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (System.Exception ex)
            {
                // Any other exception is handled the same way: the progress dialog is closed and
                // the error is reported, and the report itself may fail silently.
                progress?.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Asks the service about the installed version. Any non-empty reply means a newer version
        /// exists, and a dialog that cannot be cancelled offers to open the Google Play store page.
        /// An empty reply shows nothing.
        /// </summary>
        private void CheckVersion()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            // The version name is read again here, because OnStart calls this without going
            // through OnCreateView.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            string existeNuevoApp = ws.AplicacionApp_GetDatosApp("MiviLix", versionApp, "APP_PASSWORD_PLACEHOLDER");
            if (existeNuevoApp.Length > 0)
            {
                alert.SetTitle("Información");
                alert.SetMessage("Actualmente hay una versión superior de la aplicación. Por favor, vaya a Google Play para instalarla.");
                alert.Create();
                // The dialog cannot be cancelled, so the button is the only way to leave it.
                alert.SetCancelable(false);
                alert.SetPositiveButton("Ir a Google Play", (senderAlert, args) =>
                {
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.brivazo&hl=es&gl=US&pli=1"));
                    StartActivity(intent);
                });
                alert.Show();
            }
        }

        /// <summary>
        /// Shows the success dialog chosen by tipoRegistro. After an entry it marks the pending
        /// message to be shown, then reloads today's data. The same steps appear inline in
        /// realizarEntradaSalidaAsync.
        /// </summary>
        void mostrarRegistroCorrecto()
        {
            AlertDialog.Builder alert2 = new AlertDialog.Builder(Activity);
            alert2.SetTitle("Datos correctos");
            if (tipoRegistro == "1")
            {
                alert2.SetMessage("La entrada se ha registrado correctamente.");
            }
            else
            {
                alert2.SetMessage("La salida se ha registrado correctamente.");
            }
            alert2.SetCancelable(true);
            alert2.Show();

            if (tipoRegistro == "1")
            {
                verMensaje = true;
            }
            obtenerDatosUsuario();
        }

        /// <summary>
        /// Tells whether the caller runs on the UI thread. From Android 6.0 it asks the main looper
        /// directly; before that it compares the current thread's looper with the main one.
        /// </summary>
        public bool IsMainThread()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
            {
                return Looper.MainLooper.IsCurrentThread;
            }
            else
            {
                return Looper.MyLooper() == Looper.MainLooper;
            }
        }

        /// <summary>
        /// Collects the coordinates and street address, then sends the record. If location
        /// permission is missing, it asks for it and sends nothing. If any step throws a general
        /// exception, the record is still sent with empty address and coordinates. It returns true
        /// when the record was sent on the normal path, for the caller to confirm; the fallback
        /// shows its own result.
        /// </summary>
        private async Task<bool> realizarRegistroAsync()
        {
            #region "prueba"
            // The certificate callback is set again because this runs on the worker thread,
            // possibly after another step changed the global callback.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
            #endregion

            // The address fields start empty, so every path that finds no address sends empty
            // strings.
            Geocoder geoCoder;
            string calle = "";
            string codPostal = "";
            string provincia = "";
            string pais = "";
            string longitud = "";
            string latitud = "";

            try
            {
                // Without fine location permission, it asks for fine and coarse location with
                // request code 1, shows an explanation and falls through to return false. The
                // explanation dialog is built on the worker thread, which works only because the
                // caller prepared its Looper.
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(Activity, new string[] { Manifest.Permission.AccessFineLocation, Manifest.Permission.AccessCoarseLocation }, 1);

                    AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                    alert.SetTitle("Información");
                    alert.SetMessage("Para poder registrar su Entrada o Salida, deberá ACEPTAR los permisos de Ubicación.");
                    alert.Create();
                    alert.SetCancelable(true);
                    alert.Show();
                }
                else
                {
                    var locator = CrossGeolocator.Current;
                    locator.DesiredAccuracy = 50;
                    var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5));

                    //Obtiene las coordenadas del celular, metodo Xamarin.
                    if (Auxiliar.latitud == 0)
                    {
                        // checkLocation starts getLocationUpdatesAsync without awaiting it, so no
                        // fix is guaranteed when it returns. The next check tries a direct
                        // one-shot request instead.
                        checkLocation();
                    }

                    if (Auxiliar.latitud == 0)
                    {
                        var cancellation = new Android.Gms.Tasks.CancellationTokenSource();
                        // Awaits one high-accuracy current location. Registering this fragment as
                        // listener also makes OnSuccess store the same result.
                        var position = await fusedLocationClient.GetCurrentLocation(LocationRequest.PriorityHighAccuracy, cancellation.Token).AddOnSuccessListener(this);

                        if (position != null)
                        {
                            // Only a fix with a latitude above zero is copied here. OnSuccess,
                            // which is registered on the same task, copies any non-null fix.
                            if (((Android.Locations.Location)position).Latitude > 0)
                            {
                                Auxiliar.latitud = ((Android.Locations.Location)position).Latitude;
                                Auxiliar.longitud = ((Android.Locations.Location)position).Longitude;
                            }
                        }
                    }

                    // With still no fix there is no location to record, so nothing is sent.
                    if (Auxiliar.latitud == 0 && Auxiliar.longitud == 0)
                    {
                        throw new GeolocationException(GeolocationError.PositionUnavailable);
                    }

                    Plugin.Geolocator.Abstractions.Position _position = (new Plugin.Geolocator.Abstractions.Position(Auxiliar.latitud, Auxiliar.longitud));

                    //Obtiene la información de las coordenadas
                    geoCoder = new Geocoder(Activity, Java.Util.Locale.Default);

                    calle = "";
                    codPostal = "";
                    provincia = "";
                    pais = "";
                    // The device fix is the default for the coordinates sent. It is replaced only
                    // when an address is chosen.
                    longitud = Auxiliar.longitud.ToString();
                    latitud = Auxiliar.latitud.ToString();

                    try
                    {
                        List<Android.Locations.Address> addressList = geoCoder.GetFromLocation(Auxiliar.latitud, Auxiliar.longitud, 1).ToList<Android.Locations.Address>();
                    }
                    catch (System.Exception ex)
                    {
                        Android.Util.Log.WriteLine(LogPriority.Error, "[ERROR A CONTROLADO AL REGISTRAR] ", ex.Message);
                    }

                    try
                    {
                        // At most one address is requested.
                        IList<Android.Locations.Address> addressList = geoCoder.GetFromLocation(Auxiliar.latitud, Auxiliar.longitud, 1);

                        if (addressList.ToList().Count > 0)
                        {
                            // A result without a street or without a house number is not used as a
                            // street address. Later results are searched for one that has both; if
                            // none has both, the first result's feature name becomes the street.
                            if (addressList.ToList()[0].Thoroughfare == null || addressList.ToList()[0].SubThoroughfare == null)
                            {
                                bool encontrado = false;
                                if(addressList.ToList().Count > 1)
                                {
                                    for (int i = 1; i < addressList.ToList().Count && encontrado == false; i++)
                                    {
                                        if(addressList.ToList()[i].Thoroughfare != null && addressList.ToList()[i].SubThoroughfare != null)
                                        {
                                            calle = addressList.ToList()[i].Thoroughfare == null ? "" : addressList.ToList()[i].Thoroughfare;
                                            calle += " " + (addressList.ToList()[i].SubThoroughfare == null ? "" : addressList.ToList()[i].SubThoroughfare);
                                            codPostal = addressList.ToList()[i].PostalCode;
                                            provincia = addressList.ToList()[i].Locality;
                                            // The value sent as pais comes from SubAdminArea, and
                                            // the one sent as provincia from Locality.
                                            pais = addressList.ToList()[i].SubAdminArea;
                                            longitud = addressList.ToList()[i].Longitude.ToString();
                                            latitud = addressList.ToList()[i].Latitude.ToString();
                                            encontrado = true;
                                        }
                                    }
                                }
                                // When no result has both street and number, the first result's
                                // FeatureName stands in for the street, or an empty string when it
                                // is null.
                                if (!encontrado && addressList.ToList().Count > 0)
                                {
                                    calle = addressList.ToList()[0].FeatureName == null ? "" : addressList.ToList()[0].FeatureName;
                                    codPostal = addressList.ToList()[0].PostalCode;
                                    provincia = addressList.ToList()[0].Locality;
                                    pais = addressList.ToList()[0].SubAdminArea;
                                    longitud = addressList.ToList()[0].Longitude.ToString();
                                    latitud = addressList.ToList()[0].Latitude.ToString();
                                }
                            }
                            else if (addressList.ToList().Count > 0)
                            {
                                // Street and number are joined with a space, for example "Calle
                                // Mayor" and "5" give "Calle Mayor 5".
                                calle = addressList.ToList()[0].Thoroughfare + " " + addressList.ToList()[0].SubThoroughfare;
                                codPostal = addressList.ToList()[0].PostalCode;
                                provincia = addressList.ToList()[0].Locality;
                                pais = addressList.ToList()[0].SubAdminArea;
                                longitud = addressList.ToList()[0].Longitude.ToString();
                                latitud = addressList.ToList()[0].Latitude.ToString();
                            }

                            // A null Locality is filled from the first later result that has one.
                            // If none has one, it stays null.
                            if (provincia == null)
                            {
                                bool encontrado = false;
                                if (addressList.ToList().Count > 1)
                                {
                                    for (int i = 1; i < addressList.ToList().Count && encontrado == false; i++)
                                    {
                                        if (addressList.ToList()[i].Locality != null)
                                        {
                                            provincia = addressList.ToList()[i].Locality;
                                            encontrado = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A geocoder failure, for example no network backend or no result, leaves
                        // all address fields empty. The record is still sent, with the
                        // device's coordinates.
                        Android.Util.Log.WriteLine(LogPriority.Error, "[ERROR B CONTROLADO AL REGISTRAR] ", ex.Message);
                    }

                    // The callback is set again right before the registration call.
                    ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };

                    // The timestamp is formatted as day/month/year and 24-hour time in the
                    // invariant culture, so the separators do not follow the device locale.
                    string fecha = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                    // This local variable hides the field. The record carries the version tracked
                    // by Xamarin.Essentials, not the package manager's version name.
                    string versionApp = Xamarin.Essentials.VersionTracking.CurrentVersion;

                    // Logs the latitude chosen for sending next to the device's latitude.
                    Android.Util.Log.WriteLine(LogPriority.Error, "[PRUEBA DEV7] ", "Esto es una prueba:" + latitud + " // "+ Auxiliar.latitud.ToString());
                    // latitud and longitud here are the geocoder's values for the chosen address,
                    // not the raw device fix. When no address was found they are the device's fix.
                    return ws.RegistroUsuario_EntradaSalida2024(this.tipoRegistro, calle, codPostal, provincia, pais, latitud, longitud, idUsuario, 1, versionApp, fecha, "", "");
                }
                
            }
            catch (TaskCanceledException ex)
            {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (GeolocationException ex)
            {
                // Catches the no-fix exception thrown above before the general catch, so a missing
                // fix never reaches the fallback send and no record is sent.
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() GeolocationException", Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (System.Exception ex)
            {
                // Any other failure in the location or address steps ends in the fallback send
                // below.
                Android.Util.Log.WriteLine(LogPriority.Error, "[ERROR CONTROLADO AL REGISTRAR] ", ex.Message);
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                // Fallback send: the record still reaches the service with the device's coordinates
                // and no address, so a clock-in or clock-out is not lost when the location or
                // address steps throw. The user is told it succeeded only when the service records
                // this send.
                string fecha = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                // The fallback uses the tracked app version, the same source as the normal path.
                string versionActual = Xamarin.Essentials.VersionTracking.CurrentVersion;
                // enviado starts true and becomes false only if the service call throws. A false
                // reply from the service also ends up here as false.
                bool enviado = true;
                try
                {
                    // The fallback sends the raw shared coordinates and empty address fields.
                    enviado = ws.RegistroUsuario_EntradaSalida2024(this.tipoRegistro, "", "", "", "", Auxiliar.latitud.ToString(), Auxiliar.longitud.ToString(), idUsuario, 1, versionActual, fecha, "", "");
                }
                catch (System.Exception)
                {
                    enviado = false;
                }
                // The fallback closes progress and shows its own result. The method still returns
                // false, so the caller only closes progress again and skips its own dialog.
                progress.Dismiss();
                AlertDialog.Builder alert2 = new AlertDialog.Builder(Activity);
                // The title and message follow the send result: an error text on failure,
                // otherwise the success text for an entry or an exit.
                alert2.SetTitle(enviado ? "Datos correctos" : "Información");
                if (!enviado)
                {
                    alert2.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                }
                else if (tipoRegistro == "1")
                {
                    alert2.SetMessage("La entrada se ha registrado correctamente.");
                }
                else
                {
                    alert2.SetMessage("La salida se ha registrado correctamente.");
                }
                alert2.SetCancelable(true);
                alert2.Show();

                // Reloads today's data so that ultRegistro reflects the fallback record.
                obtenerDatosUsuario();
                // The field's version name is refreshed before the error is reported.
                versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() Exception", Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            // Reached after a permission request and after every catch branch. Only the normal
            // send returns the service's own result.
            return false;
        }

        /// <summary>
        /// Loads the first local user, refreshes its profile from the service, fills the labels and
        /// reads today's last record into txtInfo and ultRegistro. With no connection or no local
        /// user it shows a dialog and changes nothing. Failures are reported to the service, and a
        /// failed report is ignored.
        /// </summary>
        public void obtenerDatosUsuario()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            try
            {
                if (Connectivity.IsConnected(this.Activity))
                {
                    List<Usuario> afiliados = acces.ObtenerUsuario();
                    if (afiliados.Count > 0)
                    {
                        // idUsuario is set here before any other call that parses it.
                        idUsuario = afiliados[0].UsuarioId.ToString();
                        // ActualizarUsuarioBD fetches the profile from the service and stores it
                        // locally. The local row is then read again, so the labels below show the
                        // updated values.
                        ActualizarUsuarioBD();
                        afiliados = acces.ObtenerUsuario();
                        txtCentro.Text = (afiliados[0].CentroTrabajo == null ? "" : afiliados[0].CentroTrabajo.ToString());
                        txtPuesto.Text = afiliados[0].PuestoTrabajo == null ? "" : afiliados[0].PuestoTrabajo.ToString();

                        ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                        // Asks the service for the user's records for today.
                        dsRegistroUsuario regDatos = ws.RegistroUsuario_GetRegistrosPorUsuarioYFechaNow(idUsuario);
                        // When the service returns no rows, there is no record today either.
                        if (regDatos.Tables[0].Rows.Count > 0)
                        {
                            // The date part of Fecha, in dd/MM/yyyy form, is rearranged into
                            // yyyy-MM-dd to compare it with today. A record from another day
                            // counts as no record today.
                            string fecha = regDatos.RegistroUsuario[0].Fecha.Split(" ")[0];
                            string fechaAnioMesDia = fecha.Split('/')[2] + "-" + fecha.Split('/')[1] + "-" + fecha.Split('/')[0];
                            if (DateTime.Today.ToString("yyyy-MM-dd").Equals(fechaAnioMesDia))
                            {
                                // Row 0 is taken as the latest record. Its date and type are
                                // shown, and its type becomes ultRegistro.
                                txtInfo.Text = "Último registro: " + regDatos.Tables[0].Rows[0]["Fecha"].ToString() + "  (" + regDatos.Tables[0].Rows[0]["TipoRegistro"].ToString() + ")";
                                ultRegistro = regDatos.RegistroUsuario[0].TipoRegistro;
                                // A pending message is shown only when a record exists today, and
                                // only once, because the flag is cleared right after.
                                if (verMensaje == true)
                                {
                                    mostrarMensaje();
                                    verMensaje = false;
                                }
                            }
                            else
                            {
                                // An older latest record resets ultRegistro to empty, which allows
                                // a new entry.
                                txtInfo.Text = "No existen registros para el día de hoy";
                                ultRegistro = "";
                            }
                        }
                        else
                        {
                            txtInfo.Text = "No existen registros para el día de hoy";
                            ultRegistro = "";
                        }
                    }
                    else
                    {
                        // The local store holds no user, so idUsuario is left unset.
                        alert.SetTitle("Información");
                        alert.SetMessage("No hay acceso al usuario almacenado en la aplicación.");
                        alert.Create();
                        alert.SetCancelable(true);
                        alert.Show();
                    }
                }
                else
                {
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    alert.Show();
                }
            }
            catch (System.Net.WebException ex)
            {
                // The callback is set again before the error report goes out.
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        #region "Ubicación"
        /// <summary>
        /// Restores the update flag, the last location and its time from saved state, each only
        /// when its key is present. A failure is reported and logged, and the screen keeps going.
        /// </summary>
        private void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            try
            {
                if (savedInstanceState != null)
                {
                    // Update the value of mRequestingLocationUpdates from the Bundle
                    if (savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES))
                    {
                        mRequestingLocationUpdates = savedInstanceState.GetBoolean(KEY_REQUESTING_LOCATION_UPDATES);
                    }

                    // Update the value of mCurrentLocation from the Bundle
                    if (savedInstanceState.KeySet().Contains(KEY_LOCATION))
                    {
                        mCurrentLocation = (AppLocation)savedInstanceState.GetParcelable(KEY_LOCATION);
                    }

                    if (savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING))
                    {
                        mLastUpdateTime = savedInstanceState.GetString(KEY_LAST_UPDATED_TIME_STRING);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                Android.Util.Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// With Play Services available, it creates the fused client and a periodic high-accuracy
        /// request, then awaits one fix before starting periodic updates. Without Play Services it
        /// only shows an error dialog and leaves the fused client unset.
        /// </summary>
        private async Task getLocationUpdatesAsync()
        {
            try
            {
                if (isGooglePlayServicesInstalled)
                {
                    // setting the location service.
                    fusedLocationClient = Android.Gms.Location.LocationServices.GetFusedLocationProviderClient(Activity);
                    locationRequest = new LocationRequest();

                    // Updates come no more often than every 50 000 ms (50 s), and only after
                    // moving at least 170 m, whatever the interval.
                    locationRequest.SetInterval(50000);
                    locationRequest.SetFastestInterval(50000);
                    locationRequest.SetSmallestDisplacement(170); //Distacia Minima en metros
                    locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
                    // The callback is created once and reused across calls.
                    if (locationCallback == null)
                        locationCallback = new FusedLocationProviderCallback();

                    // The one-time fix is awaited before the periodic updates start, so the shared
                    // coordinates are filled as early as possible. RequestLocationUpdatesAsync
                    // toggles, so it is called only while updates are off.
                    await GetLastLocationAsync();
                    if (!isRequestingLocationUpdates)
                    {
                        RequestLocationUpdatesAsync();
                    }
                }
                else
                {
                    // This message appears whenever Play Services was reported unavailable at
                    // creation.
                    AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                    alert.SetTitle("Error");
                    alert.SetMessage("Servicios de Google inactivos: No se ha podido acceder a la ubicación del sistema.");
                    alert.SetCancelable(true);
                    alert.Show();
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }
        ////Comprobar si acceso a la localización está disponible
        private bool checkLocation()
        {
            // Checks only the GPS provider. When it is on, location updates start without being
            // awaited, so true does not mean a fix exists yet.
            bool result = true;
            var manager = (LocationManager)Activity.GetSystemService(Context.LocationService);
            if (manager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                getLocationUpdatesAsync();
            }
            else
            {
                // The dialog cannot be cancelled. "Ajustes" opens the location source settings;
                // "Cancelar" finishes the host activity.
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
                alert.SetTitle("Información");
                alert.SetMessage("La geolocalización está desactivada en su dispositivo. Por favor, acceda a los ajustes para activarlo y cambie 'Método de ubicación' a 'Precisión Alta'.");
                alert.Create();
                alert.SetCancelable(false);
                var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                alert.SetPositiveButton("Ajustes", (senderAlert, args) =>
                {
                    StartActivity(intent);
                });
                alert.SetNegativeButton("Cancelar", (senderAlert, args) =>
                {
                    Activity.Finish();
                });
                alert.Show();

                result = false;
            }

            return result;
        }
        #endregion

        #region "Localización"

        /// <summary>
        /// Returns true only when Play Services reports success. A resolvable error is logged with
        /// its text, but there is no prompt to fix it, and every other result returns false as
        /// well.
        /// </summary>
        private bool IsGooglePlayServicesInstalled()
        {
            int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Activity);
            if (queryResult == ConnectionResult.Success)
            {
                Log.Info("MainActivity", "Google Play Services is installed on this device.");
                return true;
            }

            if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
            {
                string errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
                Log.Error("MainActivity", "There is a problem with Google Play Services on this device: {0} - {1}",
                          queryResult, errorString);
            }
            return false;
        }
        //Primero comprueba si FineLocaiton está activo
        private async Task GetLastLocationAsync()
        {
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                await GetLastLocationFromDevice();
                if (Auxiliar.longitud == 0 && Auxiliar.latitud == 0)
                {//Si no hay ubicación
                    RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
                }
            }
            else
            {
                // Without permission it only asks. The request result is handled outside this
                // fragment.
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
        }

        /// <summary>
        /// Asks the fused client for one high-accuracy current location and copies it to the shared
        /// coordinates. A null result leaves them unchanged and logs zeros.
        /// </summary>
        private async Task GetLastLocationFromDevice()
        {
            var cancellation = new Android.Gms.Tasks.CancellationTokenSource();
            var position = await fusedLocationClient.GetCurrentLocation(LocationRequest.PriorityHighAccuracy, cancellation.Token).AddOnSuccessListener(this);

            if (position == null)
            {
                Android.Util.Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
                return;
            }
            if (position != null)
            {
                // As in realizarRegistroAsync, only a latitude above zero is copied here.
                // OnSuccess still stores the same result.
                if (((Android.Locations.Location)position).Latitude > 0)
                {
                    Auxiliar.latitud = ((Android.Locations.Location)position).Latitude;
                    Auxiliar.longitud = ((Android.Locations.Location)position).Longitude;
                }
            }

            Android.Util.Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud.ToString() + " Longitud: " + Auxiliar.longitud.ToString());
        }
        //Genera la petición de Fine Location
        private async Task RequestLocationPermission(int requestCode)
        {
            if (!ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Manifest.Permission.AccessFineLocation))
            {
                ActivityCompat.RequestPermissions(Activity,
                                                  new string[] { Manifest.Permission.AccessFineLocation },
                                                  requestCode);
            }
        }

        /// <summary>
        /// Toggles periodic updates: it stops them when they are running, starts them when
        /// permission is granted, and otherwise asks for permission. getLocationUpdatesAsync calls
        /// it only while updates are off.
        /// </summary>
        private async Task RequestLocationUpdatesAsync()
        {
            if (isRequestingLocationUpdates)
            {
                StopRequestLocationUpdates();
                isRequestingLocationUpdates = false;
            }
            else if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                StartRequestingLocationUpdates();
                isRequestingLocationUpdates = true;
            }
            else
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
        }
        /// <summary>
        /// Registers locationRequest with locationCallback. The call is async void, so callers
        /// cannot wait for it or see its errors.
        /// </summary>
        private async void StartRequestingLocationUpdates() //Cada x tiempo
        {
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        /// <summary>
        /// Removes the callback only while the flag is set. The flag itself is not cleared here, so
        /// OnResume and OnStart start the updates again.
        /// </summary>
        private async void StopRequestLocationUpdates()
        {
            if (isRequestingLocationUpdates)
            {
                await fusedLocationClient.RemoveLocationUpdatesAsync(locationCallback);
            }
        }

        /// <summary>
        /// Called for each task that was given this listener. Any non-null Location replaces the
        /// shared coordinates, negative latitudes included; a result that is not a Location only
        /// logs zeros.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            var position = result as AppLocation;
            if (position == null)
            {
                Android.Util.Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
                return;
            }
            Auxiliar.latitud = position.Latitude;
            Auxiliar.longitud = position.Longitude;

            Android.Util.Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud.ToString() + " Longitud: " + Auxiliar.longitud.ToString());
        }

        #endregion

        /// <summary>
        /// After a pause, it restarts periodic updates if they were running. Otherwise, while the
        /// shared latitude is zero, it runs checkLocation again; without permission it asks for it.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                // Restart the location updates when the app is displayed again.
                if (isRequestingLocationUpdates)
                {
                    StartRequestingLocationUpdates();
                }
                else
                {
                    //Check if location updates are still being received, if not perform a getLastLocation
                    if (Auxiliar.latitud == 0.0)
                    {
                        checkLocation();
                    }
                }
            }
            else
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
        }

        /// <summary>
        /// Stops periodic updates while the screen is paused. The running flag stays set, so
        /// OnResume starts them again.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            StopRequestLocationUpdates();
        }


        /// <summary>
        /// Each start reloads the user and today's record, applies the same location logic as
        /// OnResume and checks the version again.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            obtenerDatosUsuario();
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                // Restart the location updates when the app is displayed again.
                if (isRequestingLocationUpdates)
                {
                    StartRequestingLocationUpdates();
                }
                else
                {
                    //Check if location updates are still being received, if not perform a getLastLocation
                    if (Auxiliar.latitud == 0.0)
                    {
                        checkLocation();
                    }
                }
            }
            else
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
            CheckVersion();
        }

        /// <summary>
        /// Sets Auxiliar.editarIniciales, then replaces the content of the navigation host with the
        /// user data screen. The bottom navigation item is checked by hand so that it matches the
        /// screen shown.
        /// </summary>
        private void btnDatos_Click(object sender, EventArgs e)
        {
            Auxiliar.editarIniciales = true;
            RequireActivity().SupportFragmentManager.BeginTransaction()
                            .Replace(Resource.Id.nav_host_fragment, MisDatosActivity.NewInstance()) //Replace a nivel fragment
                            .Commit();

            var navView = Activity.FindViewById<BottomNavigationView>(Resource.Id.nav_view);
            navView.Menu.FindItem(Resource.Id.myDataView).SetChecked(true);

        }

        /// <summary>
        /// A background worker sleeps for one second and then hides the refresh spinner, whether or
        /// not the reload has finished. The buttons return to their resting look, and the user data
        /// is reloaded on the UI thread.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += Work_DoWork;
            worker.RunWorkerCompleted += Work_RunWorkerCompleted;
            worker.RunWorkerAsync();

            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.roundorangemini);
                btnSalida.SetBackgroundResource(Resource.Drawable.roundorangemini);
                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.brivazoLogin_auto_post_24px, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.brivazoLogin_speaker_notes_off_24px, 0, 0, 0);
                btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
            }

            obtenerDatosUsuario();
        }

        private void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            // The only purpose of the one-second sleep is to keep the spinner visible.
            Thread.Sleep(1000);
        }
        private void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the sleep and hides the spinner.
            swipeContainer.Refreshing = false;
        }

        /// <summary>
        /// Fetches the user by id from the service. It copies the fields to the labels and to the
        /// shared Auxiliar values, then merges them into the local user row and saves it. A new
        /// local row is created when none exists; when the service returns no row, nothing changes.
        /// </summary>
        public void ActualizarUsuarioBD()
        {
            #region "prueba"
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
            #endregion
            dsUsuario afiliados = ws.Usuario_GetUsuarioPorId(Int32.Parse(idUsuario));
            if (afiliados.Tables[0].Rows.Count > 0)
            {
                btnDatos.Text = afiliados.Tables[0].Rows[0]["Iniciales"].ToString();
                txtNombreUsu.Text = afiliados.Tables[0].Rows[0]["Nombre"].ToString();
                txtPuesto.Text = afiliados.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                txtEmpr.Text = afiliados.Tables[0].Rows[0]["Empresa"].ToString();
                txtCentro.Text = afiliados.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // Stored as text; the exit rule in realizarEntradaSalidaAsync compares it with
                // "True".
                Auxiliar.modoNocturno = afiliados.Tables[0].Rows[0]["ModoNocturno"].ToString();

                Auxiliar.codigoEmpresa = afiliados.Tables[0].Rows[0]["Codigo"].ToString();
                // Parsed as an integer. mostrarMensaje sends it to the message service as a
                // string.
                Auxiliar.tipoUsuario = Int32.Parse(afiliados.Tables[0].Rows[0]["TipoUsuario"].ToString());

                List<Usuario> itemsUsuarios = new List<Usuario>();
                AccesoDatosSqLite acces = new AccesoDatosSqLite();
                itemsUsuarios = acces.ObtenerUsuario();
                Usuario usuario = new Usuario();
                if (itemsUsuarios.Count() > 0)
                {
                    usuario = itemsUsuarios[0];
                }
                usuario.Iniciales = afiliados.Tables[0].Rows[0]["Iniciales"].ToString();
                usuario.Nombre = afiliados.Tables[0].Rows[0]["Nombre"].ToString();
                usuario.PuestoTrabajo = afiliados.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                usuario.Empresa = afiliados.Tables[0].Rows[0]["Empresa"].ToString();
                usuario.CentroTrabajo = afiliados.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // FechaCambioPass is split on '/'. A value like dd/MM/yyyy HH:mm:ss gives three
                // parts and is rebuilt as yyyy/MM/dd HH:mm:ss before parsing.
                string[] fechaCambPass = afiliados.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split('/');
                if (fechaCambPass.Length > 1)
                {
                    string fecCambioPass = fechaCambPass[2].Split(' ')[0] + '/' + fechaCambPass[1] + '/' + fechaCambPass[0] + " " + fechaCambPass[2].Split(' ')[1];
                    usuario.FechaCambioPass = DateTime.Parse(fecCambioPass);
                }
                else
                {
                    // If there is no '/', the same reordering is tried on '-' separators. If
                    // neither splits the value, the stored date is left as it was.
                    fechaCambPass = afiliados.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split('-');
                    if (fechaCambPass.Length > 1)
                    {
                        string fecCambioPass = fechaCambPass[2].Split(' ')[0] + '/' + fechaCambPass[1] + '/' + fechaCambPass[0] + " " + fechaCambPass[2].Split(' ')[1];
                        usuario.FechaCambioPass = DateTime.Parse(fecCambioPass);
                    }
                }
                // Saves the merged user to the local store, which obtenerDatosUsuario reads again.
                acces.GuardarUsuario(usuario);
            }
        }

        /// <summary>
        /// Shows the loading dialog and sizes it from the screen in pixels. Screens at least 1700
        /// px tall get half the width plus 250 and half the height plus 200; shorter ones get plus
        /// 350 and plus 300. For example, 1080 × 2400 px gives 790 × 1400.
        /// </summary>
        public void mostrarLoading()
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            var widthReal = mainDisplayInfo.Width;
            var heightReal = mainDisplayInfo.Height;

            double width = mainDisplayInfo.Width / 2;
            double height = mainDisplayInfo.Height / 2;
            double widthDp = mainDisplayInfo.Width / mainDisplayInfo.Density;
            double heightDp = mainDisplayInfo.Height / mainDisplayInfo.Density;
            View view;
            var builder1 = new AlertDialog.Builder(this.Activity);
            view = LayoutInflater.Inflate(Resource.Layout.CargandoLayout, null);
            builder1.SetView(view);
            builder1.SetCancelable(true);
            dialogMensaje = builder1.Create();
            dialogMensaje.Show();

            if (heightReal >= 1700)
            {
                dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
            }
            else
            {
                dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
            }
        }

        /// <summary>
        /// Only for users whose stored company code equals a fixed code, it fetches messages for
        /// their user type and shows the first row's Mensaje and Autor. It uses the wide layout
        /// above 500 dp of width. The dialog's button closes it, and verMensaje is cleared once a
        /// message is shown.
        /// </summary>
        public void mostrarMensaje()
        {
            if (!String.IsNullOrEmpty(Auxiliar.codigoEmpresa) && Auxiliar.codigoEmpresa.Equals("BRIVAZO"))
            {
                dsMensaje msg = ws.Mensaje_GetMensajes(true, Auxiliar.tipoUsuario.ToString());
                if (msg.Tables[0].Rows.Count > 0)
                {
                    var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
                    var width = mainDisplayInfo.Width / 2;
                    var height = mainDisplayInfo.Height / 2;
                    double widthDp = mainDisplayInfo.Width / mainDisplayInfo.Density;
                    View view;

                    var builder1 = new AlertDialog.Builder(this.Activity);
                    if (widthDp > 500)
                    {
                        view = LayoutInflater.Inflate(Resource.Layout.MsgLayout, null);
                    }
                    else
                    {
                        view = LayoutInflater.Inflate(Resource.Layout.MsgLayout2, null);
                    }

                    TextView txtMensaje = view.FindViewById<TextView>(Resource.Id.txtVentana);
                    TextView txtSaludo = view.FindViewById<TextView>(Resource.Id.txtVentana2);
                    Button btnMsg = view.FindViewById<Button>(Resource.Id.btnCancelarLoguejar);

                    txtMensaje.Text = msg.Tables[0].Rows[0]["Mensaje"].ToString();
                    txtSaludo.Text = msg.Tables[0].Rows[0]["Autor"].ToString();
                    builder1.SetView(view);
                    builder1.SetCancelable(true);
                    // This local dialog hides the field of the same name, so mostrarLoading's
                    // dialog is not affected.
                    var dialogMensaje = builder1.Create();
                    dialogMensaje.Show();
                    // Sized like mostrarLoading: half the screen plus 250 × 200 px on screens at
                    // least 1700 px tall, plus 350 × 300 px otherwise.
                    if (mainDisplayInfo.Height >= 1700)
                    { dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200); }
                    else { dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300); }

                    btnMsg.Click += (sender, args) =>
                    {
                        dialogMensaje.Dismiss();
                    };
                    verMensaje = false;
                }
            }
        }
        


        /// <summary>
        /// Returns true only when automatic network time is on. From Android 4.2 the setting is
        /// read from Settings.Global, before that from Settings.System; an unset value counts as 0,
        /// that is off.
        /// </summary>
        private bool checkAutomaticDate()
        {
            var resultado = false;
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBeanMr1)
            {
                if (Android.Provider.Settings.Global.GetInt(this.Activity.ApplicationContext.ContentResolver, Android.Provider.Settings.Global.AutoTime, 0) == 1)
                {
                    resultado = true;
                }
            }
            else
            {
                if (Android.Provider.Settings.System.GetInt(context.ContentResolver, Android.Provider.Settings.System.AutoTime, 0) == 1)
                {
                    resultado = true; 
                }
            }
            return resultado;
        }

        /// <summary>
        /// Refuses an entry before 08:00 device time for users with a fixed company code whose
        /// position label contains "COMERCIAL". For example, 07:59 gives hour 7 and is refused,
        /// while 08:00 is allowed. Exits and all other users are never refused here.
        /// </summary>
        private bool permisosRegistro(string tipo)
        {
            bool resultado = true;
            if(Auxiliar.codigoEmpresa.Equals("BRIVAZO") && txtPuesto.Text.Contains("COMERCIAL") && tipo.Equals("ENTRADA"))
            {
                if (DateTime.Now.Hour < 8)
                {
                    resultado = false;
                }
            }
            return resultado;
        }

    }

    


}
