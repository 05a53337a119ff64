/*
 * Shows the Nombre, Empresa, Nif and Email that the web service returns for the user whose id is
 * stored in the local SQLite store. The user can also change the email and initials, open the
 * change-password screen or sign out. OnCreateView binds the views, gives the two buttons touch
 * handlers that swap their background on press and act on release, and then loads the data;
 * OnResume and pull-to-refresh load it again. The edit dialog sends the new email and initials to
 * the service, copies the initials into the local user row and reloads. Loading errors are
 * reported to the service instead of being shown.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Graphics;
using System;
using System.Collections.Generic;
using System.Net.Security;
using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.AccesoDatos;
using System.Net;
using Android.Content.PM;
using SQLite;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    /// <summary>
    /// A Fragment, so every Activity reference below is the hosting activity.
    /// </summary>
    [Activity(Label = "MisDatosActivity", Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MisDatosActivity : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Stays -1 until a local user has been read, and keeps its last value if a later read
        /// finds none; it is the id passed to the service and to error reports.
        /// </summary>
        int idUsuario = -1;
        /// <summary>
        /// Result of the last local user read; cerrarSesion reads the user again instead of relying
        /// on it.
        /// </summary>
        List<Modelo.Usuario> listUsuario = new List<Modelo.Usuario>();
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        private TextView txtNombre;
        private TextView txtNombreTitulo;
        private TextView txtEmpresatitulo;
        private TextView txtEmpresa;
        private TextView txtNIFTitulo;
        private TextView txtNIF;
        private TextView txtEmailTitulo;
        private TextView txtEmail;
        /// <summary>
        /// Initials from the last successful load; no view shows them, and they only prefill the
        /// edit dialog.
        /// </summary>
        private string Iniciales;
        private Button btnCerrarSesion;
        private Button btnCambiarContraseña;
        private Button btnEmailModificar;
        private AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout swipeContainer;
        private string versionApp;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Process-wide callback: a server certificate with any SSL policy error is refused. It
            // is set again before each service call.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
            Xamarin.Essentials.Platform.Init(Activity, savedInstanceState);
            Android.Content.Context context = Activity.ApplicationContext;
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            View view = inflater.Inflate(Resource.Layout.NuevoMisDatos, null);
            btnCerrarSesion = view.FindViewById<Button>(Resource.Id.btnCerrarSesion);
            txtNombre = view.FindViewById<TextView>(Resource.Id.txtNombre);
            txtEmpresa = view.FindViewById<TextView>(Resource.Id.txtEmpresa);
            txtNIF = view.FindViewById<TextView>(Resource.Id.txtNIF);
            txtEmail = view.FindViewById<TextView>(Resource.Id.txtEmail);
            txtNombreTitulo = view.FindViewById<TextView>(Resource.Id.txtNombreTitulo);
            txtEmpresatitulo = view.FindViewById<TextView>(Resource.Id.txtEmpresatitulo);
            txtNIFTitulo = view.FindViewById<TextView>(Resource.Id.txtNIFTitulo);
            txtEmailTitulo = view.FindViewById<TextView>(Resource.Id.txtEmailTitulo);
            btnCambiarContraseña = view.FindViewById<Button>(Resource.Id.btnCambiarContraseña);
            btnEmailModificar = view.FindViewById<Button>(Resource.Id.btnEmailModificar);
            // Also called directly further down when the screen was opened for editing.
            btnEmailModificar.Click += btnEmailModificar_Click;
            swipeContainer = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeContainer);
            swipeContainer.Refresh += RefreshLayout_Refresh;
            // Down gives the button its pressed look, and Up or Cancel restores the normal one.
            // Only Up opens ChangePassActivitiy, and only the look depends on the Android version.
            btnCambiarContraseña.Touch += (sender, e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCambiarContraseña.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                        btnCambiarContraseña.SetBackgroundResource(Resource.Drawable.BotonCorners25);
                    }

                    Intent intent = new Intent(Activity, typeof(ChangePassActivitiy));
                    StartActivity(intent);

                }


                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCambiarContraseña.SetBackgroundResource(Resource.Drawable.BotonCorners);
                        btnCambiarContraseña.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#C2DAE3"));
                    }
                }

                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCambiarContraseña.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#23698C"));
                        btnCambiarContraseña.SetBackgroundResource(Resource.Drawable.BotonCorners25);
                    }
                }
            };

            // Same pressed-look handling as the change-password button; on Up it signs out through
            // cerrarSesion.
            btnCerrarSesion.Touch += (sender, e) =>
            {

                if (e.Event.Action == MotionEventActions.Up)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCerrarSesion.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                        btnCerrarSesion.SetBackgroundResource(Resource.Drawable.BotonCorners25);
                    }
                    cerrarSesion();
                }

                if (e.Event.Action == MotionEventActions.Down)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCerrarSesion.SetBackgroundResource(Resource.Drawable.BotonCorners);
                        btnCerrarSesion.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#DDAC9D"));
                    }
                }

                if (e.Event.Action == MotionEventActions.Cancel)
                {
                    if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
                    {
                        btnCerrarSesion.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Color.ParseColor("#f77b55"));
                        btnCerrarSesion.SetBackgroundResource(Resource.Drawable.BotonCorners25);
                    }
                }

            };

            // Icons and rounded backgrounds are set only above KitKat; older versions keep what
            // the layout defines.
            if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
            {
                view.FindViewById<ImageView>(Resource.Id.ImgMisDatosNombre).SetImageResource(Resource.Drawable.ID);
                view.FindViewById<ImageView>(Resource.Id.ImgMisDatosEmpresa).SetImageResource(Resource.Drawable.empresa);
                view.FindViewById<ImageView>(Resource.Id.ImgMisDatosNif).SetImageResource(Resource.Drawable.password_candado);
                view.FindViewById<ImageView>(Resource.Id.ImgMisDatosEmail).SetImageResource(Resource.Drawable.email);
                btnCerrarSesion.SetBackgroundResource(Resource.Drawable.BotonCorners25);
                btnCambiarContraseña.SetBackgroundResource(Resource.Drawable.BotonCorners25);
            }

            obtenerDatosUsuario();

            // Opened from the initials button of the clock screen: the edit dialog opens once.
            if (Auxiliar.editarIniciales)
            {
                Auxiliar.editarIniciales = false;
                // Runs after obtenerDatosUsuario, so the dialog opens with the Iniciales just
                // loaded. Offline, the no-connection alert appears instead, and the flag has been
                // cleared either way.
                btnEmailModificar_Click(btnEmailModificar, EventArgs.Empty);
            }

            var metrics = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
            // Width in density-independent units: 1080 pixels at density 3 give 360, which is
            // below 500, so the smaller text sizes below apply.
            var width = metrics.Width / metrics.Density;
            var height = metrics.Height / metrics.Density;

            if (width < 500)
            {
                txtNombre.TextSize = 12;
                txtNombreTitulo.TextSize = 14;
                txtEmpresa.TextSize = 12;
                txtEmpresatitulo.TextSize = 14;
                txtNIF.TextSize = 12;
                txtNIFTitulo.TextSize = 14;
                txtEmail.TextSize = 12;
                txtEmailTitulo.TextSize = 14;
            }

            HasOptionsMenu = true;

            return view;
        }

        /// <summary>
        /// OnCreateView has already loaded once, so the first display queries the service twice.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            obtenerDatosUsuario();
        }

        public static MisDatosActivity NewInstance()
        {
            return new MisDatosActivity { Arguments = new Bundle() };
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);

            // The inverse of ListadoNotificacionesActivity: item 0 hidden, item 1 shown; both
            // select by position in the same menu resource.
            menu.GetItem(0).SetVisible(false);
            menu.GetItem(1).SetVisible(true);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Needs the connection check to pass. It reads the local user for its id, fetches that
        /// user from the service and copies the first row into the views. An empty table leaves the
        /// views unchanged, and an exception is reported, not shown.
        /// </summary>
        public void obtenerDatosUsuario()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);
            try
            {

                if (Connectivity.IsConnected(Activity))
                {
                    listUsuario = acces.ObtenerUsuario();
                    if (listUsuario.Count > 0)
                    {
                        idUsuario = listUsuario[0].UsuarioId;
                    }
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                    ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
                    // With no local user, the previous idUsuario, -1 at first, is still sent to
                    // the service.
                    dsUsuario dsusuario = ws.Usuario_GetUsuarioPorId(idUsuario);
                    // Tables[0] must exist; if it does not, the exception goes to the general
                    // catch.
                    if (dsusuario.Tables[0].Rows.Count > 0)
                    {
                        txtNombre.Text = dsusuario.Tables[0].Rows[0]["Nombre"].ToString();
                        txtEmpresa.Text = dsusuario.Tables[0].Rows[0]["Empresa"].ToString();
                        txtNIF.Text = dsusuario.Tables[0].Rows[0]["Nif"].ToString();
                        txtEmail.Text = dsusuario.Tables[0].Rows[0]["Email"].ToString();

                        // Stored only in the field, for the edit dialog.
                        Iniciales = dsusuario.Tables[0].Rows[0]["Iniciales"].ToString();
                    }
                }
                else
                {
                    // Offline, the views keep what they showed before.
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    alert.Create().Show();
                }
            }
            catch (WebException ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                    ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
                // Failures are not shown to the user; they are sent back through the same ws
                // service, with the class and calling method name and the cached user id. A report
                // that fails too is dropped.
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(),
                                           ex.Source.ToString(), ex.StackTrace.ToString(),
                                           this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name
                                           , idUsuario, versionApp);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {

                // Any other exception takes the same reporting path as WebException.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                       ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
                try
                {
                    ws.Error_NuevoApp(ex.Message.ToString(),
                                            ex.Source.ToString(), ex.StackTrace.ToString(),
                                            this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name
                                            , idUsuario, versionApp);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Signs out by deleting the local user row; no service call is made. When the delete
        /// returns false, nothing happens and no message is shown; offline, only the no-connection
        /// alert appears.
        /// </summary>
        private void cerrarSesion()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);

            if (Connectivity.IsConnected(Activity))
            {
                // The local user is read again here, since a load made offline leaves the list
                // empty. The login screen opens when there is no local user or its delete succeeds.
                listUsuario = acces.ObtenerUsuario();
                if (listUsuario.Count == 0 || acces.EliminarUsuario(listUsuario[0].Id))
                {
                    Intent login = new Intent(Activity, typeof(Login));
                    // No flags are set and the host activity is not finished, so it stays below
                    // Login in the back stack.
                    StartActivity(login);
                }
            }
            else
            {
                alert.SetTitle("Información");
                alert.SetMessage("No tiene conexión a Internet.");
                alert.Create();
                alert.SetCancelable(true);
                alert.Create().Show();
            }
        }

        /// <summary>
        /// Opens a dialog prefilled with the current initials and email; offline, no dialog opens,
        /// only the no-connection alert.
        /// </summary>
        private void btnEmailModificar_Click(object sender, EventArgs e)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);

            if (Connectivity.IsConnected(Activity))
            {
                Android.Views.View view = LayoutInflater.Inflate(Resource.Layout.DialogEmailModificar, null);
                EditText EmailText = view.FindViewById<EditText>(Resource.Id.ETEditEmail);
                EditText InicialesText = view.FindViewById<EditText>(Resource.Id.ETEditIniciales);
                Button btnVolver = view.FindViewById<Button>(Resource.Id.btnEmailVolver);
                Button btnGuardar = view.FindViewById<Button>(Resource.Id.btnBio);


                InicialesText.Text = Iniciales;
                // Places the cursor at the end of the prefilled text, as is done for the email
                // below.
                InicialesText.SetSelection(InicialesText.Text.Length);
                EmailText.Text = txtEmail.Text;
                EmailText.SetSelection(EmailText.Text.Length);



                alert.SetView(view);
                // Back presses and outside taps do not close it; only Volver or a successful save
                // does.
                alert.SetCancelable(false);
                Dialog dialogEmail = alert.Create();
                dialogEmail.Show();

                btnVolver.Click += (senderVolver, args) =>
                {
                    dialogEmail.Dismiss();
                };

                // Checks run in order and stop at the first failure: empty email, then initials
                // that are empty or longer than 4 characters ("ABCDE" is refused), then the email
                // format. Each error appears on its field and the dialog stays open.
                btnGuardar.Click += (senderGuardar, args) =>
                {

                    if (string.IsNullOrEmpty(EmailText.Text))
                    {
                        EmailText.Error = "Campo Obligatorio";
                        return;
                    }

                    if (InicialesText.Text == "" || InicialesText.Text.Length > 4)
                    {
                        InicialesText.Error = "El campo no puede ser vacio ni mayor a 4 caracteres.";
                        return;
                    }

                    if (email_bien_escrito(EmailText.Text))
                    {
                        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                           ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
                        try
                        {
                            // The user is identified by the NIF shown on screen, so the data must
                            // have loaded before a save can reach the right user.
                            ws.Usuario_CambiarEMailUsuario(txtNIF.Text, EmailText.Text, InicialesText.Text);
                        }
                        catch (Exception)
                        {
                            // The service could not be reached: nothing is saved and the dialog
                            // stays open.
                            Android.App.AlertDialog.Builder error = new Android.App.AlertDialog.Builder(Activity);
                            error.SetTitle("Información");
                            error.SetMessage("Se ha producido un error. Inténtelo de nuevo más tarde.");
                            error.Create().Show();
                            return;
                        }

                        // Only the initials are copied into the local row; the email is read back
                        // from the service by the reload below. If no local user exists, this step
                        // is skipped.
                        if (acces.ObtenerUsuario().Count > 0)
                        {
                            Modelo.Usuario usu = acces.ObtenerUsuario()[0];
                            usu.Iniciales = InicialesText.Text;
                            acces.GuardarUsuario(usu);
                        }

                        dialogEmail.Dismiss();

                        // The reload refreshes the views and Iniciales from the service.
                        obtenerDatosUsuario();
                    }
                    else
                    {
                        EmailText.Error = "Email con formato no válido";

                    }
                };

            }
            else
            {
                alert.SetTitle("Información");
                alert.SetMessage("No tiene conexión a Internet.");
                alert.Create();
                alert.SetCancelable(true);
                alert.Create().Show();
            }
        }

        /// <summary>
        /// The reload runs at once on this thread; the worker only waits one second, and its
        /// completion handler hides the spinner.
        /// </summary>
        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Work_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Work_RunWorkerCompleted);
            bw.RunWorkerAsync();

            obtenerDatosUsuario();
        }

        private void Work_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            swipeContainer.Refreshing = false;
        }

        void Work_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
        }

        private bool email_bien_escrito(string email)
        {

            String expresion;
            // A word, optionally joined to more words by -, +, . or ', then @, then a domain of
            // words joined by - or ., a dot and at least one more word.
            expresion = "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            if (System.Text.RegularExpressions.Regex.IsMatch(email, expresion))
            {
                if (System.Text.RegularExpressions.Regex.Replace(email, expresion, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
    }
}
