/*
 * A fragment screen lets the signed-in user send an ENTRADA or SALIDA record to a remote service,
 * with the device's coordinates and a reverse-geocoded address, and shows the user's profile and
 * today's latest record. OnCreateView wires the buttons, loads the user data and starts location
 * work. Releasing a button goes through realizarEntradaSalida, which checks the connection, GPS
 * and alternation against ultRegistro before realizarRegistroAsync sends the record. After each
 * send, obtenerDatosUsuario reads today's records again, which resets ultRegistro for the next
 * press. The location methods and the send share latitud and longitud, which are filled from the
 * fused client's last location.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Fragment.App;
using System.Net;
using Android.Widget;
using Android.Content;
using AlertDialog = Android.App.AlertDialog;
using System.Net.Security;
using AndroidX.Core.App;
using Android.Locations;
using System.Security.Cryptography.X509Certificates;
using Android.Util;
using Android.Views;
using Xamarin.Essentials;
using Google.Android.Material.BottomNavigation;
using MiviLix.Droid.Modelo;
using Google.Android.Material.Navigation;
using AndroidX.Core.Content;
using Dialog = Android.App.Dialog;
using AndroidX.SwipeRefreshLayout.Widget;
using System.Data;
using Plugin.Geolocator.Abstractions;
using Plugin.Geolocator;
using AndroidX.AppCompat.App;
using Android.Net;
using Android.Gms.Common;
using Android.Gms.Location;

namespace MiviLix.Droid
{
    /// <summary>
    /// The class holds the screen's views, the last registered type, the pending record code and
    /// the location state that the registration flow reads and writes.
    /// </summary>
    [Activity(Label = "", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CheckActivity : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// This tag is used only when UpdateValuesFromBundle logs a failure. It is built from the
        /// Login type's full name plus a fixed suffix.
        /// </summary>
        static readonly string TAG = typeof(Login).FullName + "DRAVIMEX";

        /// <summary>
        /// This request code goes with every fine-location prompt made through
        /// RequestLocationPermission.
        /// </summary>
        static readonly int RC_LAST_LOCATION_PERMISSION_CHECK = 1000;
        static readonly int RC_LOCATION_UPDATES_PERMISSION_CHECK = 1100;

        MiviLix.Droid.AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// acces.ObtenerUsuario supplies the user list. Its first row gives idUsuario and the
        /// stored work-centre and position labels.
        /// </summary>
        MiviLix.Droid.ServiciosSqLite.AccesoDatosSqLite acces = new ServiciosSqLite.AccesoDatosSqLite();

        Context context;
        Android.Widget.Button btnEntrada, btnSalida, btnDatos;
        Android.Widget.TextView txtInfo, txtNombreUsu, txtEmpr, txtCentro, txtPuesto;
        RelativeLayout cargando;
        SwipeRefreshLayout swipeContainer;
        /// <summary>
        /// Holds the user id as text. Remote queries take it as text, while ActualizarUsuarioBD and
        /// every error report parse it back with int.Parse.
        /// </summary>
        string idUsuario;
        string versionApp;
        /// <summary>
        /// Holds the type of today's latest record as read by obtenerDatosUsuario, or is empty when
        /// today has none. realizarEntradaSalida allows ENTRADA only after SALIDA or empty, and
        /// SALIDA only after ENTRADA or empty.
        /// </summary>
        String ultRegistro = "";
        /// <summary>
        /// Set after a successful ENTRADA. The next obtenerDatosUsuario that finds today's record
        /// calls mostrarMensaje once and then clears this flag.
        /// </summary>
        Boolean verMensaje;

        /// <summary>
        /// These are the Bundle keys read by UpdateValuesFromBundle. Each is paired with the field
        /// declared after it, which that method restores when the key is present.
        /// </summary>
        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected Boolean mRequestingLocationUpdates;
        protected const string KEY_LOCATION = "location";
        protected Android.Locations.Location mCurrentLocation;
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        protected string mLastUpdateTime;

        View dialogLayout;
        Dialog dialog1;
        AlertDialog.Builder builder1;

        /// <summary>
        /// Holds the dialog created by mostrarLoading. mostrarMensaje declares its own local of the
        /// same name, so it never touches this field.
        /// </summary>
        Dialog dialogMensaje;

        /// <summary>
        /// Holds the code for the record: "1" for ENTRADA and "2" for SALIDA. realizarEntradaSalida
        /// sets it just before starting realizarRegistroAsync, which sends it and picks its success
        /// message from it.
        /// </summary>
        public string tipoRegistro = "";

        /// <summary>
        /// getLocationUpdatesAsync creates this client, but only when Play Services is available.
        /// GetLastLocationFromDevice and the start and stop methods all go through it.
        /// </summary>
        private FusedLocationProviderClient fusedLocationClient;
        protected Android.Gms.Location.LocationRequest locationRequest;
        /// <summary>
        /// Created once and reused, so RemoveLocationUpdatesAsync gets the same callback instance
        /// that RequestLocationUpdatesAsync registered.
        /// </summary>
        private LocationCallback locationCallback;
        const long ONE_MINUTE = 60 * 1000;
        const long FIVE_MINUTES = 5 * 60 * 1000;
        const long TWO_MINUTES = 2 * 60 * 1000;
        /// <summary>
        /// Checked once in OnCreateView. When it is false, getLocationUpdatesAsync skips all
        /// fused-location setup.
        /// </summary>
        bool isGooglePlayServicesInstalled;
        /// <summary>
        /// True while fused updates are requested. RequestLocationUpdates flips it, OnPause stops
        /// updates without clearing it, and OnResume restarts updates when it is still set.
        /// </summary>
        bool isRequestingLocationUpdates;

        /// <summary>
        /// Holds the last known coordinates, with 0 and 0 meaning no fix yet. In this class only
        /// GetLastLocationFromDevice writes them, and realizarRegistroAsync will not send while
        /// both are 0.
        /// </summary>
        double latitud, longitud;

        /// <summary>
        /// Builds the screen and starts all other work, so the order of steps matters. The text
        /// views must be found before obtenerDatosUsuario writes to them.
        /// isGooglePlayServicesInstalled must be set before checkLocation runs at the end, because
        /// getLocationUpdatesAsync reads it.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Initializes Xamarin.Essentials with the host activity before DeviceDisplay is read
            // below.
            Xamarin.Essentials.Platform.Init(Activity, savedInstanceState);

            context = Activity.ApplicationContext;
            // The version name is sent with every error report made from this class.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            Log.WriteLine(LogPriority.Error, "MiviLix - MAIN:", "prueba 4");

            View view;
            var displayInfo = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
            // Dividing pixels by density gives the size in density-independent units. For example,
            // 1080 pixels at density 2.75 is about 393, which is under 500, so the narrow
            // checkin_main_inf layout is inflated.
            double width = displayInfo.Width / displayInfo.Density;
            double height = displayInfo.Height / displayInfo.Density;
            if (width < 500)
                view = inflater.Inflate(Resource.Layout.checkin_main_inf, null);
            else
                view = inflater.Inflate(Resource.Layout.checkin_main, null);
            // Must run before checkLocation at the end of this method, because
            // getLocationUpdatesAsync branches on this value.
            isGooglePlayServicesInstalled = IsGooglePlayServicesInstalled();
            btnEntrada = view.FindViewById<Android.Widget.Button>(Resource.Id.BTNENTRADA);
            //To display sentence case
            btnEntrada.SetAllCaps(false);

            btnSalida = view.FindViewById<Android.Widget.Button>(Resource.Id.BTNSALIDA);
            //To display sentence case
            btnSalida.SetAllCaps(false);

            txtInfo = view.FindViewById<TextView>(Resource.Id.LABELINFO);
            txtNombreUsu = view.FindViewById<TextView>(Resource.Id.LABELNOMBREUSUARIO);
            txtEmpr = view.FindViewById<TextView>(Resource.Id.LABELEMPRESA);
            txtCentro = view.FindViewById<TextView>(Resource.Id.LABELCENTRO);
            txtPuesto = view.FindViewById<TextView>(Resource.Id.LABELPUESTO);

            btnDatos = view.FindViewById<Android.Widget.Button>(Resource.Id.BTNDATOS);
            // btnDatos leaves this screen for the personal-data screen. Its text is replaced with
            // the user's Iniciales by ActualizarUsuarioBD.
            btnDatos.Click += btnDatos_Click;

            swipeContainer = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.RELOAD);
            swipeContainer.SetColorSchemeResources(Resource.Color.colorPrimaryDevice,
                Resource.Color.adminN,
                Resource.Color.colorPrimaryDark);
            // Pulling down restyles the buttons and reloads the user data. The spinner is cleared
            // by a background worker.
            swipeContainer.Refresh += RefreshLayout_Refresh;


            Log.WriteLine(LogPriority.Error, "MiviLix - MAIN:", "prueba 5");

            // Uses raw touch events instead of Click. Down switches to the pressed drawable and
            // tint, Up restores the normal look and starts the ENTRADA attempt, and Cancel only
            // restores. Styling is skipped on KitKat and older, but Up still triggers the
            // registration there.
            btnEntrada.Touch += delegate(object sender, View.TouchEventArgs e) {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnEntrada.SetBackgroundResource(Resource.Drawable.preview_bg);
                    }

                    // Only a release sends anything. A press dragged off the button ends in
                    // Cancel, so nothing is sent.
                    realizarEntradaSalida("ENTRADA"); 
                }

                if (e.Event.Action == MotionEventActions.Cancel && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnEntrada.SetBackgroundResource(Resource.Drawable.preview_bg);

                }

                if (e.Event.Action == MotionEventActions.Down && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {

                    btnEntrada.SetBackgroundResource(Resource.Drawable.preview_bg_click);
                    btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                }
            };


            //FIN ENTRADA

            //SALIDA
            
            btnSalida.Touch += delegate (object sender, View.TouchEventArgs e) {
                // Handles touches the same way as the ENTRADA button, with the SALIDA colours and
                // record type.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.preview_bg);
                    }

                    realizarEntradaSalida("SALIDA");
                }

                if (e.Event.Action == MotionEventActions.Cancel && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
                    btnSalida.SetBackgroundResource(Resource.Drawable.preview_bg);
                }

                if (e.Event.Action == MotionEventActions.Down && Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                {
                    btnSalida.SetBackgroundResource(Resource.Drawable.preview_bg_click);
                    btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#DDAC9D"));
                }
            };



            //FIN SALIDA

            //CONFIGURACION BTN ENTRADA/SALIDA
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                // Sets the resting look of both buttons. RefreshLayout_Refresh repeats these steps
                // so that a pull-to-refresh restores them too.
                btnEntrada.SetBackgroundResource(Resource.Drawable.preview_bg);
                btnSalida.SetBackgroundResource(Resource.Drawable.preview_bg);

                
                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_circlein, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_circle_out, 0, 0, 0);

                btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));

                
            }
            // On screens narrower than 350 units, such as 320, the info and user-name labels drop
            // to text size 15.
            if (width < 350)
            {
                txtInfo.TextSize = 15;
                txtNombreUsu.TextSize = 15;
            }

            // Sets idUsuario and fills the profile labels and ultRegistro. Until it succeeds, the
            // error reports below cannot parse an id.
            obtenerDatosUsuario();

            UpdateValuesFromBundle(savedInstanceState);

            // Asks for both location permissions, but only when coarse location is missing. The
            // answer arrives asynchronously, so checkLocation below may still run before it is
            // granted.
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted)
            {
                ActivityCompat.RequestPermissions(Activity, new String[]{Android.Manifest.Permission.AccessFineLocation,
                                                                 Android.Manifest.Permission.AccessCoarseLocation},
                                        1);
            }

            // The result is ignored here. The call either shows the GPS-off dialog or starts
            // fused-location setup.
            checkLocation();

            return view;
        }

        public static CheckActivityA NewInstance()
        {
            return new CheckActivityA { Arguments = new Bundle() };
        }

        /// <summary>
        /// Checks a button release before anything is sent. It requires a connection and GPS, then
        /// allows the type only if it alternates with ultRegistro. For example, with ultRegistro
        /// "ENTRADA", tipo "SALIDA" sets tipoRegistro to "2" and starts the send, while tipo
        /// "ENTRADA" falls through to the information dialog. The send is not awaited, so this
        /// method returns while the send runs.
        /// </summary>
        private void realizarEntradaSalida(String tipo)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            try
            {
                // Without a connection, only the no-connection alert is shown and nothing is sent.
                if (MiviLix.Droid.Connectivity.IsConnected(Activity))
                {
                    // With GPS on, checkLocation also starts a new last-location fetch, so each
                    // press refreshes the fix. With GPS off it has already shown its own dialog,
                    // so nothing more is shown here.
                    if (checkLocation())
                    {
                        if (tipo.Equals("ENTRADA"))
                        {
                            // An empty ultRegistro means no record today, which allows either
                            // type.
                            if (ultRegistro.Equals("SALIDA") || ultRegistro.Length == 0)
                            {
                                tipoRegistro = "1";
                                realizarRegistroAsync();
                                return;
                            }
                        }

                        if (tipo.Equals("SALIDA"))
                        {
                            if (ultRegistro.Equals("ENTRADA") || ultRegistro.Length == 0)
                            {
                                tipoRegistro = "2";
                                realizarRegistroAsync();
                                return;
                            }
                        }

                        // Reached only when the requested type repeats the last one. The text names
                        // the type that must come first.
                        alert.SetTitle("Información");
                        alert.SetMessage(tipo.Equals("ENTRADA") ? "Debe registrar una SALIDA para poder registrar una ENTRADA." : "Debe registrar una ENTRADA para poder registrar una SALIDA.");
                        alert.Create();
                        alert.SetCancelable(true);
                        var dialog = alert.Create();
                        dialog.Show();
                    }

                }
                else
                {

                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    var dialog = alert.Create();
                    dialog.Show();
                }

            }
            catch (WebException ex)
            {
                //Me salta cuando no tengo conexion a internet
                try
                {
                    // The name reported is taken from stack frame 1, which is the method that
                    // called this one. If idUsuario is unset, int.Parse throws and the inner catch
                    // drops the report.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                //Me salta cuando no tengo conexion a internet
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
        /// Sends one record: it checks fine-location permission, gets coordinates, reverse-geocodes
        /// an address, calls RegistroUsuario_EntradaSalida with tipoRegistro, shows the result and
        /// reloads the user data. Callers do not await it, so every failure ends in its own catch
        /// blocks. Only the general catch still sends the record, with blank address fields.
        /// </summary>
        private async Task realizarRegistroAsync()
        {
            // Created up front so the catch blocks can call Dismiss even when a failure comes
            // before ProgressDialog.Show replaces it.
            ProgressDialog loading_dialog = new ProgressDialog(Activity);
            try
            {
                
                // Without fine location, the permission prompt and an explanation are shown and
                // the press is dropped. The user has to press again after granting.
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(Activity, new String[]{Android.Manifest.Permission.AccessFineLocation,
                                                                 Android.Manifest.Permission.AccessCoarseLocation},
                                        1);

                    //Mensaje al usuario
                    AlertDialog.Builder alert2 = new AlertDialog.Builder(Activity);
                    alert2.SetTitle("Información");
                    alert2.SetMessage("Para poder registrar su Entrada o Salida, deberá ACEPTAR los permisos de Ubicación.");
                    alert2.Create();
                    alert2.SetCancelable(true);
                    var dialog2 = alert2.Create();
                    dialog2.Show();
                    return;
                }
                // An indeterminate progress dialog stays up through the location lookup, geocoding
                // and send, until one of the paths below dismisses it.
                loading_dialog = ProgressDialog.Show(Activity, "Espere por favor...", "Accediendo...", true);

                CrossGeolocator.Current.DesiredAccuracy = 50;

                GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5));
                // latitud and longitud are the last values set by the fused location client. If no
                // fix has arrived yet, both are still 0, so the last location is asked for first.
                if (latitud == 0 && longitud == 0)
                {
                    await GetLastLocationFromDevice();
                }
                // With still no fix there is no location to record, so nothing is sent.
                if (latitud == 0 && longitud == 0)
                {
                    throw new Plugin.Geolocator.Abstractions.GeolocationException(Plugin.Geolocator.Abstractions.GeolocationError.PositionUnavailable);
                }
                var location = new Position(latitud, longitud);

                Geocoder geocoder = new Geocoder(Activity);
                // Asks the Android Geocoder for at most one address at the fix. The call runs
                // synchronously and can throw, for example when the geocoding backend is
                // unreachable; that case ends in the general catch, which sends without an
                // address.
                IList<Android.Locations.Address> addresses = geocoder.GetFromLocation(latitud, longitud, 1);

                string dirVia = "";
                string cp = "";
                string pob = "";
                string prov = "";
                string lon = "";
                string lat = "";

                // When the first address lacks either the street or the number, later addresses
                // are searched for one that has both. If none has both, the first address's
                // FeatureName is used as the street text.
                if (addresses.ToList()[0].Thoroughfare == null || addresses.ToList()[0].SubThoroughfare == null)
                {
                    Boolean encontrado = false;
                    if (addresses.ToList().Count > 1)
                    {
                        for (int i = 1; i < addresses.ToList().Count && !encontrado; i++) {
                            if (addresses.ToList()[i].Thoroughfare != null && addresses.ToList()[i].SubThoroughfare != null)
                            {
                                // The null checks keep dirVia free of the text "null". The
                                // condition above already requires both parts here.
                                dirVia = addresses.ToList()[i].Thoroughfare == null ? "" : addresses.ToList()[i].Thoroughfare;
                                dirVia = dirVia + " " + (addresses.ToList()[i].SubThoroughfare == null ? "" : addresses.ToList()[i].SubThoroughfare);
                                cp = addresses.ToList()[i].PostalCode;
                                pob = addresses.ToList()[i].Locality;
                                prov = addresses.ToList()[i].SubAdminArea;
                                lon = addresses.ToList()[i].Longitude.ToString();
                                lat = addresses.ToList()[i].Latitude.ToString();
                                encontrado = true;
                            }
                        }
                    }

                    if (!encontrado)
                    {
                        // If FeatureName is also null, dirVia stays empty. The postal code,
                        // locality, area and coordinates still come from the first address.
                        dirVia = addresses.ToList()[0].FeatureName == null ? "" : addresses.ToList()[0].FeatureName;
                        cp = addresses.ToList()[0].PostalCode;
                        pob = addresses.ToList()[0].Locality;
                        prov = addresses.ToList()[0].SubAdminArea;
                        lon = addresses.ToList()[0].Longitude.ToString();
                        lat = addresses.ToList()[0].Latitude.ToString();
                    }
                }
                else
                {
                    // With both parts present, they are joined by one space. For example, street
                    // "X" and number "5" give dirVia "X 5".
                    dirVia = addresses.ToList()[0].Thoroughfare + " " + addresses.ToList()[0].SubThoroughfare;
                    cp = addresses.ToList()[0].PostalCode;
                    pob = addresses.ToList()[0].Locality;
                    prov = addresses.ToList()[0].SubAdminArea;
                    lon = addresses.ToList()[0].Longitude.ToString();
                    lat = addresses.ToList()[0].Latitude.ToString();
                }

                // A null cp is filled from the Locality of the first later address that has one.
                // If no such address exists, cp stays null and is sent as null.
                if (cp == null) {
                    Boolean encontrado = false;
                    if (addresses.ToList().Count > 1)
                    {
                        for (int i = 1; i < addresses.ToList().Count && !encontrado; i++)
                        {
                            if (addresses.ToList()[i].Locality != null)
                            {
                                cp = addresses.ToList()[i].Locality;
                                encontrado = true;
                            }
                        }
                    }
                }


                // The send. A false result shows the error message. An exception skips to the
                // general catch, which sends again without address fields.
                bool registrado = ws.RegistroUsuario_EntradaSalida(tipoRegistro, dirVia, cp, pob, prov, lat, lon, idUsuario);
                // Process.Close only releases the resources held by this Process object. The app
                // keeps running.
                System.Diagnostics.Process.GetCurrentProcess().Close();

                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                alert.SetTitle(registrado ? "Datos correctos" : "Información");
                if (!registrado)
                {
                    alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                }
                else if (this.tipoRegistro.Equals("1"))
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

                // Dismissed only after the result dialog has been shown.
                loading_dialog.Dismiss();

                //Abrir ventana con mensaje de bienvenida
                if (registrado && this.tipoRegistro.Equals("1"))
                {
                    // The obtenerDatosUsuario call below picks this up and shows mostrarMensaje
                    // once it reads today's ENTRADA back.
                    verMensaje = true;
                }

                //Cada vez que se realiza el registro, se vuelve a obtener los datos del usuario
                obtenerDatosUsuario();
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                // A cancelled task is only reported. Nothing is sent, and apart from the progress
                // closing the user sees no message.
                loading_dialog.Dismiss();
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Plugin.Geolocator.Abstractions.GeolocationException ex)
            {
                // This catch is reached by the PositionUnavailable throw when no fix exists. The
                // progress closes and the error is reported, but nothing is sent and no dialog
                // tells the user.
                loading_dialog.Dismiss();
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() GeolocationException", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // On any other failure, including a failed address lookup or send, the record is
                // sent again with the device's coordinates and every address field empty. The user
                // is told it succeeded only when the service records that send.
                bool enviado = true;
                try
                {
                    enviado = ws.RegistroUsuario_EntradaSalida(tipoRegistro, "", "", "", "", latitud.ToString(), longitud.ToString(), idUsuario);
                }
                catch (Exception)
                {
                    // A throw during the fallback send counts as failure, so the user sees the
                    // error message.
                    enviado = false;
                }

                loading_dialog.Dismiss();
                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                alert.SetTitle(enviado ? "Datos correctos" : "Información");

                if (!enviado)
                {
                    alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                }
                else if (this.tipoRegistro.Equals("1"))
                {
                    alert.SetMessage("La entrada se ha registrado correctamente.");
                }
                else
                {
                    alert.SetMessage("La salida se ha registrado correctamente.");
                }
                alert.SetCancelable(true);
                var dialog1 = alert.Create();
                dialog1.Show();

                //Cada vez que se realiza el registro, se vuelve a obtener los datos del usuario
                obtenerDatosUsuario();

                try
                {
                    // Reported after the dialog and reload, so a failed report cannot keep the
                    // user from seeing the result.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() Exception", int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }

            }
        }

        /**
         * OBTENER DATOS USUARIO TIPO REGISTRO USUARIO
         */
        
        public void obtenerDatosUsuario()
        {
            // Reads the user again, along with today's records, then rewrites the labels and
            // ultRegistro. It runs at start, after each send and on pull-to-refresh. If any step
            // throws, the labels and ultRegistro keep whatever was set before the failure.
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            try
            {
                if (MiviLix.Droid.Connectivity.IsConnected(Activity))
                {
                    List<MiviLix.Droid.Modelo.Usuario> usuarios = acces.ObtenerUsuario();
                    // idUsuario is taken from the first local user row. The error handlers parse
                    // it with int.Parse, so with an empty local table or an unset id the error
                    // report is skipped as well.
                    idUsuario = usuarios[0].UsuarioId.ToString();
                    // Copies the remote profile into the labels and the stored user row, so the
                    // second read below sees the updated CentroTrabajo and PuestoTrabajo.
                    ActualizarUsuarioBD();
                    usuarios = acces.ObtenerUsuario();
                    // Replaces the centre and position labels with the stored copies, showing
                    // empty text where the stored value is null.
                    if (usuarios[0].CentroTrabajo == null)
                    {
                        txtCentro.Text = "";
                    }
                    else
                    {
                        txtCentro.Text = usuarios[0].CentroTrabajo.ToString();
                    }

                    if (usuarios[0].PuestoTrabajo == null)
                    {
                        txtPuesto.Text = "";
                    }
                    else
                    {
                        txtPuesto.Text = usuarios[0].PuestoTrabajo.ToString();
                    }

                    // Today's date is sent as dd/MM/yyyy in the invariant culture. Only row 0 of
                    // the result is examined, so the order of rows from the service decides which
                    // record counts as latest.
                    MiviLix.Droid.AccesoDatos.dsRegistroUsuario rs = ws.RegistroUsuario_GetRegistrosPorUsuarioYFecha(idUsuario, DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));

                    //Si existen datos
                    if (rs.Tables[0].Rows.Count > 0)
                    {
                        //Me quedo con solo la fecha
                        String fecha = rs.RegistroUsuario[0].Fecha.Split(" ")[0];

                        //Comprobar que el reg 0 es hoy, sino mostrar que no hay ningún registro para el día de hoy
                        if (DateTime.Today.ToString("yyyy-MM-dd").Equals(fecha.Split('/')[2] + "-" + fecha.Split('/')[1] + "-" + fecha.Split('/')[0]))
                        {
                            // Shows the row's Fecha and TipoRegistro. ultRegistro takes the same
                            // TipoRegistro, which realizarEntradaSalida compares with "ENTRADA"
                            // and "SALIDA".
                            txtInfo.Text = "Último registro: " + rs.Tables[0].Rows[0]["Fecha"].ToString() + "  (" + rs.Tables[0].Rows[0]["TipoRegistro"].ToString() + ")";

                            ultRegistro = rs.RegistroUsuario[0].TipoRegistro;
                            if (this.verMensaje)
                            {
                                mostrarMensaje();
                                this.verMensaje = false;
                            }

                        }
                        else
                        {
                            // If the first row is from another day, the screen is treated as
                            // having no record today, so both types are allowed again.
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
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    var dialog = alert.Create();
                    dialog.Show();
                }
            }
            catch (WebException ex)
            {
                //Me salta cuando no tengo conexion a internet
                try
                {
                    // Uses the same reporting as realizarEntradaSalida. Stack frame 1 here is
                    // whichever method called obtenerDatosUsuario.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                //Me salta cuando no tengo conexion a internet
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
        /// Restores each saved value only when its key is present. A null bundle, as on a first
        /// creation, leaves every field unchanged.
        /// </summary>
        private void UpdateValuesFromBundle(Android.OS.Bundle savedInstanceState)
        {

            try
            {

                if (savedInstanceState != null)
                {
                    // Update the value of mRequestingLocationUpdates from the Bundle.
                    if (savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES))
                    {
                        mRequestingLocationUpdates = savedInstanceState.GetBoolean(KEY_REQUESTING_LOCATION_UPDATES);

                    }

                    // Update the value of mCurrentLocation from the Bundle.
                    if (savedInstanceState.KeySet().Contains(KEY_LOCATION))
                    {
                        // The parcelable is cast to the Android Location type. A different type
                        // under this key throws and ends in the catch below.
                        mCurrentLocation = (Android.Locations.Location)savedInstanceState.GetParcelable(KEY_LOCATION);
                    }


                    // Update the value of mLastUpdateTime from the Bundle.
                    if (savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING))
                    {
                        mLastUpdateTime = savedInstanceState.GetString(KEY_LAST_UPDATED_TIME_STRING);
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
                // Logged under TAG even when the remote report was dropped.
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);

            }
        }


        /// <summary>
        /// Sets the static Auxiliar.editarIniciales and swaps the content frame to the fragment
        /// from MisDatosActivity.NewInstance. It then checks the fragment_menu_menu item so the
        /// bottom navigation matches. The transaction is committed without adding to the back
        /// stack.
        /// </summary>
        private void btnDatos_Click(object sender, EventArgs e)
        {
            Auxiliar.editarIniciales = true;
            Activity.SupportFragmentManager.BeginTransaction()
                         .Replace(Resource.Id.content_frame, MisDatosActivity.NewInstance())
                         .Commit();
            BottomNavigationView navigation = Activity.FindViewById<BottomNavigationView>(Resource.Id.navigation);
            navigation.Menu.FindItem(Resource.Id.fragment_menu_menu).SetChecked(true);
        }

        /// <summary>
        /// The worker only sleeps and then clears the spinner. Meanwhile, the button styling and
        /// obtenerDatosUsuario run here on the calling thread, so the indicator stays for roughly a
        /// second or longer.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, System.EventArgs e)
        {
            BackgroundWorker MyWorker = new BackgroundWorker();
            MyWorker.DoWork += Work_DoWork;
            MyWorker.RunWorkerCompleted += Work_RunWorkerCompleted;
            MyWorker.RunWorkerAsync();
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.preview_bg);
                btnSalida.SetBackgroundResource(Resource.Drawable.preview_bg);

                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_circlein, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.ic_circle_out, 0, 0, 0);

                btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));

            }

            obtenerDatosUsuario();
        }

        /// <summary>
        /// Sleeps for one second so the refresh spinner stays visible.
        /// </summary>
        private void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
        }

        private void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Stops the pull-to-refresh animation started by the gesture.
            swipeContainer.Refreshing = false;

        }

        /// <summary>
        /// Fetches the user by idUsuario and copies the first row to the labels, to the static
        /// Auxiliar fields and to the first stored user, then saves that user. idUsuario must be
        /// set first. An empty result changes nothing. A parse failure on TipoUsuario or
        /// FechaCambioPass throws to the caller after the labels have already been written.
        /// </summary>
        public void ActualizarUsuarioBD()
        {

            MiviLix.Droid.AccesoDatos.dsUsuario us = ws.Usuario_GetUsuarioPorId(int.Parse(idUsuario));

            //Si existen datos
            if (us.Tables[0].Rows.Count > 0)
            {
                btnDatos.Text = us.Tables[0].Rows[0]["Iniciales"].ToString();
                txtNombreUsu.Text = us.Tables[0].Rows[0]["Nombre"].ToString();
                txtPuesto.Text = us.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                txtEmpr.Text = us.Tables[0].Rows[0]["Empresa"].ToString();
                txtCentro.Text = us.Tables[0].Rows[0]["CentroTrabajo"].ToString();

                // These static values are read later by mostrarMensaje. codigoEmpresa and
                // tipoUsuario decide whether a message dialog appears and which messages are
                // requested.
                Auxiliar.modoNocturno = us.Tables[0].Rows[0]["ModoNocturno"].ToString();
                Auxiliar.codigoEmpresa = us.Tables[0].Rows[0]["Codigo"].ToString();
                Auxiliar.tipoUsuario = int.Parse(us.Tables[0].Rows[0]["TipoUsuario"].ToString());

                // A new store instance shadows the field. The first row it returns is the one
                // updated and saved.
                MiviLix.Droid.ServiciosSqLite.AccesoDatosSqLite acces = new ServiciosSqLite.AccesoDatosSqLite();
                List<Usuario> usuarios = acces.ObtenerUsuario();

                usuarios[0].Iniciales = us.Tables[0].Rows[0]["Iniciales"].ToString();
                usuarios[0].Nombre = us.Tables[0].Rows[0]["Nombre"].ToString();
                usuarios[0].PuestoTrabajo = us.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                usuarios[0].Empresa = us.Tables[0].Rows[0]["Empresa"].ToString();
                usuarios[0].CentroTrabajo = us.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // DateTime.Parse uses the current culture, so the text must be in a format that
                // culture accepts, or the save below is skipped.
                usuarios[0].FechaCambioPass = DateTime.Parse(us.Tables[0].Rows[0]["FechaCambioPass"].ToString());


                acces.GuardarUsuario(usuarios[0]);

            }

        }

        /// <summary>
        /// Sizes the dialog as half the screen in pixels plus fixed amounts. For example, 1080 by
        /// 2340 pixels gives 540+250 by 1170+200, that is 790 by 1370. Screens under 1700 pixels
        /// tall get the larger additions.
        /// </summary>
        public void mostrarLoading()
        {
            //Obtenemos el ancho y el alto de la pantalla del dispositivo
            var displayInfo = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
            double width = displayInfo.Width / 2;
            double height = displayInfo.Height / 2;
            double widthDp = displayInfo.Width / displayInfo.Density;

            View dialogLayout;
            dialogLayout = LayoutInflater.Inflate(Resource.Layout.loading_en, null);

            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            builder.SetView(dialogLayout);
            builder.SetCancelable(true);

            dialogMensaje = builder.Create();

            dialogMensaje.Show();

            if (displayInfo.Height >= 1700)
            {
                dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
            }
            else
            {
                dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
            }
        }

        /// <summary>
        /// Runs only for the one company code compared below. It fetches messages for
        /// Auxiliar.tipoUsuario and shows the first row's Mensaje and Autor in a dialog sized the
        /// same way as mostrarLoading's. With no rows, no dialog appears. It depends on
        /// ActualizarUsuarioBD having set the Auxiliar values earlier in obtenerDatosUsuario.
        /// </summary>
        public void mostrarMensaje()
        {
            if (MiviLix.Droid.Auxiliar.codigoEmpresa != null && MiviLix.Droid.Auxiliar.codigoEmpresa.Equals("BRIVAZO"))
            {
                MiviLix.Droid.AccesoDatos.dsMensaje mess = ws.Mensaje_GetMensajes(true, MiviLix.Droid.Auxiliar.tipoUsuario.ToString());

                if (mess.Tables[0].Rows.Count > 0)
                {

                    //Obtenemos el ancho y el alto de la pantalla del dispositivo
                    var displayInfo = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
                    double width = displayInfo.Width / 2;
                    double height = displayInfo.Height / 2;
                    double widthDp = displayInfo.Width / displayInfo.Density;
                    View dialogLayout;
                    AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

                    // widthDp is in density-independent units. This uses the same 500 limit as the
                    // main layout to choose the wide or narrow dialog.
                    if (widthDp > 500)
                    {
                        dialogLayout = LayoutInflater.Inflate(Resource.Layout.text_dialog_message, null);
                    }
                    else
                    {
                        dialogLayout = LayoutInflater.Inflate(Resource.Layout.text_dialog_message_inf, null);
                    }


                    TextView txtMensaje = dialogLayout.FindViewById<TextView>(Resource.Id.btnTextView);
                    TextView txtAutor = dialogLayout.FindViewById<TextView>(Resource.Id.btnTextView2);
                    Android.Widget.Button btnAceptar = dialogLayout.FindViewById<Android.Widget.Button>(Resource.Id.ANTEAbtnEntrar);

                    txtMensaje.Text = mess.Tables[0].Rows[0]["Mensaje"].ToString();
                    txtAutor.Text = mess.Tables[0].Rows[0]["Autor"].ToString();


                    builder.SetView(dialogLayout);
                    builder.SetCancelable(true);

                    // This local shadows the field of the same name, and the button handler below
                    // closes this dialog.
                    Dialog dialogMensaje = builder.Create();

                    dialogMensaje.Show();

                    if (displayInfo.Height >= 1700)
                    {
                        dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
                    }
                    else
                    {
                        dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
                    }

                    btnAceptar.Click += (object o, EventArgs e) =>
                    {

                        dialogMensaje.Dismiss();
                    };
                    // Cleared here as well as by the caller after this method returns.
                    this.verMensaje = false;
                }
            }
        }

        /// <summary>
        /// When the GPS provider is off, it returns false and shows a dialog that cannot be
        /// cancelled: Ajustes opens the location settings, and Cancelar finishes the host activity.
        /// Otherwise it starts getLocationUpdatesAsync without awaiting and returns true at once,
        /// so the fetched fix may arrive after the caller continues.
        /// </summary>
        private Boolean checkLocation()
        {
            Boolean correcto = true;
            LocationManager locationManager = (LocationManager)Activity.GetSystemService(Context.LocationService);
            if (!locationManager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
                alert.SetTitle("Información");
                alert.SetMessage("La geolocalización está desactivada en su dispositivo. Por favor, acceda a los ajustes para activarlo y cambie 'Método de ubicación' a 'Precisión Alta'.");
                alert.Create();
                alert.SetCancelable(false);

                Intent myIntent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);

                alert.SetPositiveButton("Ajustes", new EventHandler<Android.Content.DialogClickEventArgs>(delegate (Object senderAlert, Android.Content.DialogClickEventArgs args) {
                    StartActivity(myIntent);
                }));

                alert.SetNegativeButton("Cancelar", new EventHandler<Android.Content.DialogClickEventArgs>(delegate (Object senderAlert, Android.Content.DialogClickEventArgs args) {
                    Activity.Finish();
                }));

                var dialog = alert.Create();
                dialog.Show();

                correcto = false;
            }
            else
            {
                getLocationUpdatesAsync();
            }

            return correcto;

        }

        private async Task getLocationUpdatesAsync()
        {
            try
            {
                if (isGooglePlayServicesInstalled)
                {

                    // A new client and request are built on every call, that is, on every
                    // checkLocation with GPS on.
                    fusedLocationClient = LocationServices.GetFusedLocationProviderClient(Activity);


                    locationRequest = new Android.Gms.Location.LocationRequest();
                    // SetInterval and SetFastestInterval take milliseconds, so 50000 is 50
                    // seconds. SetSmallestDisplacement is in metres, so an update needs at least
                    // 170 metres of movement.
                    locationRequest.SetInterval(50000);
                    locationRequest.SetFastestInterval(50000);
                    locationRequest.SetSmallestDisplacement(170);
                    locationRequest.SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy);

                    if (locationCallback == null)
                    {
                        locationCallback = new FusedLocationProviderCallback();
                    }

                    // Refreshes latitud and longitud from the last known location before updates
                    // are started.
                    GetLastLocationAsync();
                    // RequestLocationUpdates toggles, so it is called only while updates are off.
                    if (!isRequestingLocationUpdates)
                    {
                        // RequestLocationUpdates toggles the state, so it is called only while
                        // updates are off.
                        RequestLocationUpdates();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Frame 1 names the caller of this method, which is checkLocation on every
                    // path here.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns true only for ConnectionResult.Success. A user-resolvable error is logged with
        /// its text, but no resolution dialog is shown, and false is returned either way.
        /// </summary>
        bool IsGooglePlayServicesInstalled()
        {
            int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Activity);
            if (queryResult == ConnectionResult.Success)
            {
                Log.Info("MainActivity", "Google Play Services is installed on this device.");
                return true;
            }

            if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
            {
                // Check if there is a way the user can resolve the issue
                var errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
                Log.Error("MainActivity", "There is a problem with Google Play Services on this device: {0} - {1}",
                        queryResult, errorString);
            }

            return false;
        }

        void GetLastLocationAsync()
        {
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
            {
                // The fetch is not awaited, so the 0 and 0 check below sees the values left by
                // earlier fetches. On the first call this usually leads to another permission
                // request.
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

        async Task GetLastLocationFromDevice()
        {
            // The last location can be null, for example when the device has no cached fix. In
            // that case latitud and longitud keep their previous values.
            Android.Locations.Location location = await fusedLocationClient.GetLastLocationAsync();

            if (location != null)
            {
                latitud = location.Latitude;
                longitud = location.Longitude;
            }
        }

        void RequestLocationPermission(int requestCode)
        {
            // Prompts only when Android reports that no rationale is needed. When it reports one
            // should be shown, nothing happens and no explanation is displayed here.
            if (!ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Android.Manifest.Permission.AccessFineLocation))
            {
                ActivityCompat.RequestPermissions(Activity, new string[] { Android.Manifest.Permission.AccessFineLocation }, requestCode);
            }
        }

        /// <summary>
        /// Works as a toggle. When updates are on, they are stopped and the flag cleared. When they
        /// are off, they start only with fine-location permission, and otherwise permission is
        /// requested and the flag stays false.
        /// </summary>
        void RequestLocationUpdates()
        {
            if (isRequestingLocationUpdates)
            {
                StopRequestLocationUpdates();
                isRequestingLocationUpdates = false;
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
                {
                    StartRequestingLocationUpdates();
                    isRequestingLocationUpdates = true;
                }
                else
                {
                    RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
                }
            }
        }

        async void StartRequestingLocationUpdates()
        {
            // A null Looper delivers callbacks on the calling thread's looper, which is the main
            // thread for the lifecycle and press paths in this class.
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        async void StopRequestLocationUpdates()
        {
            // Removes updates only while the flag is set. Callers decide whether the flag changes
            // afterwards.
            if (isRequestingLocationUpdates)
            {
                await fusedLocationClient.RemoveLocationUpdatesAsync(locationCallback);
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Without fine-location permission, it asks again on every resume. With permission,
            // updates restart only if they were running before OnPause.
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
            {
                RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }
            else
            {
                if (isRequestingLocationUpdates)
                {
                    StartRequestingLocationUpdates();
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // Stops updates while the fragment is paused but leaves isRequestingLocationUpdates
            // set, so OnResume restarts them.
            StopRequestLocationUpdates();
        }
    }
}
