/*
 * Shows a user's details and lets them record a work entry or exit together with their location.
 * OnCreateView builds the screen, loads the user and today's last record into ultRegistro through
 * obtenerDatosUsuario, and starts fused location updates that fill latitud and longitud. A press
 * on either button goes through realizarEntradaSalida, which checks the connection and the
 * entry/exit order, then runs realizarRegistroAsync on a background task to geocode the fix and
 * send it through ws. On success mostrarRegistroCorrecto confirms and reloads the user data,
 * refreshing ultRegistro. Failures are reported through ws.Error_NuevoApp and otherwise dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.Modelo;
using MiviLix.Droid.ServiciosSqLite;
using Google.Android.Material.BottomNavigation;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    /// <summary>
    /// A fragment whose state lives in its own fields: the last record type, the user id and the
    /// coordinates are refilled from the service and the location provider, not from the saved
    /// bundle.
    /// </summary>
    [Activity(Label = "", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CheckActivityA : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// The application context, not the activity; OnCreateView uses it only to read the
        /// package's version name.
        /// </summary>
        private Context context;
        private Button btnEntrada;
        private Button btnSalida;
        private Button btnDatos;
        private TextView txtInfo;
        /// <summary>
        /// Web service client used for every remote call here: user data, today's records, sending
        /// an entry or exit, the messages and the error reports.
        /// </summary>
        private AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Local SQLite store; obtenerDatosUsuario takes the signed-in user from row 0 of what it
        /// returns.
        /// </summary>
        private AccesoDatosSqLite acces = new AccesoDatosSqLite();
        /// <summary>
        /// Set on the worker thread just before realizarRegistroAsync runs, then read on the UI
        /// thread by the confirmation dialogs and by the fallback path, so it must not change while
        /// a registration is in flight.
        /// </summary>
        public string tipoRegistro = "";
        /// <summary>
        /// Type text of today's latest record as the service returns it. An empty string means no
        /// record today, and then realizarEntradaSalida allows either an entry or an exit.
        /// </summary>
        private string ultRegistro = "";
        private TextView txtNombreUsu;
        private TextView txtEmpr;
        private TextView txtCentro;
        private TextView txtPuesto;
        private RelativeLayout cargando;
        private SwipeRefreshLayout swipeContainer;
        /// <summary>
        /// The local user's id as text, set by obtenerDatosUsuario. Every call to ws that needs it
        /// parses it with int.Parse, so until it is set those calls throw; the error reports then
        /// fall into their empty catch blocks and are dropped.
        /// </summary>
        private string idUsuario;
        /// <summary>
        /// Version name sent as the last argument of every error report.
        /// </summary>
        private string versionApp;
        /// <summary>
        /// Raised after a confirmed entry so that the data reload which follows shows the company
        /// message once; obtenerDatosUsuario and mostrarMensaje both clear it.
        /// </summary>
        private bool verMensaje;

        /// <summary>
        /// Log tag used only when restoring the bundle fails.
        /// </summary>
        private static readonly string TAG = typeof(Login).FullName + "MMCG";
        /// <summary>
        /// Request code passed with every fine-location permission request made through
        /// RequestLocationPermission; realizarRegistroAsync uses its own code of 1.
        /// </summary>
        private static readonly int RC_LAST_LOCATION_PERMISSION_CHECK = 1000;

        /// <summary>
        /// Bundle keys read by UpdateValuesFromBundle. The values restored into the protected
        /// fields next to them are only written there.
        /// </summary>
        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected bool mRequestingLocationUpdates;
        protected const string KEY_LOCATION = "location";
        protected Android.Locations.Location mCurrentLocation;
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        protected string mLastUpdateTime;

        /// <summary>
        /// Dialog fields; of these only dialogMensaje is assigned, by mostrarLoading.
        /// mostrarMensaje declares a local of the same name.
        /// </summary>
        private View dialogLayout;
        private Dialog dialog1;
        private AlertDialog.Builder builder1;
        private Dialog dialogMensaje;

        /// <summary>
        /// Created in getLocationUpdatesAsync only when Play Services are available, and read by
        /// GetLastLocationFromDevice and the start and stop calls for updates.
        /// </summary>
        private FusedLocationProviderClient fusedLocationClient;
        protected LocationRequest locationRequest;
        LocationCallback locationCallback;
        /// <summary>
        /// Durations in milliseconds: 60000 is one minute, 120000 two and 300000 five.
        /// </summary>
        const long ONE_MINUTE = 60000;
        const long FIVE_MINUTES = 300000;
        const long TWO_MINUTES = 120000;

        /// <summary>
        /// Computed once in OnCreateView; when false, getLocationUpdatesAsync creates no location
        /// client.
        /// </summary>
        bool isGooglePlayServicesInstalled;
        /// <summary>
        /// Toggled by RequestLocationUpdatesAsync. StopRequestLocationUpdates leaves it as it is,
        /// so after OnPause it stays true and OnResume starts the updates again.
        /// </summary>
        bool isRequestingLocationUpdates = false;
        /// <summary>
        /// Both start at 0, and the code reads a 0,0 pair as having no fix yet. Only
        /// GetLastLocationFromDevice writes them, and only from a non-null last location.
        /// </summary>
        double latitud, longitud;
        /// <summary>
        /// Created on the UI thread for each submission, then dismissed from the worker thread's
        /// catch blocks and again in the continuation, so one dialog can be dismissed more than
        /// once.
        /// </summary>
        ProgressDialog progress;

        /// <summary>
        /// Builds the view and wires its handlers, then loads the user data, restores the saved
        /// location state and checks the GPS provider. The user data is read before any button can
        /// submit, so idUsuario and ultRegistro are already set by then.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view;

            // Xamarin.Essentials needs the current activity before DeviceDisplay and Connectivity
            // are used below.
            Xamarin.Essentials.Platform.Init(this.Activity, savedInstanceState); 
            context = this.Activity.ApplicationContext;
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            Android.Util.Log.Error("MiviLix - MAIN:", "prueba 4");
           
            // Width divided by density gives the width in density-independent units. For example
            // 1080 pixels at density 3 gives 360, which is under 500, so the smaller layout is
            // used; 1600 at density 2 gives 800 and the regular one.
            if (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density < 500)
            {
                view = inflater.Inflate(Resource.Layout.CheckSmall, null);
                cargando = view.FindViewById<RelativeLayout>(Resource.Id.cargando);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.Check, null);
                cargando = view.FindViewById<RelativeLayout>(Resource.Id.cargando);

            }

            // Read once here, before checkLocation calls getLocationUpdatesAsync, which relies on
            // it.
            isGooglePlayServicesInstalled = IsGooglePlayServicesInstalled();
            btnEntrada = (Button)view.FindViewById(Resource.Id.btnEntrada);
            // Keeps the button labels in their written case instead of the theme's capitals.
            btnEntrada.SetAllCaps(false);
            btnSalida = (Button)view.FindViewById(Resource.Id.btnSalida);
            btnSalida.SetAllCaps(false);
            txtInfo = (TextView)view.FindViewById(Resource.Id.txtInfo);
            txtNombreUsu = (TextView)view.FindViewById(Resource.Id.txtNombreUsu);
            txtEmpr = (TextView)view.FindViewById(Resource.Id.txtEmpr);
            txtCentro = (TextView)view.FindViewById(Resource.Id.txtCentro);
            txtPuesto = (TextView)view.FindViewById(Resource.Id.txtPuesto);
            btnDatos = (Button)view.FindViewById(Resource.Id.btnDatos);
            // Opens the user's own data screen; see btnDatos_Click.
            btnDatos.Click += btnDatos_Click;
            swipeContainer = view.FindViewById<SwipeRefreshLayout>(Resource.Id.SwipeRefreshLayout);
            swipeContainer.SetColorSchemeResources(Resource.Color.colorPrimary, Resource.Color.colorPrimaryDark, Resource.Color.colorAccent);
            // A pull-down refresh reloads the user data; the spinner is cleared by a background
            // worker about one second later.
            swipeContainer.Refresh += RefreshLayout_Refresh;


            Android.Util.Log.Error("MiviLix - MAIN:", "prueba 5");
            // The press look is handled by hand: Down swaps in the container drawable with a
            // lighter tint, Up restores the normal look and submits an entry, and Cancel restores
            // it without submitting.
            btnEntrada.Touch += (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    // Background tint and drawable swaps are applied only on versions above
                    // KitKat; on older versions the button keeps its layout style and the
                    // submission still happens.
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList= ColorStateList.ValueOf(Color.ParseColor("#23698C")); 
                        btnEntrada.SetBackgroundResource(Resource.Drawable.btn_borders);
                    }
                    this.realizarEntradaSalida("ENTRADA");
                }

                if (e.Event.Action == MotionEventActions.Cancel && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                    btnEntrada.SetBackgroundResource(Resource.Drawable.btn_borders);
                }           

                if (e.Event.Action == MotionEventActions.Down && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnEntrada.SetBackgroundResource(Resource.Drawable.container);
                    btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#C2DAE3"));
                }
            };

            // Same press handling as the entry button with its own colours; Up submits an exit.
            btnSalida.Touch += (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.btn_borders);
                    }
                    this.realizarEntradaSalida("SALIDA");
                }

                if (e.Event.Action == MotionEventActions.Cancel && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                    btnSalida.SetBackgroundResource(Resource.Drawable.btn_borders);
                }

                if (e.Event.Action == MotionEventActions.Down && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnSalida.SetBackgroundResource(Resource.Drawable.container);
                    btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#DDAC9D"));
                }
            };


            // Sets the resting style, the same one the touch handlers restore on Up and Cancel,
            // together with the left icon of each button.
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.btn_borders);
                btnSalida.SetBackgroundResource(Resource.Drawable.btn_borders);
                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.iconEntrada, 0, 0, 0);   
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.iconSalida, 0, 0, 0);

                btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
            }

            // On very narrow screens, below 350 units, the two main texts drop to 15sp. For
            // example 720 pixels at density 2.25 gives 320, which triggers it.
            if (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density < 350)
            {
                txtInfo.TextSize = 15.0f;
                txtNombreUsu.TextSize = 15.0f;
            }
            // Calls the service on this thread; the header texts, idUsuario and ultRegistro are
            // filled from here.
            obtenerDatosUsuario();

            // savedInstanceState is null on a first creation, and then nothing is restored.
            UpdateValuesFromBundle(savedInstanceState);         

            // Either asks the user to turn on GPS or starts the fused location client that fills
            // latitud and longitud; the returned flag is not used here.
            checkLocation();

            return view;
        }

        /// <summary>
        /// Creates the fragment with an empty argument bundle, so the arguments exist but carry no
        /// values.
        /// </summary>
        public static CheckActivityA NewInstance()
        {
             return new CheckActivityA { Arguments = new Bundle() };
        }

        /// <summary>
        /// Enforces the entry/exit order before sending anything: an entry is allowed after an exit
        /// or with no record today, and an exit after an entry or with no record today. For
        /// example, with ultRegistro "ENTRADA" an entry request shows the "register an exit first"
        /// message and nothing is sent, while an exit request starts the progress dialog and the
        /// background registration.
        /// </summary>
        private void realizarEntradaSalida(String tipo)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            try
            {
                // Without a connection only an information dialog appears and ultRegistro is left
                // as it was.
                if (Connectivity.IsConnected(Activity))
                {
                    if (tipo.Equals("ENTRADA"))
                    {
                        if (ultRegistro.Equals("SALIDA") || ultRegistro.Length == 0)
                        {
                            // The progress dialog is shown on the UI thread before the background
                            // task starts; the task's catch blocks and the continuation each
                            // dismiss it.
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

                            // The registration runs on a thread-pool thread and yields true only
                            // when realizarRegistroAsync reports the record as sent.
                            Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    // "1" marks an entry and "2" an exit. mostrarRegistroCorrecto reads
                                    // this field afterwards to pick the confirmation text.
                                    tipoRegistro = "1";
                                    return realizarRegistroAsync();
                                }
                                catch (OperationCanceledException e)
                                {
                                    // realizarRegistroAsync catches its own exceptions, so these
                                    // blocks see only what escapes it. Each one dismisses the
                                    // dialog and reports the error, and the task then yields
                                    // false.
                                    progress.Dismiss();                                
                                    
                                    try
                                    {
                                        // The location label is the class name plus the name of
                                        // the method one frame above this one, taken from a stack
                                        // frame built at this point.
                                        ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario),versionApp);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    progress.Dismiss();                                
                                    
                                    try
                                    {
                                        ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // Reached only after a caught exception, so the continuation stops
                                // without a confirmation.
                                return false;
                            }).ContinueWith((task) =>
                            {
                                
                                // The progress can already have been dismissed by the worker;
                                // dismissing it again here covers the normal path.
                                if (progress != null)
                                {
                                    progress.Dismiss();
                                }
                                
                                // The continuation runs even when the background work failed, so
                                // it confirms only a record that realizarRegistroAsync reports as
                                // sent.
                                if (!task.Result)
                                {
                                    return;
                                }
                                // The confirmation builds a dialog and must run on the main
                                // thread; when the continuation is not on it, the call is posted
                                // there through Xamarin.Forms.
                                if (IsMainThread())
                                {
                                    mostrarRegistroCorrecto();
                                }
                                else
                                {
                                    Xamarin.Forms.Device.BeginInvokeOnMainThread(mostrarRegistroCorrecto);
                                }
                            }, TaskScheduler.FromCurrentSynchronizationContext());
                        }
                        else
                        {
                            
                            // Reached when an entry is asked for while ultRegistro holds something
                            // other than the exit text or an empty string.
                            alert.SetTitle("Información");
                            alert.SetMessage("Debe registrar una SALIDA para poder registrar una ENTRADA.");
                            alert.Create();
                            alert.SetCancelable(true);
                            var dialog = alert.Create();
                            dialog.Show();
                        }
                    }
                    else
                    {
                        // Exit branch, the mirror of the entry branch above with the opposite
                        // order check.
                        if (tipo.Equals("SALIDA"))
                        {
                            // An exit is accepted after an entry or when there is no record today.
                            if (ultRegistro.Equals("ENTRADA") || ultRegistro.Length == 0)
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

                                Task.Factory.StartNew(() =>
                                {
                                    try
                                    {
                                        // Marks the pending record as an exit for the confirmation
                                        // text and the service call.
                                        tipoRegistro = "2";
                                        return realizarRegistroAsync();
                                    }
                                    catch (OperationCanceledException e)
                                    {
                                        progress.Dismiss();                                        
                                        try
                                        {
                                            ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        progress.Dismiss();                                        
                                        try
                                        {
                                            ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    return false;
                                }).ContinueWith((task) =>
                                {
                                    
                                    if (progress != null)
                                    {
                                        progress.Dismiss();
                                    }
                                    
                                    if (!task.Result)
                                    {
                                        return;
                                    }
                                    if (IsMainThread())
                                    {
                                        mostrarRegistroCorrecto();
                                    }
                                    else
                                    {
                                        Xamarin.Forms.Device.BeginInvokeOnMainThread(mostrarRegistroCorrecto);
                                    }
                                }, TaskScheduler.FromCurrentSynchronizationContext());
                            }
                            else
                            {
                                // Reached when an exit is asked for while the last record is not
                                // an entry.
                                alert.SetTitle("Información");
                                alert.SetMessage("Debe registrar una ENTRADA para poder registrar una SALIDA.");
                                alert.Create();
                                alert.SetCancelable(true);
                                var dialog = alert.Create();
                                dialog.Show();
                            }
                        }
                        else
                        {
                            // A type other than the two known texts gets the same message as a
                            // blocked entry.
                            alert.SetTitle("Información");
                            alert.SetMessage("Debe registrar una SALIDA para poder registrar una ENTRADA.");
                            alert.Create();
                            alert.SetCancelable(true);
                            var dialog = alert.Create();
                            dialog.Show();
                        }
                    }
                }
                else
                {
                    // Offline: nothing is sent and no progress dialog is created.
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    var dialog = alert.Create();
                    dialog.Show();
                }
                
            }
            catch (WebException e)
            {
                progress.Dismiss();
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (System.Exception e)
            {
                progress.Dismiss();
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            
        }

        /// <summary>
        /// Runs on the main thread after a confirmed send. It picks the text from tipoRegistro, "1"
        /// for an entry and anything else for an exit, then reloads the user data so ultRegistro
        /// reflects the new record.
        /// </summary>
        private void mostrarRegistroCorrecto()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            alert.SetTitle("Datos correctos");
            if (tipoRegistro == "1")
            {
                alert.SetMessage("La entrada se ha registrado correctamente.");
            }
            else
            {
                alert.SetMessage("La salida se ha registrado correctamente.");
            }
            alert.SetCancelable(true);
            var dialog = alert.Create();
            dialog.Show();
            // Only an entry raises the flag, so the company message appears in the reload just
            // below and not after an exit.
            if (tipoRegistro=="1")
            {
                verMensaje = true;
            }
            obtenerDatosUsuario();
        }

        /// <summary>
        /// From API 23 the looper can be asked directly. On older versions MyLooper is compared
        /// with the main looper; a thread with no looper gets null from MyLooper, and the
        /// comparison is then false.
        /// </summary>
        public bool IsMainThread()
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M) 
                return Looper.MainLooper.IsCurrentThread;
            else
                return Looper.MyLooper() == Looper.MainLooper;
        }

        /// <summary>
        /// This runs on a worker thread, so its dialogs and view updates are posted to the UI
        /// thread. It returns true when the service recorded the entry or exit on the normal path,
        /// for the caller to confirm; a refusal and the fallback in the general catch show their
        /// own result.
        /// </summary>
        private bool realizarRegistroAsync()
        {

            // Every path that does not reach the service call falls through to the final return
            // false, so the continuation shows no confirmation for them.
            try
            {
                // Without fine-location permission the system request is raised and an explanatory
                // dialog is posted to the UI thread; no record is sent and the user has to press
                // the button again after granting it.
                if (ContextCompat.CheckSelfPermission(this.Activity, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
                {
                    // Asks for fine and coarse location together with request code 1, which
                    // differs from the code used by RequestLocationPermission.
                    ActivityCompat.RequestPermissions(this.Activity, new String[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);

                    this.Activity.RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
                        alert.SetTitle("Información");
                        alert.SetMessage("Para poder registrar su Entrada o Salida, deberá ACEPTAR los permisos de Ubicación.");
                        alert.Create();
                        alert.SetCancelable(true);
                        var dialog = alert.Create();
                        dialog.Show();
                    });
                }
                else
                {
                    // Sets the plugin's desired accuracy to 50 metres; the coordinates used below
                    // come from the latitud and longitud fields, not from the plugin.
                    CrossGeolocator.Current.DesiredAccuracy = 50;
                    Geocoder geocoder = new Geocoder(this.Activity);
                    // latitud and longitud come from the fused provider's last known location.
                    // Until one arrives they stay 0,0, so it is asked for again first.
                    if (latitud == 0 && longitud == 0)
                    {
                        // Blocks this worker thread until the fused client's last-location task
                        // ends. It is safe to block here because the method does not run on the UI
                        // thread.
                        GetLastLocationFromDevice().Wait();
                    }
                    // With still no fix there is no location to record, so nothing is sent.
                    if (latitud == 0 && longitud == 0)
                    {
                        // Caught below by the GeolocationException block, which only reports the
                        // error; the user sees the progress close and no confirmation.
                        throw new GeolocationException(GeolocationError.PositionUnavailable);
                    }
                    // Reverse-geocodes the fix and asks for at most one address. If the geocoder
                    // fails and throws, the general catch re-sends the record with the raw
                    // coordinates and no address.
                    IList<Android.Locations.Address> addresses = geocoder.GetFromLocation(latitud, longitud, 1);
                    var numeroCalle = "";
                    var cp = "";
                    var pob = "";
                    var prov = "";
                    // ToString on a double uses the current culture, so the decimal separator
                    // follows the device locale; for example a Spanish locale gives 40,4168 rather
                    // than 40.4168.
                    var lon = longitud.ToString();
                    var lat = latitud.ToString();
                    // The first result is used when it has both a street and a number. Otherwise
                    // the first later result that has both is used. If none has them, the first
                    // result's feature name and codes are used. With no result at all, the
                    // address fields stay empty and the device's own coordinates are sent.
                    if (addresses.ToList().Count == 0 || addresses.ToList()[0].Thoroughfare == null || addresses.ToList()[0].SubThoroughfare == null)
                    {
                        // Scans the results from index 1 and stops at the first one with both a
                        // street and a number, leaving encontrado true so the feature-name
                        // fallback is skipped.
                        bool encontrado = false;
                        int i = 1;
                        if (addresses.ToList().Count > 1)
                        {
                            while (i < addresses.ToList().Count && !encontrado)
                            {
                                if (addresses.ToList()[i].Thoroughfare != null && addresses.ToList()[i].SubThoroughfare != null)
                                {
                                    // The street and number are joined with a space, for example a
                                    // street "Calle Mayor" and number "5" give "Calle Mayor 5".
                                    // Coordinates then come from the chosen address rather than
                                    // from the fix.
                                    numeroCalle = (addresses.ToList()[i].Thoroughfare == null ? "" : addresses.ToList()[i].Thoroughfare);
                                    numeroCalle = numeroCalle + " " + (addresses.ToList()[i].SubThoroughfare == null ? "" : addresses.ToList()[i].SubThoroughfare);
                                    cp = addresses.ToList()[i].PostalCode;
                                    pob = addresses.ToList()[i].Locality;
                                    prov = addresses.ToList()[i].SubAdminArea;
                                    lon = addresses.ToList()[i].Longitude.ToString();
                                    lat = addresses.ToList()[i].Latitude.ToString();
                                    encontrado = true;
                                }
                                i++;
                            }
                        }
                        if (!encontrado)
                        {
                            if (addresses.ToList().Count > 0)
                            {
                                // Fallback when no result has both parts: the feature name of the
                                // first result takes the place of the street text, and an empty
                                // string is used when even that is null.
                                numeroCalle = addresses.ToList()[0].FeatureName == null ? "" : addresses.ToList()[0].FeatureName;
                                cp = addresses.ToList()[0].PostalCode;
                                pob = addresses.ToList()[0].Locality;
                                prov = addresses.ToList()[0].SubAdminArea;
                                lon = addresses.ToList()[0].Longitude.ToString();
                                lat = addresses.ToList()[0].Latitude.ToString();
                            }
                        }
                    }
                    else if (addresses.ToList().Count > 0)
                    {
                        // Normal case: the first result has both a street and a number, so it
                        // supplies every address field and the coordinates.
                        numeroCalle = addresses.ToList()[0].Thoroughfare + " " + addresses.ToList()[0].SubThoroughfare;
                        cp = addresses.ToList()[0].PostalCode;
                        pob = addresses.ToList()[0].Locality;
                        prov = addresses.ToList()[0].SubAdminArea;
                        lon = addresses.ToList()[0].Longitude.ToString();
                        lat = addresses.ToList()[0].Latitude.ToString();
                    }

                    // The locality can still be null after the choice above; later results are
                    // then searched for the first one that has it, and if none does it stays null
                    // and is sent as null.
                    if (pob == null)
                    {
                        bool encontrado = false;
                        int i = 1;
                        if (addresses.ToList().Count > 1)
                        {
                            while (i < addresses.ToList().Count && !encontrado)
                            {
                                if (addresses.ToList()[i].Locality != null)
                                {
                                    pob = addresses.ToList()[i].Locality;
                                    encontrado = true;
                                }
                                i++;
                            }
                        }
                    }
                    

                    // Coordinates are sent as text taken from the geocoded address, or from the
                    // raw fix when there is none.
                    bool registrado = ws.RegistroUsuario_EntradaSalida(tipoRegistro, numeroCalle, cp, pob, prov, lat, lon, idUsuario);

                    // Close on this Process object releases the resources held by that object; it
                    // does not end the app.
                    System.Diagnostics.Process.GetCurrentProcess().Close();
                    if (!registrado)
                    {
                        // Dialogs must be built on the UI thread, and this method runs on a
                        // worker, so the error dialog is posted there.
                        this.Activity.RunOnUiThread(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
                            alert.SetTitle("Información");
                            alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                            alert.SetCancelable(true);
                            alert.Create().Show();
                        });
                    }
                    return registrado;
                }
            }

            catch (TaskCanceledException e)
            {
                progress.Dismiss();
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (GeolocationException e)
            {
                progress.Dismiss();
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() GeolocationException", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                // Any other failure sends the entry or exit again with the device's coordinates and
                // empty address fields. The success dialog, or the error text when that send fails
                // or is refused too, is shown on the UI thread. The error is logged afterwards.
                bool enviado = true;
                try
                {
                    // The fallback sends the fix's raw coordinates as text in the current culture,
                    // with the four address fields empty. Any exception from this call counts as
                    // not sent.
                    enviado = ws.RegistroUsuario_EntradaSalida(tipoRegistro, "", "", "", "", latitud.ToString(), longitud.ToString(), idUsuario);
                }
                catch (Exception)
                {
                    enviado = false;
                }

                // Dismissed here directly, because this path returns false and the continuation's
                // confirmation is skipped.
                progress.Dismiss();
                this.Activity.RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
                    alert.SetTitle(enviado ? "Datos correctos" : "Información");
                    if (!enviado)
                    {
                        alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                    }
                    else if (tipoRegistro == "1")
                    {
                        alert.SetMessage("La entrada se ha registrado correctamente.");
                    }
                    else
                    {
                        alert.SetMessage("La salida se ha registrado correctamente.");
                    }
                    alert.SetCancelable(true);
                    var dialog = alert.Create();
                    dialog.Show();

                    // Runs on the UI thread inside the posted action, so the labels and
                    // ultRegistro update after the fallback send as well. verMensaje is not raised
                    // on this path.
                    obtenerDatosUsuario();
                });

                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() Exception", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            // Reached by the permission-missing branch and by all three catch blocks, so the
            // caller's continuation never confirms twice.
            return false;
        }


        /// <summary>
        /// Takes the local user to get idUsuario, refreshes it from the service through
        /// ActualizarUsuarioBD, reads the saved copy back to fill the centre and post labels, then
        /// asks for today's records to set txtInfo and ultRegistro. It calls the service on the
        /// calling thread, which is the UI thread both in OnCreateView and in the confirmation
        /// dialogs.
        /// </summary>
        public void obtenerDatosUsuario()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            try
            {
                if (Connectivity.IsConnected(Activity))
                {
                    // An empty local list makes the index throw; the general catch then reports
                    // the error, but idUsuario is still unset, so the report itself fails and is
                    // dropped.
                    List<Usuario> usuario = acces.ObtenerUsuario();
                    idUsuario = usuario[0].UsuarioId.ToString();
                    // Must come before the second read, because it writes the service's values
                    // into the local store.
                    ActualizarUsuarioBD();
                    usuario = acces.ObtenerUsuario();
                    // Null values clear the label instead of showing text; ActualizarUsuarioBD has
                    // already filled the same labels from the service.
                    if (usuario[0].CentroTrabajo == null)
                    {
                        txtCentro.Text = "";
                    }
                    else
                    {
                        txtCentro.Text = usuario[0].CentroTrabajo.ToString();
                    }

                    if (usuario[0].PuestoTrabajo == null)
                    {
                        txtPuesto.Text = "";
                    }
                    else
                    {
                        txtPuesto.Text = usuario[0].PuestoTrabajo.ToString();
                    }

                    // Today's records are requested with the date written day-first, as the
                    // service reads it. Row 0 is treated as the most recent record.
                    dsRegistroUsuario dsRegUsu = ws.RegistroUsuario_GetRegistrosPorUsuarioYFecha(idUsuario, DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    // With no rows there is nothing to compare, so ultRegistro is cleared and both
                    // actions are allowed.
                    if (dsRegUsu.Tables[0].Rows.Count > 0)
                    {
                        // Keeps only the part before the first space, the date part of the first
                        // record's Fecha.
                        var fecha = dsRegUsu.RegistroUsuario[0].Fecha.Split(" ")[0];
                        // Fecha is expected as "dd/MM/yyyy time". The date part is rearranged to
                        // yyyy-MM-dd so it can be compared with today. A record from another day,
                        // like no record at all, clears ultRegistro.
                        if(DateTime.Today.ToString("yyyy-MM-dd").Equals(fecha.Split('/')[2] +"-"+ fecha.Split('/')[1] + "-" + fecha.Split('/')[0]))
                        {
                            // The text shows the full Fecha value and its type, both from the
                            // first row of the raw table.
                            txtInfo.Text = "Último registro: " + dsRegUsu.Tables[0].Rows[0]["Fecha"].ToString() + "  (" + dsRegUsu.Tables[0].Rows[0]["TipoRegistro"].ToString() + ")";
                            // ultRegistro holds the type text, ENTRADA or SALIDA, which
                            // realizarEntradaSalida compares against.
                            ultRegistro= dsRegUsu.RegistroUsuario[0].TipoRegistro;
                            // The one-time message appears only when today's latest record was
                            // found, which is the case right after a confirmed entry.
                            if(verMensaje) { 
                                mostrarMensaje();
                                verMensaje = false;
                            }
                        }
                        else
                        {
                            // The latest record is from another day, so for the order check the
                            // user starts fresh.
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
                    // Offline, the labels, idUsuario and ultRegistro keep their previous values.
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    var dialog = alert.Create();
                    dialog.Show();
                }
            }
            catch (WebException e)
            {
                // Reports the error; when idUsuario is still null the parse fails and the report
                // is dropped by the empty catch.
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Restores the location state saved under the three keys, each one only when its key is
        /// present; a missing key leaves the field at its default.
        /// </summary>
        private void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            try
            {
                if (savedInstanceState != null)
                {
                    if (savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES))
                    {
                        this.mRequestingLocationUpdates = savedInstanceState.GetBoolean(KEY_REQUESTING_LOCATION_UPDATES);
                    }

                    if (savedInstanceState.KeySet().Contains(KEY_LOCATION))
                    {
                        this.mCurrentLocation = (Android.Locations.Location)savedInstanceState.GetParcelable(KEY_LOCATION);
                    }

                    if (savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING))
                    {
                        this.mLastUpdateTime = savedInstanceState.GetString(KEY_LAST_UPDATED_TIME_STRING);
                    }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                // Logged under TAG as well, because the report above can fail silently.
                Android.Util.Log.Info(TAG, ex.Message);
            }
        }

        /// <summary>
        /// Sets Auxiliar.editarIniciales before swapping the content frame to the data fragment,
        /// then checks the matching bottom-navigation item so the highlighted tab matches the
        /// screen now shown.
        /// </summary>
        private void btnDatos_Click(object sender, EventArgs e)
        {
            Auxiliar.editarIniciales = true;
            this.Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, MisDatosActivity.NewInstance()).Commit();
            var navigation = Activity.FindViewById<BottomNavigationView>(Resource.Id.bottomNavigation);
            navigation.Menu.FindItem(Resource.Id.navigationMisDatos).SetChecked(true);
        }

        /// <summary>
        /// The worker only sleeps, so the refresh spinner stays for about one second. The button
        /// styles are reset and the data reloaded at once on the UI thread, without waiting for the
        /// worker.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, System.EventArgs e)
        {
            BackgroundWorker work = new BackgroundWorker();

            work.DoWork += new DoWorkEventHandler(this.Work_DoWork);
            work.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Work_RunWorkerCompleted);

            work.RunWorkerAsync();
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.btn_borders);
                btnSalida.SetBackgroundResource(Resource.Drawable.btn_borders);
                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.iconEntrada, 0, 0, 0);   
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.iconSalida, 0, 0, 0);

                btnEntrada.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
            }
            obtenerDatosUsuario();
        }
        /// <summary>
        /// Runs on a worker thread; the one-second pause is all it does.
        /// </summary>
        private void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Raised through the context captured when RunWorkerAsync was called, so the spinner is
        /// cleared on the UI thread.
        /// </summary>
        private void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            swipeContainer.Refreshing = false;
        }


        /// <summary>
        /// Fetches the user by id from the service. When a row comes back it fills the header
        /// labels and the shared Auxiliar values, then writes the same fields into local row 0.
        /// With no row nothing changes.
        /// </summary>
        public void ActualizarUsuarioBD()
        {
            dsUsuario dsUsu = ws.Usuario_GetUsuarioPorId(int.Parse(idUsuario));
            if (dsUsu.Tables[0].Rows.Count > 0)
            {
                // The initials become the label of the data button.
                btnDatos.Text = dsUsu.Tables[0].Rows[0]["Iniciales"].ToString();
                txtNombreUsu.Text = dsUsu.Tables[0].Rows[0]["Nombre"].ToString();
                txtPuesto.Text = dsUsu.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                txtEmpr.Text = dsUsu.Tables[0].Rows[0]["Empresa"].ToString();
                txtCentro.Text = dsUsu.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // These static values are shared with other screens; mostrarMensaje reads
                // codigoEmpresa and tipoUsuario.
                Auxiliar.modoNocturno = dsUsu.Tables[0].Rows[0]["ModoNocturno"].ToString();
                Auxiliar.codigoEmpresa = dsUsu.Tables[0].Rows[0]["Codigo"].ToString();
                // int.Parse throws on a value that is not a number; the labels set above stay and
                // the local copy is not updated.
                Auxiliar.tipoUsuario = int.Parse(dsUsu.Tables[0].Rows[0]["TipoUsuario"].ToString());

                // A separate store instance from the acces field; the write below is what the
                // second read in obtenerDatosUsuario sees.
                AccesoDatosSqLite accesoDatos = new AccesoDatosSqLite();
                Usuario usu = accesoDatos.ObtenerUsuario()[0];
                usu.Iniciales= dsUsu.Tables[0].Rows[0]["Iniciales"].ToString();
                usu.Nombre = dsUsu.Tables[0].Rows[0]["Nombre"].ToString();
                usu.PuestoTrabajo= dsUsu.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                usu.Empresa= dsUsu.Tables[0].Rows[0]["Empresa"].ToString();
                usu.CentroTrabajo= dsUsu.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // DateTime.Parse uses the current culture, so the service's text has to match the
                // device's date format or this throws before saving.
                usu.FechaCambioPass = DateTime.Parse(dsUsu.Tables[0].Rows[0]["FechaCambioPass"].ToString());
                accesoDatos.GuardarUsuario(usu);
            }
        }


        /// <summary>
        /// Shows the loader layout in a cancelable dialog kept in dialogMensaje. For a 1080 by 2160
        /// pixel screen, half sizes are 540 and 1080; the height is at least 1700, so the window
        /// becomes 790 by 1280.
        /// </summary>
        public void mostrarLoading()
        {
            var screen = DeviceDisplay.MainDisplayInfo;
            var width = (screen.Width / 2);
            var height = (screen.Height / 2);

            View view;
            AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
            view = base.LayoutInflater.Inflate(Resource.Layout.loader, null);

            builder.SetView(view);
            builder.SetCancelable(true);

            dialogMensaje = builder.Create();
            dialogMensaje.Show();

            // Screens shorter than 1700 pixels get larger additions, 350 and 300, on top of the
            // half sizes.
            if (screen.Height >= 1700)
            {
                dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
            }
            else
            {
                dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
            }
        }

        /// <summary>
        /// Only for one company code. It asks the service for messages with the flag true and the
        /// user type, and shows the text and author of the first row in a dialog sized like the
        /// loader. With no rows nothing is shown and verMensaje stays as it was.
        /// </summary>
        public void mostrarMensaje()
        {
            if (!String.IsNullOrEmpty(Auxiliar.codigoEmpresa) && Auxiliar.codigoEmpresa.Equals("BRIVAZO"))
            {
                    dsMensaje dsMen = ws.Mensaje_GetMensajes(true, Auxiliar.tipoUsuario.ToString());
                    if (dsMen.Tables[0].Rows.Count > 0)
                    {
                        var screen = DeviceDisplay.MainDisplayInfo;
                        var width = (screen.Width / 2);
                        var height = (screen.Height / 2);
                        // Width in density-independent units picks the layout; for example 1600
                        // pixels at density 2 gives 800, which selects the regular layout over the
                        // small one.
                        var dps = screen.Width / screen.Density;
                        View dialogLayout;

                        if (dps > 500)
                        {
                            dialogLayout = base.LayoutInflater.Inflate(Resource.Layout.Mensaje, null);
                        }
                        else
                        {
                            dialogLayout = base.LayoutInflater.Inflate(Resource.Layout.MensajeSmall, null);
                        }
                        TextView txtMensaje = dialogLayout.FindViewById<TextView>(Resource.Id.txtMensaje);
                        TextView txtAutor = dialogLayout.FindViewById<TextView>(Resource.Id.txtAutor);
                        Button btnAceptar = dialogLayout.FindViewById<Button>(Resource.Id.btnClose);
                        txtMensaje.Text = dsMen.Tables[0].Rows[0]["Mensaje"].ToString();
                        txtAutor.Text = dsMen.Tables[0].Rows[0]["Autor"].ToString();


                        AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
                        builder.SetView(dialogLayout);
                        builder.SetCancelable(true);

                        // A local dialog that hides the field of the same name, so the close
                        // button below dismisses this dialog and not the loader.
                        Android.App.Dialog dialogMensaje = builder.Create();
                        dialogMensaje.Show();

                        if (screen.Height >= 1700)
                        {
                            dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
                        }
                        else
                        {
                            dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
                        }

                        btnAceptar.Click += (object sender, EventArgs e) =>
                        {
                            dialogMensaje.Dismiss();
                        };

                        // Cleared here and again by the caller, so the message appears once per
                        // confirmed entry.
                        verMensaje = false;
                    }
            }
        }

        /// <summary>
        /// Reads only the GPS provider. When it is off, a non-cancelable dialog offers the location
        /// settings or Cancel, which finishes the host activity. Otherwise it starts the location
        /// setup without waiting for it, and returns whether GPS was on.
        /// </summary>
        private bool checkLocation()
        {
            bool resultado = true;
            if (!(((LocationManager)Activity.GetSystemService(Context.LocationService))).IsProviderEnabled(LocationManager.GpsProvider))
            {
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
                alert.SetTitle("Información");
                alert.SetMessage("La geolocalización está desactivada en su dispositivo. Por favor, acceda a los ajustes para activarlo y cambie 'Método de ubicación' a 'Precisión Alta'.");
                alert.Create();
                alert.SetCancelable(false);
                Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);

                alert.SetPositiveButton("Ajustes", (senderAlert, args) =>
                {
                    StartActivity(intent);
                });
                alert.SetNegativeButton("Cancelar", (senderAlert, args) =>
                {
                    this.Activity.Finish();
                }
                );
                var dialog = alert.Create();
                dialog.Show();
                resultado = false;
            }
            else
            {
                this.getLocationUpdatesAsync();
            }
            return resultado;
        }

        /// <summary>
        /// Does nothing without Play Services, so latitud and longitud stay at 0,0 and the
        /// registration later reports that no position is available.
        /// </summary>
        async Task getLocationUpdatesAsync()
        {

            try
            {
                if (isGooglePlayServicesInstalled)
                {
                    fusedLocationClient = LocationServices.GetFusedLocationProviderClient(Activity);
                    locationRequest = new LocationRequest();

                    // Time interval at which you want to get location updates.
                    locationRequest.SetInterval(50000);
                    // Updates come at most every 50000 ms, that is 50 seconds, and only after
                    // moving 170 metres.
                    locationRequest.SetFastestInterval(50000);
                    locationRequest.SetSmallestDisplacement(170);

                    // defines the accuracy of the location request
                    locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);

                    // The callback is created once and reused, so removing updates in
                    // StopRequestLocationUpdates targets the same object that was registered.
                    if (locationCallback == null)
                    {
                        locationCallback = new FusedLocationProviderCallback();
                    }

                    // Neither call is awaited. The first tries to fill latitud and longitud from
                    // the last known fix, and the second toggles the continuous updates.
                    GetLastLocationAsync();
                    RequestLocationUpdatesAsync();
                }
            }

            catch (Exception ex)
            {
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Success gives true. A user-resolvable problem is only logged, with no dialog shown, and
        /// any other result gives false with no log.
        /// </summary>
        bool IsGooglePlayServicesInstalled()
        {
            int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Activity);
            if (queryResult == ConnectionResult.Success)
            {
                Android.Util.Log.Info("MainActivity", "Google Play Services is installed on this device.");
                return true;
            }

            if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
            {
                string errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
                Android.Util.Log.Error("MainActivity", "There is a problem with Google Play Services on this device: {0} - {1}", queryResult, errorString);
            }

            return false;
        }

        /// <summary>
        /// With permission it starts reading the last fix, but without waiting, so the 0,0 check
        /// below can run before the fix is stored; a 0,0 pair then leads to a new permission
        /// request.
        /// </summary>
        void GetLastLocationAsync()
        {

            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                GetLastLocationFromDevice();

                if (longitud == 0 && latitud == 0)
                {
                    RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
                }
            }
            else
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }

        }

        /// <summary>
        /// A null last location, for example when the device has no cached fix, leaves the previous
        /// values untouched.
        /// </summary>
        async Task GetLastLocationFromDevice()
        {
            Android.Locations.Location location = await fusedLocationClient.GetLastLocationAsync();

            if (location != null)
            {
                latitud = location.Latitude;
                longitud = location.Longitude;
            }
        }

        /// <summary>
        /// Asks only when the system says no rationale is needed. When a rationale should be shown,
        /// nothing is asked and nothing is displayed.
        /// </summary>
        async Task RequestLocationPermission(int requestCode)
        {
            if (!ActivityCompat.ShouldShowRequestPermissionRationale(this.Activity,
                Android.Manifest.Permission.AccessFineLocation))
            {
                ActivityCompat.RequestPermissions(this.Activity, new String[]
                {
                Android.Manifest.Permission.AccessFineLocation
                }, requestCode);
            }
        }

        /// <summary>
        /// Works as a toggle: if updates are running it stops them and clears the flag; otherwise,
        /// with permission, it starts them and sets the flag, and without permission it asks for
        /// it.
        /// </summary>
        async Task RequestLocationUpdatesAsync()
        {

            if (isRequestingLocationUpdates)
            {
                StopRequestLocationUpdates();
                isRequestingLocationUpdates = false;
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
                {
                    StartRequestingLocationUpdates();
                    isRequestingLocationUpdates = true;

                }
                else
                {
                    await RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
                }
            }
        }

        /// <summary>
        /// async void, so a failure while registering updates is not returned to the caller, and
        /// the flag set by the caller stays true either way.
        /// </summary>
        async void StartRequestingLocationUpdates()
        {
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        /// <summary>
        /// Removes only the callback that was registered, and only while the flag is set; the flag
        /// itself is not cleared here.
        /// </summary>
        async void StopRequestLocationUpdates()
        {
            if (isRequestingLocationUpdates)
            {
                await fusedLocationClient.RemoveLocationUpdatesAsync(locationCallback);
            }
        }

        /// <summary>
        /// Restarts updates when they were running before OnPause; without permission it asks for
        /// it again on every resume.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                if (isRequestingLocationUpdates == true)
                {
                    StartRequestingLocationUpdates();
                }
            }
            else
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
        }

        /// <summary>
        /// Stops updates while the screen is hidden; the unchanged flag lets OnResume start them
        /// again.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            StopRequestLocationUpdates();
        }

    }
}
