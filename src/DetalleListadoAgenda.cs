/*
 * Shows one commercial agenda visit, loaded by the agenda code passed in the launching Intent, and
 * lets the user start it, finish it or pass it to a report. OnCreate picks a layout by screen
 * width, wires the buttons, prepares the Google location client and requests, and then loads the
 * visit through cargarDetalle. Each action button stores its kind in tipoVisita and checks the
 * visit state and the automatic-time setting. It then goes through CheckLocationSettings and
 * HandleResult, or through OnActivityResult when the user must approve a settings change, to reach
 * LocalizarAsync. LocalizarAsync reads the position, sends the time and coordinates to the service
 * and reloads the visit. The estado and fechaAgenda fields set by cargarDetalle gate the actions,
 * and most failures are reported through Error_NuevoApp and logged.
 */
using System;
using System.Net;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Diagnostics;
using System.Net.Security;
using System.Threading.Tasks;
using System.Collections.Generic;

using Android;
using Android.OS;
using Android.Graphics;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Locations;
using Android.Provider;
using Android.Gms.Common.Apis;

using Xamarin;
using Xamarin.Essentials;

using AndroidX.Core.App;
using AndroidX.Core.Content;

using Android.Util;
using Android.Content.PM;
using Android.Gms.Location;
using Android.Gms.Common;
using Android.Runtime;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Android.Gms.Extensions;

using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.AccesoDatosTecnico;


namespace MiviLix.Droid {
    /// <summary>
    /// Portrait-only activity that also acts as the GoogleApiClient connection listener and the
    /// fused location listener, so mGoogleApiClient and the location update calls pass this
    /// instance as the callback target.
    /// </summary>
    [Activity(Label = "", Icon = "@drawable/Icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DetalleListadoAgenda : Activity, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener, Android.Gms.Location.ILocationListener {
        /// <summary>
        /// Log tag used by every Log call here, built from the Login type's full name plus a fixed
        /// suffix.
        /// </summary>
        static readonly string TAG = typeof(Login).FullName + "MMCG";

        /// <summary>
        /// Version name of the installed package, read in OnCreate and sent with every error
        /// report.
        /// </summary>
        private string versionApp;

        /// <summary>
        /// Service client used only to send error reports through Error_NuevoApp.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        /// <summary>
        /// Service client that returns the visit detail and records the start and end of a visit.
        /// </summary>
        sAPPTecnico wsTecnico = new sAPPTecnico();
        /// <summary>
        /// Local SQLite access, read once in OnCreate to get the current user id.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
              
        /// <summary>
        /// Agenda code taken from the "codAgenda" Intent extra; every service call for the visit
        /// uses it.
        /// </summary>
        string codigoAgenda = "";
        /// <summary>
        /// Key passed unchanged with each call to wsTecnico.
        /// </summary>
        string keyVerificacion = "YOUR_VERIFICATION_KEY";
        /// <summary>
        /// Compared with "INICIADO" in OnCreate to decide whether the location settings check runs
        /// at start-up.
        /// </summary>
        string dispositivo = "NO_INICIADO";
        /// <summary>
        /// Action kind set by the button handlers ("1" start, "2" finish, "3" report) and read
        /// later by LocalizarAsync. It is a field so that it survives the round trip through the
        /// location settings dialog.
        /// </summary>
        string tipoVisita;
        /// <summary>
        /// User id as text, parsed with Int32.Parse in every error report; it is only set at the
        /// end of OnCreate.
        /// </summary>
        string idUsuario;

        TextView txtFecha, txtHoraInicio, txtConcepto, txtNombreEmpresa, txtInfoEstadoVisita, txtCodAgenda, txtDireccion, txtLocalidad, txtContacto, txtTelefono, txtTelefono2, txtComercial, txtTitle;
        Button btnIniciarVisita, btnFinalizarVisita, btnPasarParte, volverAtras;
        LinearLayout linearDireccion, linearContacto;
        ImageView iconEstado;

        Context context;

        /// <summary>
        /// Request code for the location settings resolution dialog; OnActivityResult only reacts
        /// to results carrying this code.
        /// </summary>
        protected const int REQUEST_CHECK_SETTINGS = 1;
        /// <summary>
        /// Location updates are asked for every 10000 ms and accepted as often as every 5000 ms
        /// (half the interval).
        /// </summary>
        public const long UPDATE_INTERVAL_IN_MILLISECONDS = 10000;
        public const long FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS = UPDATE_INTERVAL_IN_MILLISECONDS / 2;
        /// <summary>
        /// Bundle keys read by UpdateValuesFromBundle to restore the location state.
        /// </summary>
        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected const string KEY_LOCATION = "location";
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        /// <summary>
        /// Client used for the settings check and for the fused location updates; it is connected
        /// in OnStart and disconnected in OnStop.
        /// </summary>
        protected GoogleApiClient mGoogleApiClient;
        protected Android.Gms.Location.LocationRequest mLocationRequest;
        protected LocationSettingsRequest mLocationSettingsRequest;
        protected Android.Locations.Location mCurrentLocation;
        /// <summary>
        /// True only when restored from a saved bundle; reset by StopLocationUpdates.
        /// </summary>
        protected bool mRequestingLocationUpdates;
        protected string mLastUpdateTime;

        Android.Gms.Location.FusedLocationProviderClient fusedLocationClient;
        Android.Gms.Location.LocationRequest locationRequest;
        Android.Gms.Location.LocationCallback locationCallback;

        float lati, longi;
        /// <summary>
        /// Screen size in density-independent units, computed in OnCreate and used to choose
        /// layouts and button backgrounds.
        /// </summary>
        double width, height;
        /// <summary>
        /// Screen size bucket from getSizeName: "xlarge", "large", "normal", "small" or
        /// "undefined".
        /// </summary>
        string tamaño;
        /// <summary>
        /// Raw "estado" value of the loaded visit ("0" pending, "1" started, "2" or "3" completed);
        /// it stays null until cargarDetalle finds a row, and while it is null all three actions
        /// are refused.
        /// </summary>
        string estado;
        /// <summary>
        /// Visit date at midnight, compared with DateTime.Today before a visit may be started.
        /// </summary>
        DateTime fechaAgenda;


        #region Carga inicial de página
        /// <summary>
        /// Builds the screen and the location plumbing, then loads the visit. The order matters:
        /// CreateLocationRequest must run before BuildLocationSettingsRequest, which wraps
        /// mLocationRequest, and idUsuario is set last, so error reports raised earlier in this
        /// method cannot parse it and are dropped by their inner catch.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState) {

            //--SE UTILIZA LA VALIDACIÓN DE CERTIFICADOS POR DEFECTO DEL SISTEMA
            ServicePointManager.ServerCertificateValidationCallback = null;

            // Sizes in pixels are divided by density to get units, e.g. 1080 px wide at density 3
            // gives 360, which is under 500 and selects detalleAgenda_900.
            base.OnCreate(savedInstanceState);
            context = this.ApplicationContext;
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            var displayInfo = DeviceDisplay.MainDisplayInfo;
            width = displayInfo.Width / displayInfo.Density;
            height = displayInfo.Height / displayInfo.Density;
            tamaño = getSizeName(ApplicationContext);
           
            if (width < 500) {
                SetContentView(Resource.Layout.detalleAgenda_900);
            } else {
                SetContentView(Resource.Layout.detalleAgenda);
            }

            // Null when the extra is absent; it is then passed as-is to the detail service.
            codigoAgenda = Intent.GetStringExtra("codAgenda");

            txtFecha = FindViewById<TextView>(Resource.Id.txtFechaAgenda);
            txtHoraInicio = FindViewById<TextView>(Resource.Id.txtHoraInicio);
            txtConcepto = FindViewById<TextView>(Resource.Id.txtConceptoAgenda);
            txtNombreEmpresa = FindViewById<TextView>(Resource.Id.txtNombreEmpresa);
            txtInfoEstadoVisita = FindViewById<TextView>(Resource.Id.txtInfoEstadoVisita);
            iconEstado = FindViewById<ImageView>(Resource.Id.iconEstado);
            txtCodAgenda = FindViewById<TextView>(Resource.Id.txtCodAgenda);
            txtDireccion = FindViewById<TextView>(Resource.Id.txtDireccion);
            txtLocalidad = FindViewById<TextView>(Resource.Id.txtLocalidad);
            txtTelefono = FindViewById<TextView>(Resource.Id.txtTelefono);
            txtTelefono2 = FindViewById<TextView>(Resource.Id.txtTelefono2);
            txtContacto = FindViewById<TextView>(Resource.Id.txtContacto);
            txtComercial = FindViewById<TextView>(Resource.Id.txtnombreComercial);
            txtTitle = FindViewById<TextView>(Resource.Id.titleCabecera);
            btnIniciarVisita = FindViewById<Button>(Resource.Id.btnComenzarVisita);
            btnFinalizarVisita = FindViewById<Button>(Resource.Id.btnFinalizarVisita);
            btnPasarParte = FindViewById<Button>(Resource.Id.btnPasarParte);
            linearDireccion = FindViewById<LinearLayout>(Resource.Id.linearDireccion);
            linearContacto = FindViewById<LinearLayout>(Resource.Id.linearContacto);

            volverAtras = FindViewById<Button>(Resource.Id.volverAtras);
            // Shows a progress dialog, leaves through OnBackPressed and dismisses the dialog right
            // away.
            volverAtras.Click += delegate {
                var progress = new Android.App.ProgressDialog(this);
                progress = Android.App.ProgressDialog.Show(this, "Espere por favor...", "Cargando...", true);
                OnBackPressed();
                progress.Dismiss();
            };

            // Opens a maps handler with a geo URI whose query is the shown address line followed
            // by the province and postal code line.
            linearDireccion.Click += async delegate {
                await Launcher.OpenAsync("geo:0,0?q=" + txtDireccion.Text + " " + txtLocalidad.Text);
            };

            // Dials whatever text the field holds; cargarDetalle fills txtTelefono2 only when both
            // phone values exist.
            txtTelefono.Click += delegate {
                PhoneDialer.Open(txtTelefono.Text);
            };
            txtTelefono2.Click += delegate {
                PhoneDialer.Open(txtTelefono2.Text);
            };

            // Each action button records its kind before calling its check method, because the
            // later location steps only see tipoVisita.
            btnIniciarVisita.Click += delegate {
                tipoVisita = "1";
                iniciarVisita();
            };

            btnFinalizarVisita.Click += delegate {
                tipoVisita = "2";
                finalizarVisita();
            };

            btnPasarParte.Click += delegate {
                tipoVisita = "3";
                pasarParte();
            };

            // Defaults that UpdateValuesFromBundle overwrites when a saved state holds the
            // matching keys.
            mRequestingLocationUpdates = false;
            mLastUpdateTime = "";

            UpdateValuesFromBundle(savedInstanceState);

            // Both fine and coarse location are requested when coarse is not yet granted; the
            // answer goes to OnRequestPermissionsResult.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted) {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);
            }

            BuildGoogleApiClient();

            CreateLocationRequest();

            BuildLocationSettingsRequest();

            // The client is only built here and is connected later in OnStart, so updates start at
            // this point only if it already reports a connection and the restored flag asks for
            // them.
            if (mGoogleApiClient.IsConnected && mRequestingLocationUpdates) {
                StartLocationUpdates();
            } else {
                if (dispositivo.Equals("INICIADO")) {
                    CheckLocationSettings();
                }
            }

            // A failure while loading or drawing the visit shows a generic alert instead of
            // closing the activity; the location setup above is not undone.
            try {
                cargarDetalle();
            } catch (Exception) {
                var alerta = new Android.App.AlertDialog.Builder(this);
                alerta.SetTitle("Información");
                alerta.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            }

            // Assumes the local store holds at least one user; the first entry's id is used for
            // all later error reports.
            List<Modelo.Usuario> lstUsu = new List<Modelo.Usuario>();
            lstUsu = acces.ObtenerUsuario();
            idUsuario = lstUsu[0].UsuarioId.ToString();
        }

        /// <summary>
        /// Fetches the visit through the detail service and, when the first table has at least one
        /// row, fills every field from row 0, colours the state line, stores estado and restyles
        /// the buttons. With no rows nothing changes and estado keeps its previous value.
        /// LocalizarAsync calls it again after a start or finish so that the new state is shown and
        /// used.
        /// </summary>
        public void cargarDetalle() {
            DataSet datosComercial = wsTecnico.agendaComercialDetalle(codigoAgenda, keyVerificacion);

            /*RELLENAR VALORES*/
            if (datosComercial.Tables[0].Rows.Count > 0) {
                txtNombreEmpresa.Text = datosComercial.Tables[0].Rows[0]["Empresa"].ToString().Trim();
                txtConcepto.Text = datosComercial.Tables[0].Rows[0]["concepto"].ToString();
                // The service's dd/MM/yyyy date is shown as day-month-year and kept in fechaAgenda,
                // which iniciarVisita compares with today.
                txtFecha.Text = DateTime.ParseExact(datosComercial.Tables[0].Rows[0]["Fecha"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                // Parsing the reformatted text back gives a date with a midnight time, so the
                // strict before and after checks in iniciarVisita only pass on the same calendar
                // day.
                fechaAgenda = DateTime.ParseExact(txtFecha.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                txtHoraInicio.Text = datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " HORAS";
                txtInfoEstadoVisita.Text = datosComercial.Tables[0].Rows[0]["estado"].ToString();
                // The title and the address and locality lines combine several columns; the
                // address line is "direccion, localidad" and the locality line is "provincia, cp".
                txtTitle.Text = "Datos Generales " + datosComercial.Tables[0].Rows[0]["tipoEntidad"].ToString();
                txtCodAgenda.Text = datosComercial.Tables[0].Rows[0]["codAgendaComercial"].ToString();
                txtDireccion.Text = datosComercial.Tables[0].Rows[0]["direccion"].ToString().Trim() + ", " + datosComercial.Tables[0].Rows[0]["localidad"].ToString().Trim();
                txtLocalidad.Text = datosComercial.Tables[0].Rows[0]["provincia"].ToString().Trim() + ", " + datosComercial.Tables[0].Rows[0]["cp"].ToString();
                txtContacto.Text = datosComercial.Tables[0].Rows[0]["personacontacto"].ToString();
                // With both phone and mobile present, both are shown and the first gets 40 px of
                // right padding to separate them. With only one present, it goes into txtTelefono.
                // With neither, the fields keep their layout text.
                if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim()) &&
                    !string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim())) {
                    txtTelefono.SetPadding(0, 0, 40, 0);
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim();
                    txtTelefono2.Text = datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim();
                } else if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim())) {
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim();
                } else if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim())) {
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim();
                }
                txtComercial.Text = datosComercial.Tables[0].Rows[0]["comercial"].ToString().Trim().Trim();

                // State "0" shows the blue calendar icon with the planned start hour, and "1"
                // shows the green clock. States "2" and "3" are displayed alike, with start and
                // end hours. Any other value keeps the raw estado text set above.
                if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("0")) {
                    iconEstado.SetImageResource(Resource.Drawable.icono_calendar_blue);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorAzul)));
                    txtInfoEstadoVisita.Text = "Visita pendiente de iniciar " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " horas";
                } else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("1")) {
                    iconEstado.SetImageResource(Resource.Drawable.icono_clock_green);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorVerde)));
                    txtInfoEstadoVisita.Text = "Visita iniciada a las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " horas";
                } else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("2")) {
                    iconEstado.SetImageResource(Resource.Drawable.icono_clock_check);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorGris)));
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " - " + datosComercial.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                } else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("3")) {
                    iconEstado.SetImageResource(Resource.Drawable.icono_clock_check);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorGris)));
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " - " + datosComercial.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                }
                estado = datosComercial.Tables[0].Rows[0]["estado"].ToString();
                deshabilitarAcciones();
            }
        }        

        /// <summary>
        /// Restyles at most one button in grey, checking start, then finish, then report; the first
        /// one found disabled is restyled and the rest are skipped. The background is the small
        /// variant when the screen is at most 720 by 1184 units or the size bucket is "normal", the
        /// regular variant for "large" and "xlarge", and transparent otherwise.
        /// </summary>
        private void deshabilitarAcciones() {
            if (btnIniciarVisita.Enabled == false) {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal")) {
                    btnIniciarVisita.SetBackgroundResource(Resource.Drawable.boton_redondo_gris_900);
                } else if (tamaño.Equals("xlarge") || tamaño.Equals("large")) {
                    btnIniciarVisita.SetBackgroundResource(Resource.Drawable.boton_redondo_gris);
                } else {
                    btnIniciarVisita.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnIniciarVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorGris)));

            } else if (btnFinalizarVisita.Enabled == false) {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal")) {
                    btnFinalizarVisita.SetBackgroundResource(Resource.Drawable.boton_redondo_gris_pequeño);
                } else if (tamaño.Equals("xlarge") || tamaño.Equals("large")) {
                    btnFinalizarVisita.SetBackgroundResource(Resource.Drawable.boton_redondo_gris_pequeño_2x);
                } else {
                    btnFinalizarVisita.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnFinalizarVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorGris)));

            } else if (btnPasarParte.Enabled == false) {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal")) {
                    btnPasarParte.SetBackgroundResource(Resource.Drawable.boton_redondo_gris_peque_1_900);
                } else if (tamaño.Equals("xlarge") || tamaño.Equals("large")) {
                    btnPasarParte.SetBackgroundResource(Resource.Drawable.boton_redondo_gris_peque_1);
                } else {
                    btnPasarParte.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnPasarParte.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.colorGris)));
            }
        }

        /// <summary>
        /// A visit may start only when estado is set and is not "1", "2" or "3", when its date
        /// equals today, and when the device uses automatic time. The first failing check shows its
        /// message in the "Acción incorrecta" dialog and stops there.
        /// </summary>
        private void iniciarVisita() {
            var alerta = new Android.App.AlertDialog.Builder(this);
            alerta.SetTitle("Acción incorrecta");

            if (estado == null || estado.Equals("1") || estado.Equals("2") || estado.Equals("3")) {
                alerta.SetMessage("No es posible iniciar la visita.");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            } else if (fechaAgenda > DateTime.Today ||
                          fechaAgenda < DateTime.Today) {
                alerta.SetMessage("No es posible iniciar una visita en un día que no corresponda al actual.");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            } else {
                if (isTimeAutomaticEnabled(this.ApplicationContext) == false) {
                    alerta.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                    alerta.SetCancelable(true);
                    alerta.Create().Show();
                } else {
                    // Started without awaiting; the settings check and the location work finish
                    // later on their own, and their errors are caught inside CheckLocationSettings
                    // and LocalizarAsync.
                    ObtenerConfiguracionGPSAsync();
                }
            }
        }

        /// <summary>
        /// Finishing requires a started visit, meaning estado is set and is not "0", "2" or "3",
        /// plus automatic time; unlike starting, the visit date is not checked.
        /// </summary>
        private void finalizarVisita() {
            var alerta = new Android.App.AlertDialog.Builder(this);
            alerta.SetTitle("Acción incorrecta");

            if (estado == null || estado.Equals("0") || estado.Equals("2") || estado.Equals("3")) {
                alerta.SetMessage("No es posible finalizar la visita. Debe iniciarla previamente");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            } else {
                if (isTimeAutomaticEnabled(this.ApplicationContext) == false) {
                    alerta.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                    alerta.SetCancelable(true);
                    alerta.Create().Show();
                } else {
                    ObtenerConfiguracionGPSAsync();
                }
            }
        }

        /// <summary>
        /// The report action is refused while estado is null, "1" or "2", so a pending ("0") or "3"
        /// visit goes on through the same location path, where LocalizarAsync sends nothing for
        /// kind "3".
        /// </summary>
        private void pasarParte() {
            var alerta = new Android.App.AlertDialog.Builder(this);
            alerta.SetTitle("Acción incorrecta");

            if (estado == null || estado.Equals("1") || estado.Equals("2")) {
                alerta.SetMessage("No es posible pasar a parte.");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            } else {
                if (isTimeAutomaticEnabled(this.ApplicationContext) == false) {
                    alerta.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                    alerta.SetCancelable(true);
                    alerta.Create().Show();
                } else {
                    ObtenerConfiguracionGPSAsync();
                }
            }
        }

        /// <summary>
        /// Reads the automatic date and time setting from Settings.Global on API 17 and later, and
        /// from Settings.System before that. A missing setting defaults to 0 and so counts as not
        /// automatic.
        /// </summary>
        public static bool isTimeAutomaticEnabled(Context context) {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1) {
                return Settings.Global.GetInt(context.ContentResolver, Settings.Global.AutoTime, 0) == 1;
            }
            return (Settings.System.GetInt(context.ContentResolver, Settings.System.AutoTime, 0) == 1);
        }
        
        /// <summary>
        /// Reads the plugin's last known position with a desired accuracy of 50. Only a cancelled
        /// task is caught: it is reported, and an alert then asks the user to allow location
        /// permissions. The position itself is not used.
        /// </summary>
        protected async void ForzarLocalizacionPermisos() {
            try {
                var locator = CrossGeolocator.Current;
                locator.DesiredAccuracy = 50;

                var position = await locator.GetLastKnownLocationAsync();

            } catch (System.Threading.Tasks.TaskCanceledException ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(),
                         ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }

                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("Para poder registrar su Entrada o Salida, deberá PERMITIR los permisos de Ubicación.");

                // The first Create result is discarded; the dialog shown is the one built by the
                // second Create call.
                alert.Create();
                alert.SetCancelable(true);
                alert.Create().Show();

            }
        }

        /// <summary>
        /// Masks the configuration's ScreenLayout with SizeMask and maps the size bits to a bucket
        /// name, returning "undefined" when none of the four known sizes matches.
        /// </summary>
        private string getSizeName(Context context) {
            if ((context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) == Android.Content.Res.ScreenLayout.SizeXlarge) {
                return "xlarge";
            } else if ((context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) == Android.Content.Res.ScreenLayout.SizeLarge) {
                return "large";
            } else if ((context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) == Android.Content.Res.ScreenLayout.SizeNormal) {
                return "normal";
            } else if ((context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) == Android.Content.Res.ScreenLayout.SizeSmall) {
                return "small";
            }
            return "undefined";
        }

        /// <summary>
        /// Passes the permission answer to Plugin.Permissions before the base class, so awaits
        /// inside the plugin can complete.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) {
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        #endregion

        #region Localización
        /// <summary>
        /// Entry point shared by the three action methods; it only awaits the settings check.
        /// </summary>
        public async Task ObtenerConfiguracionGPSAsync() {
            await CheckLocationSettings();
        }

        /// <summary>
        /// Asks Play services whether the device settings meet mLocationSettingsRequest and passes
        /// the result to HandleResult. Any exception is reported and logged, and no location is
        /// taken.
        /// </summary>
        protected async Task CheckLocationSettings() {
            try {
                LocationSettingsResult locationSettingsResult = await LocationServices.SettingsApi.CheckLocationSettingsAsync(mGoogleApiClient, mLocationSettingsRequest);
                await HandleResult(locationSettingsResult);
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                       this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// Goes on to LocalizarAsync when the settings are met. When the user can fix them, it
        /// launches the system dialog, whose answer arrives in OnActivityResult under
        /// REQUEST_CHECK_SETTINGS. When they cannot be fixed here, it only logs. Other status codes
        /// match no case and do nothing.
        /// </summary>
        public async Task HandleResult(LocationSettingsResult locationSettingsResult) {
            try {
                Statuses status = locationSettingsResult.Status;

                switch (status.StatusCode) {
                    case LocationSettingsStatusCodes.Success:
                        Log.Info(TAG, "All location settings are satisfied.");
                        await LocalizarAsync();
                        break;

                    case LocationSettingsStatusCodes.ResolutionRequired:
                        Log.Info(TAG, "Location settings are not satisfied. Show the user a dialog toupgrade location settings ");
                        try {
                            status.StartResolutionForResult(this, REQUEST_CHECK_SETTINGS);
                        } catch (IntentSender.SendIntentException ex) {
                            ServicePointManager.ServerCertificateValidationCallback = null;
                            try {
                                ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                                this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                            } catch (Exception) {
                            }
                            Log.Info(TAG, "PendingIntent unable to execute request.");
                        }
                        break;

                    case LocationSettingsStatusCodes.SettingsChangeUnavailable:
                        Log.Info(TAG, "Location settings are inadequate, and cannot be fixed here. Dialog not created.");
                        break;
                }

            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }
        #endregion

        #region Respuesta del uuario
        /// <summary>
        /// Handles the answer to the settings dialog started in HandleResult. On Ok it resumes the
        /// same action, since tipoVisita still holds the kind set by the button. On Canceled it
        /// only logs, and other request codes are ignored.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data) {
            try {
                if (requestCode == REQUEST_CHECK_SETTINGS) {
                    switch (resultCode) {
                        case Result.Ok: {
                                Log.Info(TAG, "User agreed to make required location settings changes.");
                                await LocalizarAsync();
                                break;
                            }

                        case Result.Canceled: {
                                Log.Info(TAG, "User chose not to make required location settings changes.");
                                break;
                            }
                    }
                }
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }
        #endregion

        #region LocationClient

        /// <summary>
        /// High-accuracy request using the interval constants; BuildLocationSettingsRequest and
        /// StartLocationUpdates both depend on this object.
        /// </summary>
        protected void CreateLocationRequest() {
            try {
                mLocationRequest = new Android.Gms.Location.LocationRequest();
                mLocationRequest.SetInterval(UPDATE_INTERVAL_IN_MILLISECONDS);
                mLocationRequest.SetFastestInterval(FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS);
                mLocationRequest.SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy);
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// Registers this activity for fused updates on mGoogleApiClient; each fix then arrives in
        /// OnLocationChanged.
        /// </summary>
        protected async Task StartLocationUpdates() {
            try {
                await LocationServices.FusedLocationApi.RequestLocationUpdates(mGoogleApiClient, mLocationRequest, this);
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// Builds the client with the location API and this activity as both connection callback
        /// and failure listener; it is not connected until OnStart.
        /// </summary>
        protected void BuildGoogleApiClient() {
            try {
                Log.Info(TAG, "Building GoogleApiClient");
                mGoogleApiClient = new GoogleApiClient.Builder(this).AddConnectionCallbacks(this).AddOnConnectionFailedListener(this).AddApi(LocationServices.API).Build();
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        protected void BuildLocationSettingsRequest() {
            try {
                LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder();
                builder.AddLocationRequest(mLocationRequest);
                // With SetAlwaysShow false, the settings dialog offers no "never" option for the
                // user to choose.
                builder.SetAlwaysShow(false);
                mLocationSettingsRequest = builder.Build();
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                       this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// Restores the update flag, last location and last update time from a saved state, keeping
        /// each field's default when its key is absent or the bundle is null.
        /// </summary>
        private void UpdateValuesFromBundle(Bundle savedInstanceState) {
            try {
                if (savedInstanceState != null) {
                    if (savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES)) {
                        mRequestingLocationUpdates = (savedInstanceState.GetBoolean(KEY_REQUESTING_LOCATION_UPDATES));
                    }
                    if (savedInstanceState.KeySet().Contains(KEY_LOCATION)) {
                        mCurrentLocation = (Android.Locations.Location)savedInstanceState.GetParcelable(KEY_LOCATION);
                    }
                    if (savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING)) {
                        mLastUpdateTime = savedInstanceState.GetString(KEY_LAST_UPDATED_TIME_STRING);
                    }
                }
            } catch (Exception ex) {
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                       this.Class.SimpleName + ":" + new StackTrace(new StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        /// <summary>
        /// Keeps the newest fix and the time of day it arrived; LocalizarAsync does not read these,
        /// since it asks Geolocation for a fresh position.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location) {
            mCurrentLocation = location;
            mLastUpdateTime = DateTime.Now.TimeOfDay.ToString();
        }

        /// <summary>
        /// Connection events need no handling here; this handler and the other empty listener
        /// methods below exist only to satisfy the implemented interfaces.
        /// </summary>
        public void OnConnectionSuspended(int cause) {
        }

        /// <summary>
        /// Connect is paired with Disconnect in OnStop, so the client is only connected while the
        /// activity is visible.
        /// </summary>
        protected override void OnStart() {
            base.OnStart();
            mGoogleApiClient.Connect();            
        }

        /// <summary>
        /// On pause, location permission is asked for again if coarse is still missing, and fused
        /// updates are removed while the client is connected.
        /// </summary>
        protected async override void OnPause() {
            base.OnPause();

            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted) {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);
            }

            if (mGoogleApiClient.IsConnected) {
                await StopLocationUpdates();
            }
        }

        /// <summary>
        /// Removes this activity as a fused listener and clears the flag that OnCreate checks
        /// before starting updates.
        /// </summary>
        protected async Task StopLocationUpdates() {
            await LocationServices.FusedLocationApi.RemoveLocationUpdates(mGoogleApiClient, this);
            mRequestingLocationUpdates = false;
        }

        protected override void OnStop() {
            base.OnStop();
            mGoogleApiClient.Disconnect();
        }

        public void OnProviderDisabled(string provider) {
        }

        public void OnProviderEnabled(string provider) {
        }

        /// <summary>
        /// Takes one position and sends it for the current action. Without fine location permission
        /// it only asks for it and explains why, sending nothing. Otherwise it gets a high-accuracy
        /// fix with a 5 second limit, reverse-geocodes it and picks the coordinates to send. It
        /// then calls the start or finish service, confirms to the user and reloads the visit.
        /// </summary>
        private async Task LocalizarAsync() {
            var progress = new Android.App.ProgressDialog(this);
            try {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted) {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);
                    Android.App.AlertDialog.Builder alertPermisos = new Android.App.AlertDialog.Builder(this);
                    alertPermisos.SetTitle("Información");
                    alertPermisos.SetMessage("Para poder Iniciar o Finalizar Visita, deberá ACEPTAR los permisos de Ubicación.");

                    alertPermisos.Create();
                    alertPermisos.SetCancelable(true);
                    alertPermisos.Create().Show();
                } else {
                    // Any kind other than "1", including the report kind "3", shows the finishing
                    // text.
                    if (tipoVisita == "1") {
                        progress = Android.App.ProgressDialog.Show(this, "Espere por favor...", "Iniciando visita...", true);
                    } else {
                        progress = Android.App.ProgressDialog.Show(this, "Espere por favor...", "Finalizando visita...", true);
                    }
                    var locator = CrossGeolocator.Current;
                    locator.DesiredAccuracy = 50;

                    // The raw fix is only used to look up addresses; the coordinates sent come
                    // from the chosen geocoded address.
                    var position = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5)));
                    Plugin.Geolocator.Abstractions.Position myPosition = new Plugin.Geolocator.Abstractions.Position(position.Latitude, position.Longitude);
                    var addresses = await locator.GetAddressesForPositionAsync(myPosition);
                    var longitude = "";
                    var latitude = "";

                    // Prefers an address with both street and street number. If address 0 lacks
                    // either, it scans from index 1 and takes the first one that has both, else it
                    // falls back to address 0. For example, with [no number, full, full] the
                    // coordinates of index 1 are used. An empty address list throws here and ends
                    // in the general catch with the error alert.
                    if (addresses.ToList()[0].Thoroughfare == null || addresses.ToList()[0].SubThoroughfare == null) {
                        bool dirGuardada = false;
                        if (addresses.ToList().Count > 1) {
                            for (int i = 1; i < addresses.ToList().Count && !dirGuardada; i++) {
                                if (addresses.ToList()[i].Thoroughfare != null && addresses.ToList()[i].SubThoroughfare != null) {
                                    longitude = addresses.ToList()[i].Longitude.ToString();
                                    latitude = addresses.ToList()[i].Latitude.ToString();
                                    dirGuardada = true;
                                }
                            }
                        }
                        if (!dirGuardada) {
                            longitude = addresses.ToList()[0].Longitude.ToString();
                            latitude = addresses.ToList()[0].Latitude.ToString();
                        }
                    } else {
                        longitude = addresses.ToList()[0].Longitude.ToString();
                        latitude = addresses.ToList()[0].Latitude.ToString();
                    }

                    ServicePointManager.ServerCertificateValidationCallback = null;

                    // The hour is not padded and the minute is padded to two digits, so 9:05
                    // becomes "9:05" and 14:30 becomes "14:30".
                    var timeNow = DateTime.Now.Hour + ":" + DateTime.Now.Minute.ToString("00");

                    if (tipoVisita == "1") {
                        // The coordinate strings are parsed back with the same current culture
                        // that produced them; latitude goes to a float and longitude to a double
                        // to match the service signature.
                        wsTecnico.inicioVisitaAgendaComercial(codigoAgenda, timeNow, float.Parse(latitude), double.Parse(longitude), keyVerificacion);
                    } else if (tipoVisita == "2") {
                        wsTecnico.finVisitaAgendaComercial(codigoAgenda, timeNow, float.Parse(latitude), double.Parse(longitude), keyVerificacion);
                    }

                    progress.Dismiss();
                    Android.App.AlertDialog.Builder alerta = new Android.App.AlertDialog.Builder(this);
                    alerta.SetTitle("Datos correctos");
                    if (tipoVisita == "1") {
                        alerta.SetMessage("Se ha iniciado la visita correctamente.");
                    } else if (tipoVisita == "2") {
                        alerta.SetMessage("Se ha finalizado la visita correctamente.");
                    } else {
                        // The report action ("3") sends nothing to the service.
                        alerta.SetTitle("Información");
                        alerta.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                    }
                    alerta.SetCancelable(true);
                    alerta.Create().Show();

                    // Reloading picks up the state changed by the service call, so the next button
                    // press is checked against the new estado.
                    cargarDetalle();
                }

            } catch (System.Threading.Tasks.TaskCanceledException ex) {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                
            } catch (Plugin.Geolocator.Abstractions.GeolocationException ex) {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ": LocalizarAsync() GeolocationException", Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
            } catch (Exception ex) {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = null;
                try {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(),
                        this.Class.SimpleName + ": LocalizarAsync() Exception", Int32.Parse(idUsuario), versionApp);
                } catch (Exception) {
                }
                Android.App.AlertDialog.Builder alerta = new Android.App.AlertDialog.Builder(this);
                alerta.SetTitle("Información");
                alerta.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alerta.SetCancelable(true);
                alerta.Create().Show();
            }
        }/*Fin localizar*/

        /// <summary>
        /// Records a last update time when no location has been received or restored yet; it does
        /// not start updates itself.
        /// </summary>
        public void OnConnected(Bundle connectionHint) {
            Log.Info(TAG, "Connected to GoogleApiClient");
            if (mCurrentLocation == null) {                
                mLastUpdateTime = DateTime.Now.TimeOfDay.ToString();
            }
        }

        public void OnConnectionFailed(Android.Gms.Common.ConnectionResult result) {
        }


        #endregion
    }

}
