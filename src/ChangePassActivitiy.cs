/*
 * Changes the user's password on the server once both fields are filled, match and a connection
 * exists. The user id sent comes from the first locally stored user. On success, that user's
 * change date is set to now and saved, then the main screen is brought to the front. A refusal
 * from the service shows a message. An exception is reported through Error_NuevoApp with the
 * version read in OnCreate.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using MiviLix.Droid.ServiciosSqLite;
using AlertDialog = Android.App.AlertDialog;

namespace MiviLix.Droid
{
    /// <summary>
    /// Change of password, asked of a user who has never changed it (empty FechaCambioPass) and
    /// reached from the profile. The new password is typed twice; on success the local user gets
    /// the change date and the main screen opens.
    /// </summary>
    [Activity(Label = "ChangePassActivitiy", MainLauncher = false, Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangePassActivitiy : AppCompatActivity
    {
        private AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        private AccesoDatosSqLite acces = new AccesoDatosSqLite();
        private EditText txtPassNueva, txtPassRepetir;
        private Button btnCambiarPass;
        private string versionApp;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The version name is read once here and is used only in error reports.
            versionApp = ApplicationContext.PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0).VersionName;

            SetContentView(Resource.Layout.activity_change_pass);

            txtPassNueva = FindViewById<EditText>(Resource.Id.txtPassNueva);
            txtPassRepetir = FindViewById<EditText>(Resource.Id.txtPassRepetir);
            btnCambiarPass = FindViewById<Button>(Resource.Id.btnCambiarPass);
            btnCambiarPass.Click += btnCambiarPass_Click;
        }

        private void btnCambiarPass_Click(object sender, EventArgs e)
        {
            // Both empty fields are marked before returning, so the user sees every missing field
            // at once.
            if (String.IsNullOrEmpty(txtPassNueva.Text) || String.IsNullOrEmpty(txtPassRepetir.Text))
            {
                if (String.IsNullOrEmpty(txtPassNueva.Text))
                {
                    txtPassNueva.Error = "Campo obligatorio";
                }
                if (String.IsNullOrEmpty(txtPassRepetir.Text))
                {
                    txtPassRepetir.Error = "Campo obligatorio";
                }
                return;
            }

            // The comparison is exact and case-sensitive: "Clave1" and "clave1" do not match.
            if (!txtPassNueva.Text.Equals(txtPassRepetir.Text))
            {
                mostrarMensaje("Cambiar contraseña", "Las contraseñas introducidas no coinciden.");
                return;
            }

            if (!Connectivity.IsConnected(this))
            {
                mostrarMensaje("Información", "No tiene conexión a Internet.");
                return;
            }

            // The dialog is dismissed on every path below (success, refusal and exception), so it
            // never stays on screen.
            ProgressDialog progress = ProgressDialog.Show(this, "Espere por favor...", "Guardando...", true);
            try
            {
                // The callback is static on ServicePointManager, so it applies to every later
                // request in the process. It accepts a certificate only when there are no policy
                // errors.
                ServicePointManager.ServerCertificateValidationCallback =
                (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
                // Only the first stored user is used. An empty list throws here, and that
                // exception is reported by the catch below.
                List<Modelo.Usuario> listUsuario = acces.ObtenerUsuario();

                if (ws.Usuario_CambiarPassword(listUsuario[0].UsuarioId, txtPassNueva.Text))
                {
                    // The date is saved locally only after the server has accepted the change.
                    listUsuario[0].FechaCambioPass = DateTime.Now;
                    acces.GuardarUsuario(listUsuario[0]);
                    progress.Dismiss();
                    // Reached from the profile, the main screen already open is replaced.
                    Intent main = new Intent(this, typeof(MainActivity));
                    main.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(main);
                    Finish();
                }
                else
                {
                    progress.Dismiss();
                    mostrarMensaje("Cambiar contraseña", "No se ha podido cambiar la contraseña.");
                }
            }
            catch (Exception ex)
            {
                progress.Dismiss();
                try
                {
                    // Any failure of the report itself is ignored, so no exception leaves the
                    // click handler.
                    ws.Error_NuevoApp(ex.Message.ToString(), ex.Source.ToString(), ex.StackTrace.ToString(), this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name, -1, versionApp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The dialog has no buttons and is closed with the back button because it is cancelable.
        /// </summary>
        private void mostrarMensaje(string titulo, string mensaje)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(titulo);
            builder.SetMessage(mensaje);
            builder.SetCancelable(true);
            builder.Create().Show();
        }
    }
}
