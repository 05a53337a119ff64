/*
 * Shows one commercial agenda appointment, fetched from the technical web service by the
 * "codAgenda" intent extra, and lets the user start or finish the visit, or report it. OnCreate
 * picks a layout by screen width, wires the buttons, fills the screen through cargarDetalle, reads
 * the user id from the local SQLite store and then starts location tracking through checkLocation.
 * Each action button sets tipoVisita, and its method checks the stored estado, and for some
 * actions the date and automatic time, before calling checkLocation and LocalizarAsync. Location
 * fixes are written to the static Auxiliar.latitud and Auxiliar.longitud by OnSuccess,
 * GetLastLocationFromDevice and LocalizarAsync. LocalizarAsync reads them back, geocodes them and
 * sends the start or finish time with coordinates, then reloads the detail so estado and the
 * status display change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.Widget;
using Android.Util;
using Android.Locations;
using static Android.Provider.Settings;
using Android.Provider;
using System.Threading.Tasks;
using Android.Gms.Common;
using Android.Gms.Extensions;
using Android.Gms.Location;
using System.Linq;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using MiviLix.Droid.AccesoDatosTecnico;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.Modelo;
using Android.Gms.Tasks;
using Java.Util;
using System.Reflection;
using Android.Runtime;

namespace MiviLix.Droid
{

    /// <summary>
    /// Locked to portrait and not a launcher entry; OnCreate expects the starting intent to carry
    /// the appointment code as the "codAgenda" extra.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "", Theme = "@style/MainTheme", Icon = "@drawable/Icon", MainLauncher = false)]
    public class DetalleListadoAgendaA : Activity,IOnSuccessListener
    {
        /// <summary>
        /// In the shown code this client is used for Error_NuevoApp error reports, while wsTecnico
        /// below serves the agenda detail and the start and finish calls.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        AccesoDatosTecnico.sAPPTecnico wsTecnico = new AccesoDatosTecnico.sAPPTecnico();
        /// <summary>
        /// Local store; OnCreate reads the first stored user from it to get idUsuario.
        /// </summary>
        ServiciosSqLite.AccesoDatosSqLite acces = new AccesoDatosSqLite();
        private string versionApp;
        /// <summary>
        /// Filled from the intent in OnCreate and passed to every wsTecnico call in this class.
        /// </summary>
        string codigoAgenda = "";
        /// <summary>
        /// Sent as the last argument of each wsTecnico call.
        /// </summary>
        string keyVerificacion = "VERIFICATION_KEY_PLACEHOLDER";
        /// <summary>
        /// tipoVisita is "1" for start, "2" for finish and "3" for report; the button handlers set
        /// it before calling the action method because LocalizarAsync reads it later to choose the
        /// service call and messages. idUsuario is parsed with Int32.Parse in every error report,
        /// inside a try, so a missing id only drops the report.
        /// </summary>
        string tipoVisita, idUsuario;
        string dispositivo = "NO_INICIADO";
        TextView txtFecha, txtHoraInicio, txtConcepto, txtNombreEmpresa, txtInfoEstadoVisita, txtCodAgenda, txtDireccion;
        TextView txtLocalidad, txtContacto, txtTelefono, txtTelefono2, txtComercial, txtTitle;
        Button btnIniciarVisita, btnFinalizarVisita, btnPasarParte, volverAtras;
        LinearLayout linearDireccion, linearContacto;
        ImageView iconEstado;
        Context context;

        /// <summary>
        /// Compared with requestCode in OnActivityResult to recognise the location-settings result.
        /// </summary>
        protected const int REQUEST_CHECK_SETTINGS = 0x1;
        public const long UPDATE_INTERVAL_IN_MILLISECONDS = 10000;
        /// <summary>
        /// Half of the update interval: 10000 / 2 = 5000 ms.
        /// </summary>
        public const long FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS = UPDATE_INTERVAL_IN_MILLISECONDS / 2;

        /// <summary>
        /// Bundle keys looked up in UpdateValuesFromBundle.
        /// </summary>
        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected const string KEY_LOCATION = "location";
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";
        float lati, longi;
        /// <summary>
        /// tamaño holds a getSizeName result used by deshabilitarAcciones. estado is the service
        /// status string ("0" pending, "1" started, "2" or "3" completed, going by the texts
        /// cargarDetalle shows); it stays null until a detail row is read, and every action method
        /// refuses to run while it is null.
        /// </summary>
        string tamaño, estado;
        /// <summary>
        /// Screen size in density-independent units, set in OnCreate; width decides the layout, and
        /// both are compared with 720 x 1184 in deshabilitarAcciones.
        /// </summary>
        double width, height;
        /// <summary>
        /// Appointment day at midnight, parsed in cargarDetalle; iniciarVisita requires it to equal
        /// DateTime.Today.
        /// </summary>
        DateTime fechaAgenda;

        /// <summary>
        /// Created in getLocationUpdatesAsync, and only when Google Play Services is available;
        /// GetLastLocationFromDevice, LocalizarAsync and the start and stop update methods all need
        /// it to exist first.
        /// </summary>
        Android.Gms.Location.FusedLocationProviderClient fusedLocationClient;
        protected Android.Gms.Location.LocationRequest locationRequest;

        /// <summary>
        /// Created once and reused, so RemoveLocationUpdatesAsync gets the same callback object
        /// that RequestLocationUpdatesAsync registered.
        /// </summary>
        private LocationCallback locationCallback;

        /// <summary>
        /// Log tag made from the Login type's full name plus a suffix.
        /// </summary>
        private static readonly string TAG = typeof(Login).FullName + "DLAG";
        /// <summary>
        /// Request codes passed to RequestLocationPermission; OnRequestPermissionsResult forwards
        /// every code to the permissions plugin without checking which one it is.
        /// </summary>
        private static readonly int RC_LAST_LOCATION_PERMISSION_CHECK = 1000;
        private static readonly int RC_LOCATION_UPDATES_PERMISSION_CHECK = 1100;

        /// <summary>
        /// Millisecond constants: 60 000, 5 × 60 000 = 300 000 and 2 × 60 000 = 120 000.
        /// </summary>
        const long ONE_MINUTE = 60 * 1000;
        const long FIVE_MINUTES = 5 * ONE_MINUTE;
        const long TWO_MINUTES = ONE_MINUTE * 2;
        /// <summary>
        /// The first flag is set once in OnCreate, before checkLocation needs it. The second
        /// records whether fused updates are registered; RequestLocationUpdates flips it, and
        /// OnResume and StopRequestLocationUpdates read it.
        /// </summary>
        bool isGooglePlayServicesInstalled, isRequestingLocationUpdates;

        /// <summary>
        /// Instance copies of the fix; LocalizarAsync fills them from Auxiliar when a fix already
        /// exists, and GetLastLocationAsync tests them for 0/0.
        /// </summary>
        double latitud;
        double longitud;

        /// <summary>
        /// The order matters here: the layout is set before any FindViewById, the handlers are
        /// wired before the detail loads, and idUsuario is read before checkLocation so that error
        /// reports from location setup can parse it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Sets the process-wide ServicePointManager callback, so a server certificate is
            // accepted only when SslPolicyErrors is None; the same assignment is repeated before
            // later service calls and error reports.
            ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };

            base.OnCreate(savedInstanceState);
            context = ApplicationContext;
            // Version name from the package manager, sent with every error report.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // Pixels divided by density gives dp, so a 1080-pixel-wide screen at density 3 gives
            // 360 and the compact layout is chosen below.
            width = mainDisplayInfo.Width / mainDisplayInfo.Density;
            height = mainDisplayInfo.Height / mainDisplayInfo.Density;
            tamaño = getSizeName(ApplicationContext);

            if (width < 500)
            {
                SetContentView(Resource.Layout.ActDetalleListadoAgenda);
            }
            else
            {
                SetContentView(Resource.Layout.ActDetalleListadoAgendaA);
            }

            isGooglePlayServicesInstalled = IsGooglePlayServicesInstalled();
            // Null when the intent has no such extra; the value is then passed as is to the
            // service.
            codigoAgenda = Intent.GetStringExtra("codAgenda");

            txtFecha = FindViewById<TextView>(Resource.Id.txtFecha);
            txtHoraInicio = FindViewById<TextView>(Resource.Id.txtHoraInicio);
            txtConcepto = FindViewById<TextView>(Resource.Id.txtConcepto);
            txtNombreEmpresa = FindViewById<TextView>(Resource.Id.txtNombreEmpresa);
            txtInfoEstadoVisita = FindViewById<TextView>(Resource.Id.txtInfoEstadoVisita);
            iconEstado = FindViewById<ImageView>(Resource.Id.iconEstado);
            txtCodAgenda = FindViewById<TextView>(Resource.Id.txtCodAgenda);
            txtDireccion = FindViewById<TextView>(Resource.Id.txtDireccion);
            txtLocalidad = FindViewById<TextView>(Resource.Id.txtLocalidad);
            txtTelefono = FindViewById<TextView>(Resource.Id.txtTelefono);
            txtTelefono2 = FindViewById<TextView>(Resource.Id.txtTelefono2);
            txtContacto = FindViewById<TextView>(Resource.Id.txtContacto);
            txtComercial = FindViewById<TextView>(Resource.Id.txtComercial);
            txtTitle = FindViewById<TextView>(Resource.Id.textTitle);
            btnIniciarVisita = FindViewById<Button>(Resource.Id.buttonIniciarVisita);
            btnFinalizarVisita = FindViewById<Button>(Resource.Id.buttonFinalizarVisita);
            btnPasarParte = FindViewById<Button>(Resource.Id.buttonPasarParte);
            linearDireccion = FindViewById<LinearLayout>(Resource.Id.linearDireccionMapa);
            linearContacto = FindViewById<LinearLayout>(Resource.Id.linearContacto);

            volverAtras = FindViewById<Button>(Resource.Id.botonVolver);
            // Shows a progress dialog around OnBackPressed and dismisses it right after, once
            // OnBackPressed returns.
            volverAtras.Click += delegate
            {
                var progress = new ProgressDialog(this);
                progress = ProgressDialog.Show(this, "Espere por favor...", "Cargando...", true);
                OnBackPressed();
                progress.Dismiss();
            };

            //AGENDA Abrir dirección en Google Maps
            linearDireccion.Click += async (sender, e) =>
            {
                // With a geo URI whose coordinates are 0,0, the q parameter makes the map app
                // search for the address text; the two fields are joined with a space.
                await Launcher.OpenAsync("geo:0,0?q=" + txtDireccion.Text + " " + txtLocalidad.Text);
            };
            txtTelefono.Click += (sender, e) =>
            {
                // Dials whatever text the field holds; txtTelefono2 stays empty unless the
                // appointment has both numbers.
                PhoneDialer.Open(txtTelefono.Text);
            };
            txtTelefono2.Click += (sender, e) =>
            {
                PhoneDialer.Open(txtTelefono2.Text);
            };


            //Inicio visita
            btnIniciarVisita.Click += (sender, e) =>
            {
                // tipoVisita must be set before the action method runs, because LocalizarAsync
                // reads it only later.
                tipoVisita = "1";
                iniciarVisita();
            };
            btnFinalizarVisita.Click += (sender, e) =>
            {
                tipoVisita = "2";
                finalizarVisita();
            };
            btnPasarParte.Click += (sender, e) =>
            {
                tipoVisita = "3";
                pasarParte();
            };
            UpdateValuesFromBundle(savedInstanceState);

            // Only coarse permission is checked, but both fine and coarse are requested with code
            // 1; the answer arrives in OnRequestPermissionsResult.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);
            }

            // Any failure while loading, whether from the network or from parsing, shows a generic
            // dialog. On the first load estado then stays null, so all three actions are refused.
            try
            {
                cargarDetalle();
            }
            catch (Exception)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.SetCancelable(true);
                alert.Show();
            }

            List<Modelo.Usuario> listado = new List<Modelo.Usuario>();
            // Index 0 assumes at least one stored user; an empty list throws here, outside any
            // try.
            listado = acces.ObtenerUsuario();
            idUsuario = listado[0].UsuarioId.ToString();

            // Called last so the map and layout are ready; with GPS on it starts fused updates,
            // and with GPS off it shows the settings dialog.
            checkLocation();
        }

        /// <summary>
        /// Reads only the first row of the first table returned for codigoAgenda. With no rows, the
        /// fields, estado and fechaAgenda keep their earlier values. Each status maps to an icon, a
        /// colour and a text, and deshabilitarAcciones then restyles a disabled button.
        /// </summary>
        public void cargarDetalle()
        {
            DataSet datosComercial = wsTecnico.agendaComercialDetalle(codigoAgenda, keyVerificacion);
            if (datosComercial.Tables[0].Rows.Count > 0)
            {
                txtNombreEmpresa.Text = datosComercial.Tables[0].Rows[0]["Empresa"].ToString().Trim();
                txtConcepto.Text = datosComercial.Tables[0].Rows[0]["concepto"].ToString();
                // The service's dd/MM/yyyy date is reformatted as dd-MM-yyyy for display, and kept
                // in fechaAgenda, which iniciarVisita compares with today.
                txtFecha.Text = DateTime.ParseExact(datosComercial.Tables[0].Rows[0]["Fecha"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                fechaAgenda = DateTime.ParseExact(txtFecha.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                // Start time comes straight from the service and gets a " HORAS" suffix.
                txtHoraInicio.Text = datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " HORAS";
                txtInfoEstadoVisita.Text = datosComercial.Tables[0].Rows[0]["estado"].ToString();
                txtTitle.Text = "Datos Generales " + datosComercial.Tables[0].Rows[0]["tipoEntidad"].ToString();
                txtCodAgenda.Text = datosComercial.Tables[0].Rows[0]["codAgendaComercial"].ToString();
                // Address line is "direccion, localidad" and the second line is "provincia, cp",
                // both trimmed; the map click handler joins the two texts as the search query.
                txtDireccion.Text = datosComercial.Tables[0].Rows[0]["direccion"].ToString().Trim() + ", " + datosComercial.Tables[0].Rows[0]["localidad"].ToString().Trim();
                txtLocalidad.Text = datosComercial.Tables[0].Rows[0]["provincia"].ToString().Trim() + ", " + datosComercial.Tables[0].Rows[0]["cp"].ToString();
                txtContacto.Text = datosComercial.Tables[0].Rows[0]["personacontacto"].ToString();
                // With both numbers, the landline goes in txtTelefono with 40 px of right padding
                // to set it apart from the mobile in txtTelefono2. With only one, it goes in
                // txtTelefono and txtTelefono2 is left as it was.
                if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim()) && !string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim()))
                {
                    txtTelefono.SetPadding(0, 0, 40, 0);
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim();
                    txtTelefono2.Text = datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim();
                }
                else if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim()))
                {
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["telefonocita"].ToString().Trim();
                }
                else if (!string.IsNullOrEmpty(datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim()))
                {
                    txtTelefono.Text = datosComercial.Tables[0].Rows[0]["movilcita"].ToString().Trim();
                }
                txtComercial.Text = datosComercial.Tables[0].Rows[0]["comercial"].ToString().Trim().Trim();

                // Statuses "2" and "3" get the same icon, colour and completed text with start and
                // end times; any other value keeps the raw status text set above.
                if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("0"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.visitaPendiente);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.anarjado)));
                    txtInfoEstadoVisita.Text = "Visita pendiente de iniciar " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " horas";
                }
                else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("1"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.pasarParte);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.avioleta)));
                    txtInfoEstadoVisita.Text = "Visita iniciada a las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " horas";
                }
                else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("2"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.finalizarVisita);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.averde)));
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " - " + datosComercial.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                }
                else if (datosComercial.Tables[0].Rows[0]["estado"].ToString().Equals("3"))
                {
                    iconEstado.SetImageResource(Resource.Drawable.finalizarVisita);
                    txtInfoEstadoVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.averde)));
                    txtInfoEstadoVisita.Text = "Visita completada entre las " + datosComercial.Tables[0].Rows[0]["horainicio"].ToString() + " - " + datosComercial.Tables[0].Rows[0]["horafin"].ToString() + " horas";
                }
                // Kept as the raw service string so the action methods can compare it with "0" to
                // "3".
                estado = datosComercial.Tables[0].Rows[0]["estado"].ToString();
                deshabilitarAcciones();
            }
        }

        /// <summary>
        /// Restyles only the first disabled button it finds, checking start, then finish, then
        /// report, and returns after it. Small screens (at most 720 x 1184 dp) or "normal" size get
        /// the normal drawable, "large" and "xlarge" get the XL drawable, and anything else gets a
        /// transparent background. For example, 360 x 640 dp takes the first branch whatever the
        /// size class.
        /// </summary>
        private void deshabilitarAcciones()
        {
            if (!btnIniciarVisita.Enabled)
            {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal"))
                {
                    btnIniciarVisita.SetBackgroundResource(Resource.Drawable.visitadiIniciarVisitaN);
                }
                else if (tamaño.Equals("xlarge") || tamaño.Equals("large"))
                {
                    btnIniciarVisita.SetBackgroundResource(Resource.Drawable.visitadiIniciarVisitaXL);
                }
                else
                {
                    btnIniciarVisita.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnIniciarVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.gris2)));
                return;
            }

            if (!btnFinalizarVisita.Enabled)
            {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal"))
                {
                    btnFinalizarVisita.SetBackgroundResource(Resource.Drawable.visitadiFinalizarVisita);
                }
                else if (tamaño.Equals("xlarge") || tamaño.Equals("large"))
                {
                    btnFinalizarVisita.SetBackgroundResource(Resource.Drawable.visitadiFinalizarVisitaXL);
                }
                else
                {
                    btnFinalizarVisita.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnFinalizarVisita.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.gris2)));
                return;
            }

            if (!btnPasarParte.Enabled)
            {
                if ((width <= 720 && height <= 1184) || tamaño.Equals("normal"))
                {
                    btnPasarParte.SetBackgroundResource(Resource.Drawable.visitadiPasarParte);
                }
                else if (tamaño.Equals("xlarge") || tamaño.Equals("large"))
                {
                    btnPasarParte.SetBackgroundResource(Resource.Drawable.visitadiPasarParteXL);
                }
                else
                {
                    btnPasarParte.SetBackgroundResource(Android.Resource.Color.Transparent);
                }
                btnPasarParte.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.gris2)));
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows its message: the status must be set and
        /// not "1", "2" or "3"; the appointment day must be today; and the device clock must be
        /// automatic. Only then is the location refreshed and the start sent.
        /// </summary>
        private void iniciarVisita()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Acción incorrecta");

            if (estado == null || estado.Equals("1") || estado.Equals("2") || estado.Equals("3"))
            {
                alert.SetMessage("No es posible iniciar la visita.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            // Both dates are at midnight, so this is a same-day test: an appointment for yesterday
            // or tomorrow is refused.
            if (fechaAgenda > DateTime.Today || fechaAgenda < DateTime.Today)
            {
                alert.SetMessage("No es posible iniciar una visita en un día que no corresponda al actual.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            // The hour sent to the service comes from DateTime.Now, so a manually set clock is
            // refused here.
            if (!isTimeAutomaticEnabled(ApplicationContext))
            {
                alert.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            // LocalizarAsync is started whatever checkLocation returns, and its task is not
            // awaited; it handles its own exceptions.
            checkLocation();
            LocalizarAsync();
        }

        /// <summary>
        /// Runs only when the status is set and is not "0", "2" or "3", so in practice from "1"
        /// (started). Unlike the start action, there is no same-day check.
        /// </summary>
        private void finalizarVisita()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Acción incorrecta");
            if (estado == null || estado.Equals("0") || estado.Equals("2") || estado.Equals("3"))
            {
                alert.SetMessage("No es posible finalizar la visita. Debe iniciarla previamente");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            if (!isTimeAutomaticEnabled(ApplicationContext))
            {
                alert.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            checkLocation();
            LocalizarAsync();
        }

        /// <summary>
        /// Blocked only for statuses "1" and "2", so it runs from "0" or "3". With tipoVisita "3",
        /// LocalizarAsync locates the device but calls neither start nor finish on the service,
        /// and shows the error message.
        /// </summary>
        private void pasarParte()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Acción incorrecta");
            if (estado == null || estado.Equals("1") || estado.Equals("2"))
            {
                alert.SetMessage("No es posible pasar a parte.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            if (!isTimeAutomaticEnabled(ApplicationContext))
            {
                alert.SetMessage("El formato de Fecha/Hora debe de ser automático. Por favor, inténtelo de nuevo.");
                alert.SetCancelable(true);
                alert.Show();
                return;
            }
            checkLocation();
            LocalizarAsync();
        }

        /// <summary>
        /// Reads the AUTO_TIME setting from Settings.Global on API 17 and later and from
        /// Settings.System before; a missing setting defaults to 0, so the method returns false.
        /// </summary>
        public static bool isTimeAutomaticEnabled(Context context)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                return Global.GetInt(context.ContentResolver, Global.AutoTime, 0) == 1;
            }
            else
            {
                return Settings.System.GetInt(context.ContentResolver, Settings.System.AutoTime, 0) == 1;
            }
        }

        /// <summary>
        /// Asks the Geolocator plugin for a last known position with 50 m desired accuracy. Only a
        /// TaskCanceledException is caught: it is reported to the service and a dialog asks the
        /// user to allow location permissions.
        /// </summary>
        protected async void ForzarLocalizacionPermisos()
        {
            try
            {
                var locator = CrossGeolocator.Current;
                locator.DesiredAccuracy = 50;
                var position = await locator.GetLastKnownLocationAsync();
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }


                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("Para poder registrar su Entrada o Salida, deberá PERMITIR los permisos de Ubicación.");
                alert.Create();
                alert.SetCancelable(true);
                alert.Show();
            }
        }

        /// <summary>
        /// Masks the configuration's ScreenLayout with SizeMask and maps the bucket to a name.
        /// deshabilitarAcciones compares "normal", "large" and "xlarge"; "small" and "undefined"
        /// fall to its transparent branch.
        /// </summary>
        private string getSizeName(Context context)
        {
            // 0xf ; 0x4
            if ((context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask) == ScreenLayout.SizeXlarge)
            {
                return "xlarge";
            }
            if ((context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask) == ScreenLayout.SizeLarge)
            {
                return "large";
            }
            if ((context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask) == ScreenLayout.SizeNormal)
            {
                return "normal";
            }
            if ((context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask) == ScreenLayout.SizeSmall)
            {
                return "small";
            }
            return "undefined";
        }

        /// <summary>
        /// Passes the answer to Plugin.Permissions so its pending requests complete, then to the
        /// base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Only REQUEST_CHECK_SETTINGS is handled. Ok retries LocalizarAsync with the current
        /// tipoVisita, Canceled only logs, and other codes and results are ignored. Errors are
        /// reported to the service and logged.
        /// </summary>
        protected async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Check for the integer request code originally supplied to startResolutionForResult().
            try
            {
                if (requestCode == REQUEST_CHECK_SETTINGS)
                {
                    switch (resultCode)
                    {
                        case Result.Ok:
                            Log.Info(TAG, "User agreed to make required location settings changes.");
                            await LocalizarAsync();
                            break;
                        case Result.Canceled:
                            Log.Info(TAG, "User chose not to make required location settings changes.");
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }

        }

        protected void CreateLocationRequest()
        {
        }

        protected async System.Threading.Tasks.Task StartLocationUpdates()
        {
        }

        protected void BuildGoogleApiClient()
        {
        }

        protected void BuildLocationSettingsRequest()
        {
        }

        private void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            try
            {
                if (savedInstanceState != null)
                {
                    savedInstanceState.KeySet().Contains(KEY_REQUESTING_LOCATION_UPDATES);
                    savedInstanceState.KeySet().Contains(KEY_LOCATION);
                    savedInstanceState.KeySet().Contains(KEY_LAST_UPDATED_TIME_STRING);
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                Log.WriteLine(LogPriority.Info, TAG, ex.Message);
            }
        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Runs for every fused-location task this activity listens to, in addition to the code
        /// awaiting that task. A non-null fix is stored in Auxiliar whatever its sign, unlike the
        /// positive-latitude check elsewhere; a null fix only logs zeros.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            var location = result as Android.Locations.Location;
            if (location == null)
            {
                Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
            }
            else
            {
                Auxiliar.latitud = location.Latitude;
                Auxiliar.longitud = location.Longitude;
                Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud + " Longitud: " + Auxiliar.longitud);
            }
        }

        protected async System.Threading.Tasks.Task StopLocationUpdates()
        {
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Gets a position, turns it into address coordinates, then sends the start or finish time
        /// to the service on a worker task. Once it is sent, a success dialog and a reload follow;
        /// a failure shows the error message.
        /// </summary>
        private async System.Threading.Tasks.Task LocalizarAsync()
        {
            // Created before the try so every catch block can call Dismiss, even when the failure
            // happens before a dialog was shown.
            ProgressDialog progress = new ProgressDialog(this);
            try
            {
                // Without fine permission, the request and the info dialog are shown and the
                // method returns; the user has to tap the action again after granting.
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 1);
                    AlertDialog.Builder alertPermisos = new AlertDialog.Builder(this);
                    alertPermisos.SetTitle("Información");
                    alertPermisos.SetMessage("Para poder Iniciar o Finalizar Visita, deberá ACEPTAR los permisos de Ubicación.");
                    alertPermisos.Create();
                    alertPermisos.SetCancelable(true);
                    alertPermisos.Show();
                    return;
                }

                // Any value other than "1", including the report action "3", shows the
                // "Finalizando" text.
                if (tipoVisita == "1")
                {
                    progress = new ProgressDialog(this);
                    progress.SetTitle("Espere por favor...");
                    progress.SetMessage("Iniciando visita...");
                    progress.Show();

                }
                else
                {
                    progress = new ProgressDialog(this);
                    progress.SetTitle("Espere por favor...");
                    progress.SetMessage("Finalizando visita...");
                    progress.Show();
                }
                // The location and web-service work runs off the UI thread. Exceptions inside it
                // are logged and passed on to the catch blocks below.
                var worker = System.Threading.Tasks.Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        Plugin.Geolocator.CrossGeolocator.Current.DesiredAccuracy = 50;
                        var request = new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5));
                        // A latitude of 0 is treated as "no fix yet". The first step refreshes
                        // location through checkLocation on the UI thread; a one-off high-accuracy
                        // request follows if it is still 0.
                        if (Auxiliar.latitud == 0)
                        {
                            // The call is posted to the UI thread and not waited for, so the next
                            // check can run before it has any effect.
                            RunOnUiThread(() => checkLocation());
                        }

                        if (Auxiliar.latitud == 0)
                        {
                            var tokenSource = new Android.Gms.Tasks.CancellationTokenSource();
                            // A one-off high-accuracy request; OnSuccess also runs for it through
                            // the listener. Here only a positive latitude is kept, so a fix of
                            // -33.9 leaves Auxiliar unchanged.
                            var task = fusedLocationClient.GetCurrentLocation(Android.Gms.Location.LocationRequest.PriorityHighAccuracy, tokenSource.Token).AddOnSuccessListener(this);
                            var result = await task;
                            var location = result as Android.Locations.Location;
                            if (location != null)
                            {
                                if (location.Latitude > 0)
                                {
                                    Auxiliar.latitud = location.Latitude;
                                    Auxiliar.longitud = location.Longitude;
                                }
                            }

                        }
                        else
                        {
                            // Copies the existing fix into the instance fields.
                            longitud = Auxiliar.longitud;
                            latitud = Auxiliar.latitud;
                        }

                        var position = new Position(Auxiliar.latitud, Auxiliar.longitud);
                        var geocoder = new Geocoder(this, Locale.Default);
                        string longitudParameter = "";
                        string latitudParameter = "";
                        try
                        {
                            geocoder.GetFromLocation(latitud, longitud, 1);

                        }
                        catch (Exception ex)
                        {
                            Log.WriteLine(LogPriority.Error, "[ERROR A CONTROLADO AL REGISTRAR] ", ex.Message);
                        }
                        // Asks for at most one address at the Auxiliar coordinates. An empty list
                        // makes the [0] index throw, which reaches the generic catch and its error
                        // dialog.
                        var addresses = geocoder.GetFromLocation(Auxiliar.latitud, Auxiliar.longitud, 1);
                        // The coordinates sent are those of the geocoded address, not the raw fix.
                        // An address with both street and number is preferred; otherwise the first
                        // address is used.
                        if (addresses.ToList()[0].Thoroughfare == null || addresses.ToList()[0].SubThoroughfare == null)
                        {
                            bool dirGuardada = false;
                            if (addresses.ToList().Count > 1)
                            {
                                for (int i = 1; i < addresses.ToList().Count; i++)
                                {
                                    if (addresses.ToList()[i].Thoroughfare != null && addresses.ToList()[i].SubThoroughfare != null && !dirGuardada)
                                    {
                                        longitudParameter = addresses.ToList()[i].Longitude.ToString();
                                        latitudParameter = addresses.ToList()[i].Latitude.ToString();
                                        dirGuardada = true;
                                    }
                                }
                            }
                            if (!dirGuardada)
                            {
                                longitudParameter = addresses.ToList()[0].Longitude.ToString();
                                latitudParameter = addresses.ToList()[0].Latitude.ToString();
                            }
                        }
                        else
                        {
                            longitudParameter = addresses.ToList()[0].Longitude.ToString();
                            latitudParameter = addresses.ToList()[0].Latitude.ToString();
                        }

                        ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                        // Hour is not zero-padded but minutes are: 9:05 becomes "9:05" and 14:07
                        // becomes "14:07".
                        string hora = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString("00");//horaActual
                        if (tipoVisita == "1")
                        {
                            Log.WriteLine(LogPriority.Error, "[PRUEBA AgendaComercial - Inicio visita] ", "Esto es una prueba:" + Auxiliar.latitud + " // " + Auxiliar.longitud);
                            // Latitude is parsed as float and longitude as double, both with the
                            // current culture, the same culture that produced the strings through
                            // ToString.
                            wsTecnico.inicioVisitaAgendaComercial(codigoAgenda, hora, float.Parse(latitudParameter), Double.Parse(longitudParameter), keyVerificacion);
                        }
                        else if (tipoVisita == "2")
                        {
                            Log.WriteLine(LogPriority.Error, "[PRUEBA AgendaComercial - Fin visita] ", "Esto es una prueba:" + Auxiliar.latitud + " // " + Auxiliar.longitud);
                            wsTecnico.finVisitaAgendaComercial(codigoAgenda, hora, float.Parse(latitudParameter), Double.Parse(longitudParameter), keyVerificacion);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLine(LogPriority.Error, "[UBICACIÓN] ", ex.Message);
                        Log.WriteLine(LogPriority.Error, "[UBICACIÓN] ", "Latitud: 000000 Longitud: 000000");
                        // Rethrown so the outer catch blocks report it and dismiss the progress
                        // dialog.
                        throw;
                    }
                });
                // Waits for the whole worker, including its own awaits; a failure in it goes to
                // the catch blocks below.
                await worker.Unwrap();

                // Reached only after the service call returned without throwing.
                progress.Dismiss();

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Datos correctos");
                if (tipoVisita == "1")
                {
                    alert.SetMessage("Se ha iniciado la visita correctamente.");
                }
                else if (tipoVisita == "2")
                {
                    alert.SetMessage("Se ha finalizado la visita correctamente.");
                }
                else
                {
                    // The report action ("3") sends nothing to the service.
                    alert.SetTitle("Información");
                    alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                }
                alert.SetCancelable(true);
                alert.Show();

                // Reloads the detail so estado and the buttons reflect the new status before the
                // next action.
                cargarDetalle();
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() TaskCanceledException", Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }

            }
            catch (Plugin.Geolocator.Abstractions.GeolocationException ex)
            {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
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
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ": LocalizarAsync() Exception", Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                alert.SetCancelable(true);
                alert.Show();
            }
        }

        /// <summary>
        /// Only logs the connection.
        /// </summary>
        public void OnConnected(Bundle connectionHint)
        {
            Log.Info(TAG, "Connected to GoogleApiClient");
        }

        /// <summary>
        /// If the LocationManager reports the "gps" provider off, a non-cancellable dialog offers
        /// the location settings screen ("Ajustes") or closing this activity ("Cancelar"), and the
        /// method returns false. Otherwise it starts getLocationUpdatesAsync without awaiting and
        /// returns true. If the service is not a LocationManager, GPS counts as on.
        /// </summary>
        private bool checkLocation()
        {
            bool gpsActivado = true;
            if (GetSystemService(Android.Content.Context.LocationService) is LocationManager manager && !manager.IsProviderEnabled("gps"))
            {
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                alert.SetTitle("Información");
                alert.SetMessage("La geolocalización está desactivada en su dispositivo. Por favor, acceda a los ajustes para activarlo y cambie 'Método de ubicación' a 'Precisión Alta'.");
                alert.Create();
                alert.SetCancelable(false);
                Intent myIntent = new Intent("android.settings.LOCATION_SOURCE_SETTINGS");
                alert.SetPositiveButton("Ajustes", (senderAlert, args) =>
                {
                    this.StartActivity(myIntent);
                });
                alert.SetNegativeButton("Cancelar", (senderAlert, args) =>
                {
                    Finish();
                });
                alert.Show();
                gpsActivado = false;
            }
            else
            {
                getLocationUpdatesAsync();
            }
            return gpsActivado;
        }

        /// <summary>
        /// Returns true only for ConnectionResult.Success; other codes are logged when the user can
        /// resolve them, and false is returned.
        /// </summary>
        private bool IsGooglePlayServicesInstalled()
        {
            int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (queryResult == ConnectionResult.Success)
            {
                Log.Info("MainActivity", "Google Play Services is installed on this device.");
                return true;
            }

            if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
            {
                string errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
                Log.Error("MainActivity", "There is a problem with Google Play Services on this device: {0} - {1}", queryResult, errorString);
            }
            return false;
        }

        /// <summary>
        /// GetLastLocationFromDevice is started, not awaited. The 0/0 test that follows reads the
        /// instance fields, which LocalizarAsync fills, and on 0/0 permission is asked again
        /// through RequestLocationPermission.
        /// </summary>
        private void GetLastLocationAsync()
        {
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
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
        /// Fixes with a positive latitude go into Auxiliar; the log then prints whatever Auxiliar
        /// holds, which may be an older fix.
        /// </summary>
        private async System.Threading.Tasks.Task GetLastLocationFromDevice()
        {
            var tokenSource = new Android.Gms.Tasks.CancellationTokenSource();
            var task = fusedLocationClient.GetCurrentLocation(Android.Gms.Location.LocationRequest.PriorityHighAccuracy, tokenSource.Token).AddOnSuccessListener(this);
            var result = await task;
            if (result == null)
            {
                Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: 000000 Longitud: 000000");
            }
            else
            {
                var location = result as Android.Locations.Location;
                if (location != null)
                {
                    if (location.Latitude > 0)
                    {
                        Auxiliar.latitud = location.Latitude;
                        Auxiliar.longitud = location.Longitude;
                    }
                    Log.WriteLine(LogPriority.Error, "[UBICACION] ", "Latitud: " + Auxiliar.latitud + " Longitud: " + Auxiliar.longitud);
                }
            }
        }

        /// <summary>
        /// Requests fine permission only when the system does not advise showing a rationale; when
        /// it does, nothing is requested.
        /// </summary>
        private void RequestLocationPermission(int requestCode)
        {
            if (!ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation))
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.AccessFineLocation }, requestCode);
            }
        }

        /// <summary>
        /// Acts as a toggle: a second call stops updates and clears the flag. Without permission,
        /// it requests permission and leaves the flag false.
        /// </summary>
        private void RequestLocationUpdates()
        {
            if (isRequestingLocationUpdates)
            {
                StopRequestLocationUpdates();
                isRequestingLocationUpdates = false;
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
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

        private async void StartRequestingLocationUpdates()
        {
            await fusedLocationClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);
        }

        private async void StopRequestLocationUpdates()
        {
            if (isRequestingLocationUpdates)
            {
                await fusedLocationClient.RemoveLocationUpdatesAsync(locationCallback);
            }
        }

        /// <summary>
        /// Updates resume only if the flag is still set; OnPause stops them but leaves it true, so
        /// they restart here.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
            {
                if (isRequestingLocationUpdates)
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
        /// Removes the callback only while the flag is set.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            StopRequestLocationUpdates();
        }

        /// <summary>
        /// Rebuilds the client and request on each call, which happens whenever checkLocation finds
        /// GPS on, but reuses one callback. It then takes a one-off fix and registers updates.
        /// Without Play Services it only shows an error dialog.
        /// </summary>
        private async System.Threading.Tasks.Task getLocationUpdatesAsync()
        {
            try
            {
                if (isGooglePlayServicesInstalled)
                {
                    fusedLocationClient = LocationServices.GetFusedLocationProviderClient(this);
                    locationRequest = new Android.Gms.Location.LocationRequest();

                    // Updates come at most every 50 000 ms (50 s), and only after a move of at
                    // least 170 m.
                    locationRequest.SetInterval(50000);
                    locationRequest.SetFastestInterval(50000);
                    locationRequest.SetSmallestDisplacement(170);
                    locationRequest.SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy);

                    if (locationCallback == null)
                        locationCallback = new FusedLocationProviderCallback();

                    // Gets a one-off fix first, then starts continuous updates unless they are
                    // already running.
                    GetLastLocationAsync();
                    if (!isRequestingLocationUpdates)
                        RequestLocationUpdates();
                }
                else
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Error");
                    alert.SetMessage("Servicios de Google inactivos: No se ha podido acceder a la ubicación del sistema.");
                    alert.SetCancelable(true);
                    alert.Show();
                }
            }
            catch (System.Exception ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, Int32.Parse(idUsuario), versionApp);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
