/*
 * Runs the login screen: it checks the credentials against a web service, stores the returned user
 * locally, registers a device token and then opens the next screen. OnCreate wires the views,
 * shows an acceptance-clause dialog when no local configuration exists yet, and adapts padding to
 * wide screens. Accepting the clause saves the configuration row whose Token the later login
 * reads, so the clause step must have happened before a login can register a token. The Acceder
 * button's touch-up starts acceder, which does the web calls off the UI thread behind a wait
 * dialog. It then fills the shared Auxiliar statics and local storage, and picks the
 * password-change or main screen. Failures are reported back through the same web service.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Locations;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Google.Android.Material;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.TextField;
using Xamarin.Essentials;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.Modelo;
using MiviLix.Droid.ServiciosSqLite;
using Android.Views;
using Plugin.Geolocator;
using Android.Util;
using Android.Provider;
using Android.Views.InputMethods;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Android.Content;

namespace MiviLix.Droid
{
    /// <summary>
    /// Portrait-only activity that is not the launcher entry, so another activity must start it.
    /// </summary>
    [Activity(Label = "MiviLix", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Login : AndroidX.AppCompat.App.AppCompatActivity
    {
        private EditText txtUsuario, txtClave;
        private Button btnAcceder;
        private Bundle instance;
        /// <summary>
        /// Holds the application context, set in OnCreate and used to read the package version.
        /// </summary>
        private static Context context;
        protected Android.Locations.Location mCurrentLocation;
        protected bool mRequestingLocationUpdates;
        protected string mLastUpdateTime;
        private AccesoDatos.dsUsuario dsUsuario;
        private View customView;
        private CheckBox check1, check2;
        private Button btnAceptar, btnRecuperarPass;
        private Dialog dialogClausula;
        private string versionApp;
        /// <summary>
        /// The web-service client, the local SQLite store, the configuration row saved on clause
        /// acceptance, and the user row filled on each successful login.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        Modelo.Configuracion config = new Modelo.Configuracion();
        Modelo.Usuario usu = new Modelo.Usuario();
        private static readonly string TAG = typeof(Login).FullName + "ASR";




        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Accepts a server certificate only when the platform reports no SSL policy errors;
            // the callback is process-wide, and it is reassigned before each web call so that this
            // rule is back in place even if other code replaced it.
            ServicePointManager.ServerCertificateValidationCallback =
           (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
           {
               return sslPolicyErrors == SslPolicyErrors.None;
           };
            base.OnCreate(savedInstanceState);
            context = ApplicationContext;
            // The version name is kept so error reports sent from acceder can include it.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            SetContentView(Resource.Layout.login);

            // The saved state is stored but not read anywhere in this class.
            instance = savedInstanceState;

            // Instancia del elemento diseño
            var usr = FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilUsuario);
            var pwd = FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilPwd);
            var contenedor = FindViewById<LinearLayout>(Resource.Id.contenedor);
            txtUsuario = FindViewById<EditText>(Resource.Id.txtUsuario);
            // Both text fields share one focus handler that hides the soft keyboard.
            txtUsuario.FocusChange += txt_FocusChange;
            txtClave = FindViewById<EditText>(Resource.Id.txtPass);
            txtClave.FocusChange += txt_FocusChange;
            btnAcceder = FindViewById<Button>(Resource.Id.btnAcceder);

            btnRecuperarPass = FindViewById<Button>(Resource.Id.btnRecuperarPass);
            btnRecuperarPass.SetAllCaps(false);

            // Password recovery opens its own activity and leaves this one on the back stack.
            btnRecuperarPass.Click += btnRecuperarPass_Click;



            // The Acceder button is driven by raw touch events rather than Click: Down shows the
            // pressed look, Cancel restores the normal look, and Up restores it and starts a login
            // attempt.
            btnAcceder.Touch += (s, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    // Both tests together pass only above Marshmallow, so older versions keep
                    // whatever background was set at Down.
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat && Build.VERSION.SdkInt > BuildVersionCodes.M)
                    {
                        btnAcceder.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnAcceder.SetBackgroundResource(Resource.Drawable.rounded_button_blue);
                    }
                    acceder();
                    
                }
                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat && Build.VERSION.SdkInt > BuildVersionCodes.M)
                    {
                        btnAcceder.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnAcceder.SetBackgroundResource(Resource.Drawable.rounded_button_blue);
                    }
                }
                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                    {
                        btnAcceder.SetBackgroundResource(Resource.Drawable.rounded_button_blue_clicked);
                        if (Build.VERSION.SdkInt > BuildVersionCodes.M)
                        {
                            // Lighter tint while pressed; the Up and Cancel branches switch back
                            // to the darker tint.
                            btnAcceder.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                        }
                    }
                }

            };

            Log.WriteLine(LogPriority.Info, "MiviLix", "Login 1");

            //Comprobar si el primer lanzamiento de la aplicación
            if (acces.ObtenerConfiguracion().Count <= 0)
            {
                // The dialog cannot be cancelled, so the user must tick the checkbox and accept
                // before reaching the login form.
                mostrarClausula();
            }

            // Initial button look on versions above KitKat; the touch handler switches between
            // this and the pressed drawable.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnAcceder.SetBackgroundResource(Resource.Drawable.rounded_button_blue);
                btnAcceder.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
            }




            DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // Converts pixels to density-independent units, for example a 1080-pixel width at
            // density 2.0 gives 540, which is over 482 and so triggers the extra padding.
            var width = mainDisplayInfo.Width / mainDisplayInfo.Density;
            var height = mainDisplayInfo.Height / mainDisplayInfo.Density;
            if (width > 482)
            {
                // SetPadding takes raw pixels, so these offsets are not scaled by density.
                contenedor.SetPadding(0, 200, 0, 0);
                usr.SetPadding(0, 25, 0, 0);
            }

        }

        /// <summary>
        /// Runs on both gaining and losing focus, since the event's focus flag is not checked; the
        /// view's string form decides which field's window token is used, and any other sender
        /// falls to the password field.
        /// </summary>
        private void txt_FocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
        {
            if (sender.ToString().Contains("Usuario"))
                ((InputMethodManager)this.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(txtUsuario.WindowToken, 0);
            else
                ((InputMethodManager)this.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(txtClave.WindowToken, 0);
        }

        /// <summary>
        /// Builds the clause dialog from its own layout, with two tappable links that open through
        /// LinkMovementMethod and a checkbox that gates the accept button.
        /// </summary>
        public void mostrarClausula()
        {
            // customView is shared with mostrarCargando, so each call overwrites the other's
            // reference.
            customView = LayoutInflater.Inflate(Resource.Layout.clausula_aceptacion, null);
            check1 = customView.FindViewById<CheckBox>(Resource.Id.check1);

            btnAceptar = customView.FindViewById<Button>(Resource.Id.btnAceptarClausula);
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnAceptar.SetBackgroundResource(Resource.Drawable.rounded_button_blue);
            }
            TextView txtAviso = customView.FindViewById<TextView>(Resource.Id.textAviso);
            txtAviso.TextFormatted = Html.FromHtml("<a href =\"https://www.portal.example/aviso-legal\">Aviso Legal</a>");
            txtAviso.MovementMethod = LinkMovementMethod.Instance;
            TextView txtPrivacidad = customView.FindViewById<TextView>(Resource.Id.textPrivacidad);
            txtPrivacidad.TextFormatted = Html.FromHtml("<a href =\"https://www.portal.example/proteccion-de-datos/\">Política de Privacidad</a>");
            txtPrivacidad.MovementMethod = LinkMovementMethod.Instance;

            check1.CheckedChange += Check1_CheckedChange;

            btnAceptar.Click += btnAceptarClausula_Click;

            AlertDialog.Builder dialogo = new AlertDialog.Builder(this);
            dialogo.SetView(customView);
            dialogo.Create();
            dialogo.SetCancelable(false);

            // The dialog is kept in a field so the accept handler can dismiss it.
            dialogClausula = dialogo.Create();
            dialogClausula.Show();
        }

        /// <summary>
        /// Shows a non-cancellable dialog with the loading layout; no reference to it is stored in
        /// this class.
        /// </summary>
        public void mostrarCargando()
        {
            customView = LayoutInflater.Inflate(Resource.Layout.cargando, null);

            AlertDialog.Builder dialogo = new AlertDialog.Builder(this);
            dialogo.SetView(customView);
            dialogo.Create();
            dialogo.SetCancelable(false);

            dialogo.Create().Show();
        }

        /// <summary>
        /// Keeps the accept button enabled exactly while the checkbox is ticked, so unticking
        /// disables it again.
        /// </summary>
        private void Check1_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (check1.Checked)
            {
                btnAceptar.Enabled = true;
            }
            else
            {
                btnAceptar.Enabled = false;
            }

        }

        /// <summary>
        /// Saving the configuration row means the next launch finds a row and skips the clause
        /// dialog; its Token is what acceder later sends as configuracion[0].Token.
        /// </summary>
        private void btnAceptarClausula_Click(object sender, EventArgs e)
        {
            config.Clausula = 1;
            config.Token = Auxiliar.tokenGlobal;
            acces.GuardarConfiguracion(config);

            dialogClausula.Dismiss();
        }

        private void btnRecuperarPass_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(RecuperarPassActivity));
        }

        /// <summary>
        /// Back is swallowed, so this screen cannot be left with the back button.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// async void entry point from the touch handler, so every exception must be caught here;
        /// each path that ends the attempt dismisses the progress dialog.
        /// </summary>
        private async void acceder()
        {
            ProgressDialog progress = new ProgressDialog(this);
            progress = ProgressDialog.Show(this, "Espere por favor...", "Accediendo...", true);
            try
            {
                // The web calls below run off the UI thread and are awaited, so the screen and the
                // wait dialog stay live until Usuario_Login and the token call return.
                if (Connectivity.IsConnected(this))
                {
                    // Both fields are required; an empty one skips every web call and is marked in
                    // the else branch.
                    if (!String.IsNullOrEmpty(txtUsuario.Text) && !String.IsNullOrEmpty(txtClave.Text))
                    {
                        Plugin.Geolocator.CrossGeolocator.Current.DesiredAccuracy = 50;
                        // Starts a high-accuracy location request with a five-second timeout; the
                        // login goes on without waiting for its result.
                        Xamarin.Essentials.Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.High, TimeSpan.FromSeconds(5)));

                        ServicePointManager.ServerCertificateValidationCallback =
                        (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                        {
                            return sslPolicyErrors == SslPolicyErrors.None;
                        };
                        dsUsuario = await Task.Factory.StartNew(() => ws.Usuario_Login(txtUsuario.Text, txtClave.Text, ""));

                        // An empty first table means the credentials were rejected; otherwise only
                        // row 0 is read.
                        if (dsUsuario.Tables[0].Rows.Count > 0)
                        {
                            List<Modelo.Usuario> lstUsu = new List<Modelo.Usuario>();
                            List<Modelo.Configuracion> configuracion;

                            // Clears every locally stored user before the new one is saved.
                            foreach (var item in acces.ObtenerUsuario())
                            {
                                acces.EliminarUsuario(item.Id);
                            }

                            // Int32.Parse throws on an empty or non-numeric column, which lands in
                            // the general catch and shows the generic error.
                            usu.UsuarioId = Int32.Parse(dsUsuario.Tables[0].Rows[0]["Id"].ToString());
                            usu.EmpresaId = Int32.Parse(dsUsuario.Tables[0].Rows[0]["Empresa_Id"].ToString());
                            usu.Iniciales = dsUsuario.Tables[0].Rows[0]["Iniciales"].ToString();
                            usu.Nombre = dsUsuario.Tables[0].Rows[0]["Nombre"].ToString();
                            usu.Empresa = dsUsuario.Tables[0].Rows[0]["Empresa"].ToString();
                            usu.CentroTrabajo = dsUsuario.Tables[0].Rows[0]["NombreCentro"].ToString();
                            usu.PuestoTrabajo = dsUsuario.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                            

                            // Process-wide statics filled from the same row, alongside the locally
                            // saved copy in usu.
                            Auxiliar.idUsuarioAcceso = Int32.Parse(dsUsuario.Tables[0].Rows[0]["Id"].ToString());
                            Auxiliar.nombreUsuario = dsUsuario.Tables[0].Rows[0]["Nombre"].ToString();
                            Auxiliar.emailUsuario = dsUsuario.Tables[0].Rows[0]["Email"].ToString();
                            Auxiliar.emailUsuario = dsUsuario.Tables[0].Rows[0]["Email"].ToString();
                            Auxiliar.codigoEmpresa = dsUsuario.Tables[0].Rows[0]["Codigo"].ToString();
                            Auxiliar.nifUsuario = dsUsuario.Tables[0].Rows[0]["Nif"].ToString();
                            Auxiliar.tipoUsuario = Int32.Parse(dsUsuario.Tables[0].Rows[0]["TipoUsuario"].ToString());
                            // usu is one instance reused across attempts, and FechaCambioPass is
                            // assigned only when the server value is non-empty.
                            if(!String.IsNullOrEmpty(dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString()))
                            {
                                // Expects a day/month/year date, a space, then hour:minute:second;
                                // the date part is split on slashes and read in reverse to build
                                // year, month and day, and the time part gives hours, minutes and
                                // seconds.
                                string[] cadenaConvertir = dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split(' ');

                                DateTime fechaCambioPass = new DateTime();
                                if (cadenaConvertir.Length > 0)
                                {
                                    try
                                    {
                                        fechaCambioPass = new DateTime(Int32.Parse(cadenaConvertir[0].Split('/')[2].ToString()), Int32.Parse(cadenaConvertir[0].Split('/')[1].ToString()), Int32.Parse(cadenaConvertir[0].Split('/')[0].ToString()), Int32.Parse(cadenaConvertir[1].Split(':')[0].ToString()), Int32.Parse(cadenaConvertir[1].Split(':')[1].ToString()), Int32.Parse(cadenaConvertir[1].Split(':')[2].ToString()));
                                    }
                                    catch (Exception)
                                    {
                                        // Used when the manual parse fails, for example when there
                                        // is no time part after the space; Convert.ToDateTime then
                                        // parses with the device culture, and if that also fails
                                        // the general catch runs.
                                        fechaCambioPass = Convert.ToDateTime(dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString());
                                    }
                                }
                                    
                                usu.FechaCambioPass = fechaCambioPass;
                            }                                             

                            acces.GuardarUsuario(usu);

                            configuracion = acces.ObtenerConfiguracion();

                            ServicePointManager.ServerCertificateValidationCallback =
                            (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                            {
                                return sslPolicyErrors == SslPolicyErrors.None;
                            };

                            // Registers the configuration token for the upper-cased user name; an
                            // empty configuration makes the index throw into the general catch.
                            bool tokenGuardado = await Task.Factory.StartNew(() => ws.UsuarioToken_GuardaToken(txtUsuario.Text.ToUpper(), configuracion[0].Token));

                            // A failed token save only shows an alert; the login still continues
                            // to the next screen.
                            if (!tokenGuardado)
                            {
                                AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                                builder1.SetTitle("Error");
                                builder1.SetMessage("Error al generar el Token");
                                builder1.SetCancelable(true);
                                builder1.Create().Show();
                            }

                            progress.Dismiss();

                            // With no recorded change date the user is sent to the password-change
                            // screen; otherwise straight to the main screen.
                            if(String.IsNullOrEmpty(dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString()))
                            {
                                StartActivity(typeof(ChangePassActivitiy));
                            }
                            else
                                StartActivity(typeof(MainActivity));
                            // Finishing removes the login from the back stack, so back from the
                            // next screen does not return here.
                            Finish();
                        }
                        else
                        {

                            // Rejected credentials leave the fields as typed so the user can
                            // retry.
                            AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                            builder1.SetTitle("Datos incorrectos");
                            builder1.SetMessage("Los datos introducidos no son válidos.");
                            builder1.SetCancelable(true);
                            builder1.Create().Show();
                            progress.Dismiss();
                        }
                    }
                    else
                    {
                        // Each empty field gets its own error marker, so both can show at once.
                        if (String.IsNullOrEmpty(txtUsuario.Text))
                        {
                            txtUsuario.Error = "Campo obligatorio";
                        }
                        if (String.IsNullOrEmpty(txtClave.Text))
                        {
                            txtClave.Error = "Campo obligatorio";
                        }
                        progress.Dismiss();
                    }

                }
                else
                {
                    AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                    builder1.SetTitle("Información");
                    builder1.SetMessage("No tiene conexión a Internet.");
                    builder1.Create();
                    builder1.SetCancelable(true);
                    builder1.Create().Show();
                    progress.Dismiss();
                }
            }
            catch (WebException ex)
            {

                // Web failures only dismiss the progress dialog and are reported; unlike the
                // general catch, no message is shown to the user.
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback =
                (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
                // The web-service error is reported back through the same service. If that call
                // fails too, its exception is dropped. The second Dismiss repeats the one above.
                try
                {
                    // The location string joins the activity's simple class name with the method
                    // name from one stack frame up; the version read in OnCreate goes last.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, -1, versionApp);
                }
                catch (Exception)
                {
                }
                progress.Dismiss();
            }
            catch (Exception ex)
            {
                progress.Dismiss();
                ServicePointManager.ServerCertificateValidationCallback =
                (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
                // Any other failure is logged remotely with the app version and shown to the user.
                // Errors include parsing, a missing column and an empty configuration.
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, -1, versionApp);
                }
                catch (Exception)
                {
                }
                // Shown after the report attempt, whether or not that report succeeded.
                AlertDialog.Builder builder1 = new AlertDialog.Builder(this);
                builder1.SetTitle("Información");
                builder1.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                builder1.SetCancelable(true);
                builder1.Create().Show();
            }

        }

    }
}
