/*
 * Lets the signed-in user record a work-day ENTRADA or SALIDA with the device position, and shows
 * the user's profile and today's last record. A touch on either button runs realizarEntradaSalida.
 * It checks connectivity, automatic time, a per-company time rule and the entry/exit sequence held
 * in ultRegistro, and only then calls realizarRegistroAsync, which geocodes the shared Auxiliar
 * coordinates and sends the record through the web service client ws. obtenerDatosUsuario
 * refreshes the profile through ActualizarUsuarioBD and the local SQLite store, then reads today's
 * last record to set ultRegistro; it runs on start, on pull-to-refresh and after each
 * registration. Position comes from Xamarin.Essentials at creation and from the fused location
 * client, both writing into Auxiliar.latitud and Auxiliar.longitud, where a latitude of 0 stands
 * for no fix yet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Common;
using Android.Gms.Extensions;
using Android.Gms.Location;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Widget;
using MiviLix.Droid.Modelo;
using MiviLix.Droid.ServiciosSqLite;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Views;
using View = Android.Views.View;
using Task = System.Threading.Tasks.Task;
using Java.Util;
using Google.Android.Material.BottomNavigation;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Android.Gms.Tasks;
using System.Diagnostics;
using System.ComponentModel;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    /// <summary>
    /// Although the attribute describes a portrait activity, the class derives from the AndroidX
    /// Fragment and is built through NewInstance. It implements IOnSuccessListener so that fused
    /// location results passed to AddOnSuccessListener(this) also arrive in OnSuccess.
    /// </summary>
    [Android.App.Activity(Label = "", Icon = "@mipmap/icon", MainLauncher = false, Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CheckActivityC : AndroidX.Fragment.App.Fragment, IOnSuccessListener
    {
        /// <summary>
        /// Web service client used for the user profile, today's records, registrations, notices,
        /// the version check and the Error_NuevoApp error reports.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Local SQLite store of the signed-in user; the first row of ObtenerUsuario is taken as
        /// that user throughout.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();

        /// <summary>
        /// Application context, set in OnCreateView, and read for package info, the older
        /// automatic-time setting and after a fallback registration.
        /// </summary>
        Context context;

        /// <summary>
        /// Entry, exit and profile buttons; btnDatos also shows the user's initials once
        /// ActualizarUsuarioBD has run.
        /// </summary>
        Button btnEntrada, btnSalida, btnDatos;
        TextView txtInfo, txtNombreUsu, txtEmpr, txtCentro, txtPuesto;
        /// <summary>
        /// Loading view, looked up under a different id depending on which layout OnCreateView
        /// inflated.
        /// </summary>
        RelativeLayout cargando;
        /// <summary>
        /// "1" for an entry and "2" for an exit. It is set just before realizarRegistroAsync, which
        /// sends it to the service, and read by mostrarRegistroCorrecto and the fallback path to
        /// pick the message.
        /// </summary>
        public string tipoRegistro = "";
        /// <summary>
        /// Type of today's last record, or "" when there is none today. obtenerDatosUsuario sets it
        /// and realizarEntradaSalida uses it to decide which button may register.
        /// </summary>
        private string ultRegistro = "";
        /// <summary>
        /// Version name of the installed package, sent with every error report.
        /// </summary>
        private string versionApp = "";
        private SwipeRefreshLayout swipeContainer;

        /// <summary>
        /// User id as text, set by obtenerDatosUsuario from the stored user. Error reports call
        /// int.Parse on it inside their own try, so a report made before it is set is dropped
        /// silently by the empty catch.
        /// </summary>
        private string idUsuario;

        /// <summary>
        /// Set after a recorded ENTRADA, then read and cleared by obtenerDatosUsuario so that
        /// company notices appear only once.
        /// </summary>
        private bool verMensaje;

        /// <summary>
        /// Fused location client, assigned in getLocationUpdatesAsync and null until then;
        /// realizarRegistroAsync and GetLastLocationFromDevice read it.
        /// </summary>
        private Android.Gms.Location.FusedLocationProviderClient fusedLocationClient;
        /// <summary>
        /// Update request built in getLocationUpdatesAsync and passed to
        /// StartRequestingLocationUpdates.
        /// </summary>
        protected Android.Gms.Location.LocationRequest locationRequest;
        /// <summary>
        /// Created once in getLocationUpdatesAsync and shared by the start and stop calls, so the
        /// same callback that was registered is the one removed.
        /// </summary>
        private LocationCallback locationCallback;
        /// <summary>
        /// Millisecond durations: 60 000 for one minute, 300 000 for five and 120 000 for two.
        /// </summary>
        const long ONE_MINUTE = 60 * 1000;
        const long FIVE_MINUTES = 5 * ONE_MINUTE;
        const long TWO_MINUTES = 2 * ONE_MINUTE;
        /// <summary>
        /// Computed once in OnCreateView; getLocationUpdatesAsync sets up the fused client only
        /// when it is true.
        /// </summary>
        private bool isGooglePlayServicesInstalled;
        /// <summary>
        /// Whether fused updates are active. RequestLocationUpdatesAsync flips it, OnPause leaves
        /// it alone, and OnStart and OnResume use it to restart updates.
        /// </summary>
        private bool isRequestingLocationUpdates;
        private Android.App.ProgressDialog progress;

        /// <summary>
        /// Log tag made from the Login type's full name plus "DEV", used when bundle restoration
        /// fails.
        /// </summary>
        private static readonly string TAG = typeof(Login).FullName + "DEV";

        /// <summary>
        /// Accepts a server certificate only when the platform reported no SSL policy errors. It is
        /// installed as the process-wide ServicePointManager callback before many service calls.
        /// </summary>
        private static bool ValidarCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Inflates a layout that suits the screen width, wires the buttons and pull-to-refresh,
        /// then loads the user data and starts an initial location lookup.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The callback is global to ServicePointManager, so it applies to every later HTTP
            // call made through it in the process, not just this fragment's calls.
            ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
            // Xamarin.Essentials needs this before DeviceDisplay, Geolocation and VersionTracking
            // are used below and in the registration path.
            Platform.Init(Activity, savedInstanceState);
            context = Activity.ApplicationContext;
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            // Diagnostic log at error priority marking this point of creation.
            Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "MiviLix - MAIN:", "prueba 4");

            View rootView;

            // Screen size in pixels divided by density gives device-independent units; for example
            // 1080 px at density 3 gives a width of 360.
            DisplayInfo displayInfo = DeviceDisplay.MainDisplayInfo;
            double width = displayInfo.Width / displayInfo.Density;
            double height = displayInfo.Height / displayInfo.Density;

            // Narrow screens below 500 units get the compact layout, which names its loading view
            // cargandoC rather than cargando.
            if (width < 500)
            {
                rootView = inflater.Inflate(Resource.Layout.CheckLayoutC, null);
                cargando = rootView.FindViewById<RelativeLayout>(Resource.Id.cargandoC);
            }
            else
            {
                rootView = inflater.Inflate(Resource.Layout.CheckLayout, null);
                cargando = rootView.FindViewById<RelativeLayout>(Resource.Id.cargando);
            }

            // Caps are turned off so the button labels keep their own casing.
            btnEntrada = rootView.FindViewById<Button>(Resource.Id.btnEntrada);
            btnEntrada.SetAllCaps(false);
            btnSalida = rootView.FindViewById<Button>(Resource.Id.btnSalida);
            btnSalida.SetAllCaps(false);
            txtInfo = rootView.FindViewById<TextView>(Resource.Id.txtInfo);
            txtNombreUsu = rootView.FindViewById<TextView>(Resource.Id.txtNombreUsuCheck);
            txtEmpr = rootView.FindViewById<TextView>(Resource.Id.txtEmpr);
            txtCentro = rootView.FindViewById<TextView>(Resource.Id.txtCentro);
            txtPuesto = rootView.FindViewById<TextView>(Resource.Id.txtPuesto);

            btnDatos = rootView.FindViewById<Button>(Resource.Id.btnDatos);
            // Opens the profile fragment; see btnDatos_Click.
            btnDatos.Click += btnDatos_Click;

            swipeContainer = rootView.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeContainer);
            // Sets the three colors the refresh spinner cycles through.
            swipeContainer.SetColorSchemeResources(Resource.Color.colorPrimaryDark, Resource.Color.colorBotonSalida, Resource.Color.colorAccent);

            swipeContainer.Refresh += RefreshLayout_Refresh;
            // Logs the shared coordinates as they stand before GetLocationAsync runs, which can
            // still be 0.
            Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "MiviLix - MAIN:", "prueba 5 --------------> " + Auxiliar.latitud.ToString() + " /// " + Auxiliar.longitud.ToString());
            // Down gives the button a lighter pressed background, Up restores it and registers an
            // ENTRADA, and Cancel only restores it, so sliding off the button records nothing.
            btnEntrada.Touch += async (sender, e) =>
            {

                if (e.Event.Action == MotionEventActions.Up)
                {

                    // Tint and background changes run only on versions newer than KitKat; older
                    // devices keep the default button look.
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnEntrada.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                    }
                    // Activity is null once the fragment is detached, so a late touch does not try
                    // to build dialogs without a host.
                    if (Activity != null)
                    {
                        // Runs the whole check chain synchronously on the UI thread; the network
                        // registration it starts finishes later.
                        realizarEntradaSalida("ENTRADA");
                    }

                }
                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnEntrada.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                    }
                }

                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnEntrada.SetBackgroundResource(Resource.Drawable.btn_rounded_2);
                        btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                    }
                }
            };

            // Same press, release and cancel handling as the entry button, with the exit colors,
            // and a release registers a SALIDA.
            btnSalida.Touch += async (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                    }
                    if (Activity != null)
                    {
                        realizarEntradaSalida("SALIDA");
                    }

                }
                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
                        btnSalida.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                    }
                }

                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnSalida.SetBackgroundResource(Resource.Drawable.btn_rounded_3);
                        btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#DDAC9D"));
                    }
                }
            };

            // Sets the resting look of both buttons, their left icons and tints;
            // RefreshLayout_Refresh applies the same values again.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                btnSalida.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);

                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.entradaclaro, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.salidaoscuro, 0, 0, 0);
                btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
            }

            // On very narrow screens, below 350 units, the info and name labels drop to 15 sp.
            if (width < 350)
            {
                txtInfo.TextSize = 15;
                txtNombreUsu.TextSize = 15;
            }

            // Fills the labels and ultRegistro before any button can be used.
            obtenerDatosUsuario();

            // The Play Services result must exist before checkLocation can reach
            // getLocationUpdatesAsync, which reads it.
            isGooglePlayServicesInstalled = IsGooglePlayServicesInstalled();
            UpdateValuesFromBundle(savedInstanceState);
            // Not awaited: the Essentials lookup runs in the background and writes Auxiliar only
            // if it gets a position.
            GetLocationAsync();

            return rootView;
        }

        /// <summary>
        /// Factory that gives the fragment an empty arguments bundle.
        /// </summary>
        public static CheckActivityC NewInstance()
        {
            return new CheckActivityC { Arguments = new Bundle() };
        }

        /// <summary>
        /// One-shot position at medium accuracy with a 30 second limit. A result is written to
        /// Auxiliar, a null result leaves the old values, and every exception is only written to
        /// the console, so callers never see a failure.
        /// </summary>
        public async Task GetLocationAsync()
        {
            try
            {

                GeolocationRequest locationRequest = new GeolocationRequest(GeolocationAccuracy.Medium);
                locationRequest.Timeout = TimeSpan.FromSeconds(30); // Tiempo máximo de espera para obtener la ubicación

                var location = await Geolocation.GetLocationAsync(locationRequest);
                if (location != null)
                {
                    Auxiliar.longitud = location.Longitude;
                    Auxiliar.latitud = location.Latitude;
                    Console.WriteLine($"Latitud: {location.Latitude}, Longitud: {location.Longitude}");
                }
                else
                {
                    Console.WriteLine("No se pudo obtener la ubicación.");
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // La función no está soportada en el dispositivo actual
                Console.WriteLine(fnsEx.Message);
            }
            catch (PermissionException pEx)
            {
                // No se han otorgado los permisos necesarios
                Console.WriteLine(pEx.Message);
            }
            catch (Exception ex)
            {
                // Captura cualquier otra excepción
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Checks, in order, connectivity, automatic date and time, permisosRegistro and then the
        /// ENTRADA/SALIDA sequence. Each failed check shows its own dialog and stops there; only a
        /// passing one starts realizarRegistroAsync behind a non-cancelable progress dialog.
        /// </summary>
        void realizarEntradaSalida(string tipo)
        {
            Android.App.Dialog dialog;
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);

            try
            {
                // Without a connection nothing is checked or sent, and only the message in the
                // final else appears.
                if (Connectivity.IsConnected(Activity) == true)
                {
                    // Registration needs the automatic time setting, presumably so the device
                    // clock, which also stamps the record, cannot be changed by hand; otherwise a
                    // dialog offers the date settings.
                    if (checkAutomaticDate() == true)
                    {
                        // A false result here comes from the per-company hour rule in
                        // permisosRegistro.
                        if (permisosRegistro(tipo) == true)
                        {
                            if (tipo.Equals("ENTRADA"))
                            {
                                // An entry is allowed only when today's last record is a SALIDA or
                                // there is no record today. ultRegistro is reset to "" by
                                // obtenerDatosUsuario when there is no record of today.
                                if (ultRegistro.Equals("SALIDA") || ultRegistro.Length == 0)
                                {
                                    // Shared field, rebuilt for every registration; it sits beside
                                    // the text in the wait dialog.
                                    progressBar = new ProgressBar(Activity)
                                    {
                                        Indeterminate = true,
                                        LayoutParameters = new LinearLayout.LayoutParams(150, 150)
                                    };

                                    TextView textView = new TextView(Activity)
                                    {
                                        Text = "Registrando entrada...",
                                        TextSize = 18,
                                        LayoutParameters = new LinearLayout.LayoutParams(
                                            ViewGroup.LayoutParams.WrapContent,
                                            ViewGroup.LayoutParams.WrapContent
                                        )
                                    };
                                    // The subtractions give padding of 40 on the left and 26 on
                                    // top, with 16 on the right and bottom.
                                    textView.SetPadding(110 - 70, 105 - 79, 16, 16);
                                    LinearLayout layout = new LinearLayout(Activity)
                                    {
                                        Orientation = Android.Widget.Orientation.Horizontal,
                                        // Establece el relleno de todos los lados en 30 píxeles (ajusta este valor según tus necesidades)
                                    };
                                    layout.SetPadding(30, 30, 30, 30);
                                    layout.AddView(textView);
                                    layout.AddView(progressBar);
                                    // Not cancelable, so the user cannot dismiss it; only the
                                    // continuation below closes it.
                                    alertDialog = (new AndroidX.AppCompat.App.AlertDialog.Builder(Activity))
                                        .SetTitle("Espere por favor")
                                        .SetView(layout)
                                        .SetCancelable(false)
                                        .Show();
                                    tipoRegistro = "1";
                                    // Started without awaiting, so this method returns at once and
                                    // the UI thread stays free while the task runs.
                                    Task<bool?> registro = realizarRegistroAsync();

                                    // The result dialog is shown once the registration has ended,
                                    // and not before 3000 ms: success only when the service
                                    // recorded it, the error when it failed, and nothing more when
                                    // realizarRegistroAsync has already told the user (null).
                                    Task.WhenAll(registro, Task.Delay(3000)).ContinueWith(t =>
                                   {
                                       Activity.RunOnUiThread(() =>
                                        {
                                            alertDialog.Dismiss();
                                            if (registro.Result == null)
                                            {
                                                return;
                                            }
                                            builder.SetTitle("Información");
                                            builder.SetMessage(registro.Result == true ? "La ENTRADA se ha registrado correctamente." : "Se ha producido un error. Inténtelo de nuevo más tarde.");
                                            builder.Create();
                                            builder.SetCancelable(true);
                                            dialog = builder.Create();
                                            dialog.Show();
                                            // verMensaje is set only after a recorded ENTRADA. The
                                            // next obtenerDatosUsuario call then shows company
                                            // notices once and clears the flag, so an exit never
                                            // triggers them.
                                            verMensaje = registro.Result == true;
                                            // Refreshing here moves ultRegistro to ENTRADA, so a
                                            // second entry is then refused until an exit has been
                                            // recorded.
                                            obtenerDatosUsuario();
                                        });
                                   });

                                }
                                else
                                {
                                    // Reached when today's last record is an ENTRADA.
                                    builder.SetTitle("Información");
                                    builder.SetMessage("Debe registrar una SALIDA para poder registrar una ENTRADA.");
                                    builder.Create();
                                    builder.SetCancelable(true);
                                    dialog = builder.Create();
                                    dialog.Show();
                                }
                            }
                            // A separate if rather than else-if; the two type strings cannot both
                            // match, so at most one branch runs.
                            if (tipo.Equals("SALIDA"))
                            {
                                // Besides following an entry, an exit is allowed with no record
                                // today when the night-mode value stored by ActualizarUsuarioBD is
                                // exactly the text "True". A night-mode user whose entry was on an
                                // earlier day has no record today, and this lets the exit go
                                // through.
                                if (ultRegistro.Equals("ENTRADA") || (ultRegistro.Length == 0 && Auxiliar.modoNocturno.Equals("True")))
                                {
                                    progressBar = new ProgressBar(Activity)
                                    {
                                        Indeterminate = true,
                                        LayoutParameters = new LinearLayout.LayoutParams(150, 150)
                                    };

                                    TextView textView = new TextView(Activity)
                                    {
                                        Text = "Registrando salida...",
                                        TextSize = 18,
                                        LayoutParameters = new LinearLayout.LayoutParams(
                                            ViewGroup.LayoutParams.WrapContent,
                                            ViewGroup.LayoutParams.WrapContent
                                        )
                                    };
                                    textView.SetPadding(110 - 70, 105 - 79, 16, 16);


                                    LinearLayout layout = new LinearLayout(Activity)
                                    {
                                        Orientation = Android.Widget.Orientation.Horizontal,
                                        // Establece el relleno de todos los lados en 30 píxeles (ajusta este valor según tus necesidades)
                                    };
                                    layout.SetPadding(30, 30, 30, 30);
                                    layout.AddView(textView);
                                    layout.AddView(progressBar);
                                    alertDialog = (new AndroidX.AppCompat.App.AlertDialog.Builder(Activity))
                                        .SetTitle("Espere por favor")
                                        .SetView(layout)
                                        .SetCancelable(false)
                                        .Show();
                                    // "2" marks an exit for the service and for the message
                                    // choice.
                                    tipoRegistro = "2";
                                    Task<bool?> registro = realizarRegistroAsync();

                                    // As for an entry, this dialog waits for the registration and
                                    // reflects its outcome.
                                    Task.WhenAll(registro, Task.Delay(3000)).ContinueWith(t =>
                                    {
                                        Activity.RunOnUiThread(() =>
                                        {
                                            alertDialog.Dismiss();
                                            if (registro.Result == null)
                                            {
                                                return;
                                            }
                                            builder.SetTitle("Información");
                                            builder.SetMessage(registro.Result == true ? "La SALIDA se ha registrado correctamente." : "Se ha producido un error. Inténtelo de nuevo más tarde.");
                                            builder.Create();
                                            builder.SetCancelable(true);
                                            dialog = builder.Create();
                                            dialog.Show();
                                            // Refreshes ultRegistro to SALIDA; verMensaje is not
                                            // touched on this path, so no notices follow an exit.
                                            obtenerDatosUsuario();
                                        });
                                    });


                                }
                                else
                                {
                                    builder.SetTitle("Información");
                                    // Reached when today's last record is a SALIDA, or when there
                                    // is none and night mode is off.
                                    builder.SetMessage("Debe registrar una ENTRADA para poder registrar una SALIDA.");
                                    builder.Create();
                                    builder.SetCancelable(true);
                                    dialog = builder.Create();
                                    dialog.Show();
                                }
                            }
                        }
                        else
                        {
                            builder.SetTitle("INFORMACIÓN");
                            // Shown when permisosRegistro refuses, which happens only for an early
                            // entry under the company rule.
                            builder.SetMessage("Podrá realizar su registro horario una vez esté en su puesto de trabajo y/o delegación al inicio de su jornada laboral.");
                            builder.Create();
                            builder.SetCancelable(true);
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    }
                    else
                    {
                        builder.SetTitle("Información");
                        builder.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, realice el cambio para poder continuar.");
                        builder.Create();
                        builder.SetCancelable(true);
                        // Offers a shortcut to the system date and time settings through the
                        // DATE_SETTINGS action.
                        builder.SetPositiveButton("Ir a Ajustes Fecha/Hora", (senderAlert, args) =>
                        {
                            StartActivity(new Intent("android.settings.DATE_SETTINGS"));
                        });
                        dialog = builder.Create();
                        dialog.Show();
                    }
                }
                else
                {
                    builder.SetTitle("Información");
                    builder.SetMessage("No tiene conexión a Internet.");
                    builder.Create();
                    builder.SetCancelable(true);
                    dialog = builder.Create();
                    dialog.Show();
                }
            }
            catch (WebException webex)
            {
                progress?.Dismiss();
                // The callback is reinstalled before the report so that the reporting call uses
                // the same certificate rule.
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                try
                {
                    // The report names the class and the method one frame up, the caller of this
                    // one. A failing report, including a failing int.Parse of idUsuario, is
                    // swallowed by the empty catch.
                    ws.Error_NuevoApp(webex.Message.ToString(), webex.Source.ToString(), webex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                progress?.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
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
        /// Asks the service whether a newer version exists for the installed one. Any non-empty
        /// reply counts as yes and shows a dialog that cannot be cancelled and whose only button
        /// opens the store listing.
        /// </summary>
        private void CheckVersion()
        {

            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);
            // Re-reads the version name so the check and later error reports use the installed
            // value.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            // An unreachable service skips the check until the next start.
            string nuevaVersion = "";
            // Only a WebException is absorbed here, leaving nuevaVersion empty so no dialog
            // appears.
            try
            {
                // Sends the application name, the installed version and a key string; the reply is
                // non-empty only when an update is pending.
                nuevaVersion = ws.AplicacionApp_GetDatosApp("MiviLix", versionApp, "APP_KEY_PLACEHOLDER");
            }
            catch (WebException)
            {
            }

            if (nuevaVersion.Length > 0)

            {
                builder.SetTitle("Información");
                builder.SetMessage("Actualmente hay una versión superior de la aplicación. Por favor, vaya a Google Play para instalarla.");
                builder.Create();
                // Not cancelable, so a back press does not close it.
                builder.SetCancelable(false);
                builder.SetPositiveButton("Ir a Google Play", (senderAlert, args) =>
                {
                    // ActionView with the store address opens it in whatever app handles that
                    // address.
                    Intent intent = new Intent(Android.Content.Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.brivazo&hl=es&gl=US&pli=1"));

                    this.StartActivity(intent);
                });
                var dialog = builder.Create();
                dialog.Show();

            }

        }

        /// <summary>
        /// Indeterminate spinner placed in the wait dialog by realizarEntradaSalida.
        /// </summary>
        ProgressBar progressBar;
        /// <summary>
        /// Wait dialog shown while a registration runs; the continuation dismisses it.
        /// </summary>
        private AlertDialog alertDialog;
        /// <summary>
        /// Shows a success message chosen by tipoRegistro, sets verMensaje after an entry so the
        /// next refresh can show notices, and then refreshes the user data.
        /// </summary>
        void mostrarRegistroCorrecto()
        {

            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);

            builder.SetTitle("Datos correctos");
            if (tipoRegistro.Equals("1"))
            {
                builder.SetMessage("La entrada se ha registrado correctamente.");
            }
            else
            {
                builder.SetMessage("La salida se ha registrado correctamente.");
            }

            builder.SetCancelable(true);
            var dialog = builder.Create();
            dialog.Show();
            if (tipoRegistro.Equals("1"))
            {
                verMensaje = true;
            }

            obtenerDatosUsuario();


        }

        /// <summary>
        /// On Marshmallow and later it asks the main Looper directly; on older versions it compares
        /// the current thread's Looper with the main one, which is null on a thread without one and
        /// so gives false.
        /// </summary>
        public bool IsMainThread()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                return Looper.MainLooper.IsCurrentThread;
            }
            else
            {
                return Looper.MyLooper() == Looper.MainLooper;
            }
        }

        private View dialogLayout;

        private Android.App.Dialog dialog1;
        private Android.App.AlertDialog.Builder builder1;

        /// <summary>
        /// Returns true when the service recorded the entry or exit, false when it could not, and
        /// null when the user has already been told the outcome here.
        /// </summary>
        private async Task<bool?> realizarRegistroAsync()
        {
            // The outer try sends unexpected failures to the error report and then the final
            // false.
            try
            {
                // Without fine location permission the permission prompt is raised with request
                // code 1 and the user is told why. It returns null so the caller shows nothing
                // more.
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
                {

                    ActivityCompat.RequestPermissions(Activity, new System.String[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);

                    Android.App.AlertDialog.Builder builder2 = new Android.App.AlertDialog.Builder(Activity);

                    builder2.SetTitle("Información");
                    builder2.SetMessage("Para poder registrar su Entrada o Salida, deberá ACEPTAR los permisos de Ubicación.");

                    builder2.Create();
                    builder2.SetCancelable(true);
                    var dialog2 = builder2.Create();
                    dialog2.Show();
                    return null;
                }
                else
                {

                    // Sets a 50 metre desired accuracy on the shared Geolocator plugin instance.
                    var locator = Plugin.Geolocator.CrossGeolocator.Current;
                    locator.DesiredAccuracy = 50;
                    GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5));
                    // A latitude of exactly 0 is treated as having no fix yet. checkLocation then
                    // starts location updates, or shows the GPS settings dialog and nothing is
                    // registered.
                    if (Auxiliar.latitud == 0 && checkLocation() == false)
                    {
                        return null;
                    }


                    // Still no fix after checkLocation: the fused client is asked once for a
                    // high-accuracy current position. getLocationUpdatesAsync has already run up
                    // to its first await inside checkLocation, so fusedLocationClient is assigned
                    // whenever Play Services are present.
                    if (Auxiliar.latitud == 0)
                    {
                        // The token is never cancelled, so the request ends only when the client
                        // returns a result.
                        CancellationTokenSource cts = new CancellationTokenSource();
                        // Registering this as success listener also makes OnSuccess store the same
                        // position, without its latitude check.
                        var loc = await fusedLocationClient.GetCurrentLocation(Android.Gms.Location.LocationRequest.PriorityHighAccuracy, cts.Token).AddOnSuccessListener(this);

                        if (loc != null)
                        {
                            // Only a positive latitude is copied here; a result at latitude 0 or
                            // below leaves the shared coordinates unchanged on this path.
                            if ((loc as Android.Locations.Location).Latitude > 0)
                            {
                                Auxiliar.latitud = (loc as Android.Locations.Location).Latitude;
                                Auxiliar.longitud = (loc as Android.Locations.Location).Longitude;
                            }

                        }
                    }



                    // Snapshots the shared coordinates so the rest of the method uses fixed values
                    // even if a location callback updates Auxiliar meanwhile.
                    var Latitud = Auxiliar.latitud;
                    var Longitud = Auxiliar.longitud;
                    Plugin.Geolocator.Abstractions.Position position = new Plugin.Geolocator.Abstractions.Position(Latitud, Longitud);

                    try
                    {
                        // With still no fix there is no location to record, so nothing is sent.
                        if (Latitud == 0 && Longitud == 0)
                        {
                            throw new GeolocationException(GeolocationError.PositionUnavailable);
                        }
                        // Uses the device's default locale for the address text.
                        Geocoder geocoder = new Geocoder(Activity, Java.Util.Locale.Default);
                        string direccion = "";
                        string codigoPostal = "";
                        string poblacion = "";
                        string provincia = "";
                        // Without an address, the device's own coordinates are sent.
                        string longitudRegistro = Longitud.ToString();
                        string latitudRegistro = Latitud.ToString();
                        try
                        {
                            // A first lookup whose result is not kept; if it fails, the message is
                            // logged and the lookup below still runs.
                            geocoder.GetFromLocation(Latitud, Longitud, 1);
                        }
                        catch (Exception ex)
                        {
                            Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[ERROR A CONTROLADO AL REGISTRAR] ", ex.Message);
                        }

                        try
                        {
                            // maxResults is 1 and the platform geocoder returns at most that many,
                            // so in that case the loops that start at index 1 find nothing and the
                            // first-result branches decide.
                            IList<Android.Locations.Address> addressList = geocoder.GetFromLocation(Latitud, Longitud, 1);

                            // An empty list leaves the empty address fields and the device
                            // coordinates set above.
                            if (addressList.ToList().Count > 0)
                            {
                                // When the first result lacks a street or house number, later
                                // results are searched for one that has both before falling back.
                                if (addressList.ToList()[0].Thoroughfare == null || addressList.ToList()[0].SubThoroughfare == null)
                                {
                                    bool encontrado = false;

                                    if (addressList.ToList().Count > 1)
                                    {
                                        // Stops at the first result with both a street and a
                                        // number; its coordinates replace the device's.
                                        for (int i = 1; i < addressList.ToList().Count && encontrado != true; i++)
                                        {
                                            if (addressList.ToList()[i].Thoroughfare != null && addressList.ToList()[i].SubThoroughfare != null)
                                            {
                                                direccion = addressList.ToList()[i].Thoroughfare == null ? "" : addressList.ToList()[i].Thoroughfare;
                                                direccion += " " + (addressList.ToList()[i].SubThoroughfare == null ? "" : addressList.ToList()[i].SubThoroughfare);
                                                codigoPostal = addressList.ToList()[i].PostalCode;
                                                poblacion = addressList.ToList()[i].Locality;
                                                provincia = addressList.ToList()[i].SubAdminArea;
                                                // longitudRegistro receives the longitude and
                                                // latitudRegistro the latitude of the geocoded
                                                // address. They are passed to the service in the
                                                // order latitudRegistro, longitudRegistro.
                                                longitudRegistro = addressList.ToList()[i].Longitude.ToString();
                                                latitudRegistro = addressList.ToList()[i].Latitude.ToString();
                                                encontrado = true;
                                            }
                                        }
                                    }
                                    // No complete address was found, so the first result's feature
                                    // name stands in for the street, with its own postal code,
                                    // locality, area and coordinates.
                                    if (encontrado == false && addressList.ToList().Count > 0)
                                    {
                                        direccion = addressList.ToList()[0].FeatureName == null ? "" : addressList.ToList()[0].FeatureName;
                                        codigoPostal = addressList.ToList()[0].PostalCode;
                                        poblacion = addressList.ToList()[0].Locality;
                                        provincia = addressList.ToList()[0].SubAdminArea;
                                        longitudRegistro = addressList.ToList()[0].Longitude.ToString();
                                        latitudRegistro = addressList.ToList()[0].Latitude.ToString();
                                    }

                                }
                                else
                                {
                                    if (addressList.ToList().Count > 0)
                                    {
                                        // Street and number joined with one space, for example
                                        // "Calle Mayor" and "5" give "Calle Mayor 5".
                                        direccion = addressList.ToList()[0].Thoroughfare + " " + addressList.ToList()[0].SubThoroughfare;
                                        codigoPostal = addressList.ToList()[0].PostalCode;
                                        poblacion = addressList.ToList()[0].Locality;
                                        provincia = addressList.ToList()[0].SubAdminArea;
                                        longitudRegistro = addressList.ToList()[0].Longitude.ToString();
                                        latitudRegistro = addressList.ToList()[0].Latitude.ToString();
                                    }
                                }
                                
                                // If the chosen address has no locality, the first later result
                                // that does have one fills poblacion. The other fields stay as they were.
                                if(poblacion == null){
                                    bool encontrado = false;
                                    if(addressList.ToList().Count > 1){
                                        for(int i=1; i < addressList.ToList().Count && encontrado == false; i++){
                                        
                                            if (addressList.ToList()[i].Locality != null)
                                            {
                                                poblacion = addressList.ToList()[i].Locality;
                                                encontrado = true;
                                            }
                                        }
                                    }  
                                 }

                            }
                        }
                        catch (System.Exception er)
                        {
                            Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[ERROR B CONTROLADO AL REGISTRAR] ", er.Message);
                        }




                        // Reinstalled before the service call, since other code may have replaced
                        // the process-wide callback.
                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        // Day/month/four-digit year then 24-hour time, formatted with the
                        // invariant culture so the separators do not depend on the device
                        // language.
                        var fechaNow = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        // Version as tracked by Xamarin.Essentials, sent with the record.
                        var VersionApp = VersionTracking.CurrentVersion;
                        Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[PRUEBA DEV7] ", "Esto es una prueba:" + latitudRegistro + " // " + Auxiliar.latitud.ToString());
                        // The synchronous service call runs on a pool thread and its result
                        // becomes the method's result: true when recorded, false otherwise. The
                        // last two arguments are sent empty.
                        return await Task.Factory.StartNew(() => ws.RegistroUsuario_EntradaSalida2024(tipoRegistro, direccion, codigoPostal, poblacion, provincia, latitudRegistro, longitudRegistro, idUsuario, 1, VersionApp, fechaNow, "", ""));

                    }
                    catch (TaskCanceledException ex)
                    {
                        progress?.Dismiss();
                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        try
                        {
                            ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", int.Parse(idUsuario), versionApp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (GeolocationException ex)
                    {
                        progress?.Dismiss();
                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        try
                        {
                            ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() GeolocationException", int.Parse(idUsuario), versionApp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception e)
                    {
                        Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[ERROR CONTROLADO AL REGISTRAR] ", e.Message);
                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        var fechaNow = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        var VersionApp = VersionTracking.CurrentVersion;

                        await Task.Factory.StartNew(() => ws.RegistroUsuario_EntradaSalida2024(tipoRegistro, "", "", "", "", Latitud.ToString(), Longitud.ToString(), idUsuario, 1, VersionApp, fechaNow, "", ""));
                        progress?.Dismiss();

                        Android.App.AlertDialog.Builder builder2 = new Android.App.AlertDialog.Builder(Activity);

                        builder2.SetTitle("Datos correctos");
                        if (tipoRegistro.Equals("1"))
                        {
                            builder2.SetMessage("La entrada se ha registrado correctamente.");
                        }
                        else
                        {
                            builder2.SetMessage("La salida se ha registrado correctamente.");
                        }

                        builder2.SetCancelable(true);
                        var dialog2 = builder2.Create();
                        dialog2.Show();

                        obtenerDatosUsuario();
                        // Re-reads the version name so the report that follows carries it.
                        versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        try
                        {
                            ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() Exception", int.Parse(idUsuario), versionApp);
                        }
                        catch (Exception)
                        {
                        }
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            // Reached after a reported failure; the caller treats it as not registered and shows
            // the error message.
            return false;
        }

        /// <summary>
        /// Loads the stored user, refreshes the profile from the service, fills the labels, then
        /// reads today's records to set txtInfo and ultRegistro. After an entry it also shows
        /// company notices once. Errors are reported to the service and leave the screen as it was.
        /// </summary>
        public void obtenerDatosUsuario()
        {

            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);
            try
            {
                if (Connectivity.IsConnected(Activity) == true)
                {
                    List<Usuario> user = new List<Usuario>();
                    // The first stored row supplies the id for all later service calls.
                    user = acces.ObtenerUsuario();

                    if (user.Count > 0)
                    {
                        idUsuario = user[0].UsuarioId.ToString();

                        // Rewrites the labels and the stored user from the service, so the store
                        // is read again to pick up the saved values.
                        ActualizarUsuarioBD();
                        user = acces.ObtenerUsuario();

                        // Null fields show as empty labels, overwriting what ActualizarUsuarioBD
                        // just set from the same data.
                        if (user[0].CentroTrabajo == null)
                        {
                            txtCentro.Text = "";
                        }
                        else
                        {
                            txtCentro.Text = user[0].CentroTrabajo.ToString();
                        }
                        if (user[0].PuestoTrabajo == null)
                        {
                            txtPuesto.Text = "";
                        }
                        else
                        {
                            txtPuesto.Text = user[0].PuestoTrabajo.ToString();
                        }

                        ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                        // Today's records for the user; the first row is taken as the latest for
                        // the label and for ultRegistro.
                        AccesoDatos.dsRegistroUsuario registroUsuario = ws.RegistroUsuario_GetRegistrosPorUsuarioYFechaNow(idUsuario);

                        // With no rows, as after midnight, txtInfo and ultRegistro are cleared.
                        if (registroUsuario.Tables[0].Rows.Count > 0)
                        {
                            // The date part of Fecha is split on '/', so "dd/MM/yyyy hh:mm:ss"
                            // becomes "yyyy-MM-dd" for comparison with today's device date.
                            string[] fechaCorte = registroUsuario.RegistroUsuario[0].Fecha.Split(" ")[0].Split('/');
                            string fecha = fechaCorte[2] + "-" + fechaCorte[1] + "-" + fechaCorte[0];
                            if (System.DateTime.Today.ToString("yyyy-MM-dd").Equals(fecha))
                            {
                                txtInfo.Text = "Último registro: " + registroUsuario.Tables[0].Rows[0]["Fecha"].ToString() + "  (" + registroUsuario.Tables[0].Rows[0]["TipoRegistro"].ToString() + ")";
                                // Only a record from today sets ultRegistro; records from other
                                // days clear it below.
                                ultRegistro = registroUsuario.RegistroUsuario[0].TipoRegistro;

                                // Notices are shown only on the refresh that follows a recorded
                                // entry, and the flag is cleared so later refreshes skip them.
                                if(verMensaje)
                                {

                                    mostrarMensaje();
                                    verMensaje = false;
                                }
                            }
                            else
                            {
                                // The service returned a row from another day, which counts as no
                                // record today.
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
                        // No stored user, so idUsuario stays unset and nothing else is loaded.
                        builder.SetTitle("Información");
                        builder.SetMessage("No hay acceso al usuario almacenado en la aplicación.");
                        builder.Create();
                        builder.SetCancelable(true);
                        var dialog = builder.Create();
                        dialog.Show();
                    }
                }
                else
                {
                    builder.SetTitle("Información");
                    builder.SetMessage("No tiene conexión a Internet.");
                    builder.Create();
                    builder.SetCancelable(true);
                    var dialog = builder.Create();
                    dialog.Show();
                }
            }
            catch (WebException ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected bool mRequestingLocationUpdates = false;

        protected const string KEY_LOCATION = "location";
        protected Android.Locations.Location mCurrentLocation = null;

        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        protected string mLastUpdateTime = null;

        /// <summary>
        /// Restores the update flag, the last location and the last update time when a saved state
        /// carries those keys; missing keys leave the defaults.
        /// </summary>
        private void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            try
            {
                if (savedInstanceState != null)
                {
                    if (savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES))
                    {
                        mRequestingLocationUpdates = savedInstanceState.GetBoolean(KEY_REQUESTING_LOCATION_UPDATES);
                    }

                    if (savedInstanceState.KeySet().Contains(KEY_LOCATION))
                    {
                        mCurrentLocation = (Android.Locations.Location)savedInstanceState.GetParcelable(KEY_LOCATION);
                    }
                    if (savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING))
                    {
                        mLastUpdateTime = savedInstanceState.GetString(KEY_LAST_UPDATED_TIME_STRING);
                    }
                }
            }
            catch (Exception e)
            {
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
                try
                {
                    ws.Error_NuevoApp(e.Message.ToString(), e.Source.ToString(), e.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, int.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                Android.Util.Log.Info(TAG, e.Message);
            }
        }

        /// <summary>
        /// Sets the initials-edit flag, swaps the profile fragment into frame_layout, and checks
        /// its item in the bottom navigation so the menu matches the visible page.
        /// </summary>
        void btnDatos_Click(object sender, EventArgs e)
        {
            Auxiliar.editarIniciales = true;
            Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.frame_layout, MisDatosActivity.NewInstance()).Commit();
            ((BottomNavigationView)Activity.FindViewById(Resource.Id.bottom_navigation)).Menu.FindItem(Resource.Id.page_MisDatos).SetChecked(true);
        }

        /// <summary>
        /// Pull-to-refresh: a worker only waits one second before stopping the spinner, while the
        /// button look and the user data are refreshed right away on the UI thread.
        /// </summary>
        void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            BackgroundWorker workLoad = new BackgroundWorker();
            workLoad.DoWork += Work_DoWork;
            workLoad.RunWorkerCompleted += Work_RunWorkerCompleted;
            workLoad.RunWorkerAsync();

            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnEntrada.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);
                btnSalida.SetBackgroundResource(Resource.Drawable.btn_solid_rounded);

                btnEntrada.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.entradaclaro, 0, 0, 0);
                btnSalida.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.salidaoscuro, 0, 0, 0);
                btnEntrada.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                btnSalida.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#f77b55"));
            }

            obtenerDatosUsuario();
        }

        void Work_DoWork(object sender, DoWorkEventArgs e)
        {
            // The pause keeps the spinner visible for at least one second.
            System.Threading.Thread.Sleep(1000);
        }

        void Work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Hides the refresh spinner once the one second wait is over.
            swipeContainer.Refreshing = false;
        }

        /// <summary>
        /// Fetches the user by idUsuario, which must already be set. With at least one row it
        /// updates the labels and the shared Auxiliar values and saves the merged user to SQLite;
        /// with no rows nothing changes.
        /// </summary>
        public void ActualizarUsuarioBD()
        {
            ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;

            AccesoDatos.dsUsuario usuarios = ws.Usuario_GetUsuarioPorId(int.Parse(idUsuario));
            if (usuarios.Tables[0].Rows.Count > 0)
            {
                btnDatos.Text = usuarios.Tables[0].Rows[0]["Iniciales"].ToString();
                txtNombreUsu.Text = usuarios.Tables[0].Rows[0]["Nombre"].ToString();
                txtPuesto.Text = usuarios.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                txtEmpr.Text = usuarios.Tables[0].Rows[0]["Empresa"].ToString();
                txtCentro.Text = usuarios.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                // Stored as text, so a boolean column reads as "True" or "False", and the exit
                // rule compares against "True".
                Auxiliar.modoNocturno = usuarios.Tables[0].Rows[0]["ModoNocturno"].ToString();
                // Company code later read by permisosRegistro and mostrarMensaje.
                Auxiliar.codigoEmpresa = usuarios.Tables[0].Rows[0]["Codigo"].ToString();
                // Parsed as an integer; mostrarMensaje sends it to the service when fetching
                // notices.
                Auxiliar.tipoUsuario = int.Parse(usuarios.Tables[0].Rows[0]["TipoUsuario"].ToString());
                List<Usuario> user = new List<Usuario>();
                // A new local store instance shadows the field of the same name inside this
                // method.
                AccesoDatosSqLite acces = new AccesoDatosSqLite();
                user = acces.ObtenerUsuario();
                // With no stored user, a new one is saved holding only the fields set below.
                Usuario userNew = new Usuario();

                if (user.Count() > 0)
                {
                    userNew = user[0];
                }

                userNew.Iniciales = usuarios.Tables[0].Rows[0]["Iniciales"].ToString();
                userNew.Nombre = usuarios.Tables[0].Rows[0]["Nombre"].ToString();
                userNew.PuestoTrabajo = usuarios.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                userNew.Empresa = usuarios.Tables[0].Rows[0]["Empresa"].ToString();
                userNew.CentroTrabajo = usuarios.Tables[0].Rows[0]["CentroTrabajo"].ToString();

                // Handles two text shapes. A slash-separated value such as "dd/MM/yyyy hh:mm:ss"
                // splits into day, month and "yyyy hh:mm:ss", is rebuilt as "yyyy/MM/dd hh:mm:ss",
                // and is parsed with the device culture.
                string[] fechaArrayParaPasar = usuarios.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split('/');

                if (fechaArrayParaPasar.Length > 1)
                {

                    string[] splitearAnioHora = fechaArrayParaPasar[2].Split(' ');


                    string fechaParaPasar = splitearAnioHora[0] + "/" + fechaArrayParaPasar[1] + "/" + fechaArrayParaPasar[0] + " " + splitearAnioHora[1];
                    userNew.FechaCambioPass = DateTime.Parse(fechaParaPasar);
                }
                else
                {
                    // A dash-separated value such as "2024-03-05 08:15:00" splits into [2024, 03,
                    // "05 08:15:00"] and is rebuilt as "05/03/2024 08:15:00", which is read
                    // day-first whatever the device culture.
                    fechaArrayParaPasar = usuarios.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split('-');
                    if (fechaArrayParaPasar.Length > 1)
                    {
                        string[] splitearAnioHora = fechaArrayParaPasar[2].Split(' ');


                        string fechaParaPasar = splitearAnioHora[0] + "/" + fechaArrayParaPasar[1] + "/" + fechaArrayParaPasar[0] + " " + splitearAnioHora[1];
                        userNew.FechaCambioPass = DateTime.ParseExact(fechaParaPasar, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    }

                }
                // Saves the merged user to the local store, which the caller then reads again.
                acces.GuardarUsuario(userNew);
            }
        }
        Android.App.Dialog dialogMensaje;

        /// <summary>
        /// Shows a cancelable loading dialog sized from half the screen plus a margin. For example
        /// 1080x2340 px is tall enough for the smaller margin and gives 790x1370, while 720x1280
        /// gives 360+350 by 640+300, that is 710x940.
        /// </summary>
        public void mostrarLoading()
        {
            DisplayInfo displayInfo = DeviceDisplay.MainDisplayInfo;
            double width = displayInfo.Width / 2;
            double height = displayInfo.Height / 2;
            var realwidth = displayInfo.Width / displayInfo.Density;

            View layoutCargando;

            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);

            // Uses the fragment's LayoutInflater; the dialog is kept in the dialogMensaje field.
            layoutCargando = LayoutInflater.Inflate(Resource.Layout.LoadingLayout, null);
            builder.SetView(layoutCargando);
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

        public void mostrarMensaje()
        {
            // Notices are fetched only for the company code "BRIVAZO", and only the first returned
            // row is shown.
            if (!string.IsNullOrEmpty(Auxiliar.codigoEmpresa))
            {
                if (Auxiliar.codigoEmpresa.Equals("BRIVAZO"))
                {
                    // Fetches notices with the flag true and the user type from
                    // ActualizarUsuarioBD.
                    AccesoDatos.dsMensaje mensaje = ws.Mensaje_GetMensajes(true, Auxiliar.tipoUsuario.ToString());
                    if (mensaje.Tables[0].Rows.Count > 0)
                    {

                        DisplayInfo displayInfo = DeviceDisplay.MainDisplayInfo;
                        double width = displayInfo.Width / 2;
                        double height = displayInfo.Height / 2;
                        var realwidth = displayInfo.Width / displayInfo.Density;

                        View dialogLayout;
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);

                        // Screens wider than 500 units get the wide notice layout, others the
                        // compact one.
                        if (realwidth > 500)
                        {
                            dialogLayout = LayoutInflater.Inflate(Resource.Layout.InfoMensajes, null);
                        }
                        else
                        {
                            dialogLayout = LayoutInflater.Inflate(Resource.Layout.InfoMensajesC, null);
                        }

                        TextView textMensaje = dialogLayout.FindViewById<TextView>(Resource.Id.txtMensajeRegistro);

                        TextView textoUsuario = dialogLayout.FindViewById<TextView>(Resource.Id.txtUsuarioMensaje);

                        Button botonCerrar = dialogLayout.FindViewById<Button>(Resource.Id.btnCloseMensaje);

                        // Only the first row's text and author are shown, even when more rows come
                        // back.
                        textMensaje.Text = mensaje.Tables[0].Rows[0]["Mensaje"].ToString();

                        textoUsuario.Text = mensaje.Tables[0].Rows[0]["Autor"].ToString();

                        builder.SetView(dialogLayout);
                        builder.SetCancelable(true);

                        // This local dialog shadows the field of the same name, which keeps
                        // whatever mostrarLoading stored.
                        Android.App.Dialog dialogMensaje = builder.Create();
                        dialogMensaje.Show();

                        // Same sizing as mostrarLoading: half the screen plus 250x200 on displays
                        // at least 1700 px tall, otherwise plus 350x300.
                        if (displayInfo.Height >= 1700)
                        {
                            dialogMensaje.Window.SetLayout((int)width + 250, (int)height + 200);
                        }
                        else
                        {
                            dialogMensaje.Window.SetLayout((int)width + 350, (int)height + 300);
                        }

                        // The close button dismisses this dialog; it can also be cancelled.
                        botonCerrar.Click += delegate
                        {
                            dialogMensaje.Dismiss();
                        };

                        // Clears the flag here too, which obtenerDatosUsuario also does after
                        // calling this.
                        verMensaje = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the automatic time setting from Settings.Global on API 17 and later and from
        /// Settings.System before that. A missing value defaults to 0, which counts as manual time
        /// and blocks registration.
        /// </summary>
        private bool checkAutomaticDate()
        {

            bool fechaAutomatica = false;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                if (Settings.Global.GetInt(Activity.ApplicationContext.ContentResolver, Settings.Global.AutoTime, 0) == 1)
                { fechaAutomatica = true; }
            }
            else
            {
                if (Settings.System.GetInt(context.ContentResolver, Settings.System.AutoTime, 0) == 1)
                { fechaAutomatica = true; }
            }
            return fechaAutomatica;
        }

        private bool permisosRegistro(string tipo)
        {
            bool isOk = true;

            // For the company code "BRIVAZO", a job title containing "COMERCIAL" cannot register
            // an entry before 08:00 device local time. Exits are always allowed. The title is read
            // from the on-screen label.
            if (Auxiliar.codigoEmpresa.Equals("BRIVAZO") && txtPuesto.Text.Contains("COMERCIAL"))
            {
                if (tipo.Equals("ENTRADA"))
                {
                    // Hour is the local 24-hour value, so 07:59 gives 7 and is refused, while
                    // 08:00 gives 8 and passes.
                    if (DateTime.Now.Hour < 8)
                    {
                        isOk = false;
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// With the GPS provider off, shows a dialog that cannot be cancelled, offering the
        /// location settings or Cancel, which finishes the host activity, and returns false. With
        /// it on, it starts getLocationUpdatesAsync without waiting and returns true.
        /// </summary>
        private bool checkLocation()
        {

            bool gpsActivado = true;
            LocationManager manager = (LocationManager)Activity.GetSystemService(Context.LocationService);
            if (!manager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);

                builder.SetTitle("Información");
                builder.SetMessage("La geolocalización está desactivada en su dispositivo. Por favor, acceda a los ajustes para activarlo y cambie 'Método de ubicación' a 'Precisión Alta'.");

                builder.Create();
                builder.SetCancelable(false);
                Intent intent = new Intent("android.settings.LOCATION_SOURCE_SETTINGS");
                builder.SetPositiveButton("Ajustes", (senderAlert, args) =>
                {
                    StartActivity(intent);
                });
                builder.SetNegativeButton("Cancelar", (senderAlert, args) =>
                {
                    Activity.Finish();
                });
                var dialog = builder.Create();
                dialog.Show();
                gpsActivado = false;
            }
            else
            {
                getLocationUpdatesAsync();
            }
            return gpsActivado;
        }

        /// <summary>
        /// Builds the fused client and a high-accuracy request with a 50 000 ms interval, a 50 000
        /// ms fastest interval and a 170 m minimum displacement. It then starts a current-location
        /// read and toggles updates, awaiting neither. Without Play Services only an error dialog
        /// appears.
        /// </summary>
        private async Task getLocationUpdatesAsync()
        {
            try
            {
                if (isGooglePlayServicesInstalled)
                {
                    fusedLocationClient = LocationServices.GetFusedLocationProviderClient(Activity);

                    locationRequest = new Android.Gms.Location.LocationRequest()
                    .SetInterval(50000)
                           .SetFastestInterval(50000)
                           .SetSmallestDisplacement(170)
                           .SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy);

                    // The callback is made once so that StopRequestLocationUpdates removes the
                    // same object that was registered.
                    if (locationCallback == null)
                        locationCallback = new FusedLocationProviderCallback();

                    GetLastLocationAsync();
                    // RequestLocationUpdatesAsync toggles, so this call starts updates when they
                    // are off and stops them when they are on.
                    RequestLocationUpdatesAsync();

                }
                else
                {
                    Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);

                    builder.SetTitle("Error");
                    builder.SetMessage("Servicios de Google inactivos: No se ha podido acceder a la ubicación del sistema.");

                    builder.SetCancelable(true);
                    var dialog = builder.Create();
                    dialog.Show();
                }
            }
            catch (Exception e)
            {
                ServicePointManager.ServerCertificateValidationCallback = ValidarCertificado;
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
        /// Returns true only when Play Services report success. User-resolvable problems are logged
        /// with their error text; any other code just returns false.
        /// </summary>
        private bool IsGooglePlayServicesInstalled()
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
                Android.Util.Log.Error("MainActivity",
                    "There is a problem with Google Play Services on this device: {0} - {1}",
                    queryResult, errorString);
            }

            return false;
        }

        /// <summary>
        /// Request code shared by every location permission request raised from the lifecycle and
        /// location paths.
        /// </summary>
        const int RC_LAST_LOCATION_PERMISSION_CHECK = 1000;

        /// <summary>
        /// With fine location granted it reads the current position and asks for permission again
        /// only if both shared coordinates are still 0; without the grant it goes straight to the
        /// request.
        /// </summary>
        async Task GetLastLocationAsync()
        {
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
            {
                await GetLastLocationFromDevice();

                if (Auxiliar.longitud == 0 && Auxiliar.latitud == 0)
                {
                    await RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
                }
            }
            else
            {
                await RequestLocationPermission(RC_LAST_LOCATION_PERMISSION_CHECK);
            }

        }

        /// <summary>
        /// Requests one high-accuracy position through the fused client, which must already exist.
        /// Like the registration path, it keeps only a positive latitude, and it also registers
        /// this as the success listener.
        /// </summary>
        async Task GetLastLocationFromDevice()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            // The token is never cancelled, so the await lasts until the client answers.
            var location = await fusedLocationClient.GetCurrentLocation(Android.Gms.Location.LocationRequest.PriorityHighAccuracy, cts.Token).AddOnSuccessListener(this);

            if (location == null)
            {
                Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
            }
            else
            {
                if ((location as Android.Locations.Location).Latitude > 0)
                {
                    Auxiliar.latitud = (location as Android.Locations.Location).Latitude;
                    Auxiliar.longitud = (location as Android.Locations.Location).Longitude;
                }
                Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud.ToString() + " Longitud: " + Auxiliar.longitud.ToString());
            }
        }

        /// <summary>
        /// Success callback for the fused location tasks above. Any non-null location overwrites
        /// the shared coordinates, with no latitude check, and a null result only logs zeros.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            Android.Locations.Location location = result as Android.Locations.Location;


            if (location == null)
            {
                Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
            }
            else
            {
                Auxiliar.latitud = location.Latitude;
                Auxiliar.longitud = location.Longitude;
                Android.Util.Log.WriteLine(Android.Util.LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud.ToString() + " Longitud: " + Auxiliar.longitud.ToString());
            }
        }

        /// <summary>
        /// When the system says a rationale should be shown, it returns without asking and shows
        /// nothing; otherwise it asks for fine location with the given code.
        /// </summary>
        async Task RequestLocationPermission(int requestCode)
        {
            if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Android.Manifest.Permission.AccessFineLocation))
            {
                return;
            }
            else
            {
                ActivityCompat.RequestPermissions(Activity, new System.String[] { Android.Manifest.Permission.AccessFineLocation }, requestCode);
            }
        }

        /// <summary>
        /// Toggles: while updates are on it stops them and clears the flag. Otherwise it starts
        /// them and sets the flag when fine location is granted, or asks for the permission.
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
                if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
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

        async void StartRequestingLocationUpdates()
        {
            // Registers the shared callback with a null Looper, which the platform treats as the
            // calling thread's Looper.
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        async void StopRequestLocationUpdates()
        {
            // Removes the callback only when the flag says updates are on.
            if (isRequestingLocationUpdates)
            {
                await fusedLocationClient.RemoveLocationUpdatesAsync(locationCallback);
            }

        }

        /// <summary>
        /// With the permission granted it restarts updates that were on, or otherwise runs
        /// checkLocation when there is still no fix; without the permission it asks for it, without
        /// awaiting.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
            {
                if (isRequestingLocationUpdates)
                {
                    StartRequestingLocationUpdates();
                }
                else
                {
                    if (Auxiliar.latitud == 0)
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

        public override void OnPause()
        {
            base.OnPause();
            // Stops updates but leaves isRequestingLocationUpdates set, so OnStart and OnResume
            // restart them.
            StopRequestLocationUpdates();
        }

        /// <summary>
        /// Refreshes the user data first, then applies the same location logic as OnResume, then
        /// runs the version check, whose dialog can appear on every start.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            obtenerDatosUsuario();

            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
            {
                if (isRequestingLocationUpdates)
                {
                    StartRequestingLocationUpdates();
                }
                else
                {
                    if (Auxiliar.latitud == 0)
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
    }
}
