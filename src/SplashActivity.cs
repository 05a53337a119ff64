/*
 * Android launch screen that picks the first screen to open. OnCreate shows the splash layout,
 * adjusts the text size for narrow displays and asks Firebase Messaging for a token, which
 * OnSuccess stores in the shared Auxiliar.tokenGlobal. Each OnResume starts SimulateStartup on a
 * background task. SimulateStartup reads the locally stored user and configuration from SQLite
 * and, through redirigir and a remote user lookup, opens Login, MainActivity or
 * ChangePassActivitiy, then finishes this activity. Because the token arrives asynchronously,
 * SimulateStartup sees it only if OnSuccess has already run.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using MiviLix.Droid.Modelo;
using Android.Util;
using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.AccesoDatos;

using Xamarin.Essentials;
using Android.Gms.Tasks;
using Firebase;
using Firebase.Messaging;

namespace MiviLix.Droid
{
    /// <summary>
    /// NoHistory keeps the splash screen out of the back stack, and every path that opens another
    /// screen also calls Finish.
    /// </summary>
    [Activity(Theme = "@style/MainTheme", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity, IOnSuccessListener
    {
        /// <summary>
        /// Holds the remote user record fetched in redirigir; it is read only inside that method
        /// after being assigned.
        /// </summary>
        dsUsuario dsUsuario;
        private static readonly string TAG = typeof(SplashActivity).FullName+"ASR";
        /// <summary>
        /// Created once in OnCreate so that the same instance is registered in OnResume and
        /// unregistered in OnPause, which limits boot-completed listening to the time the activity
        /// is in the foreground.
        /// </summary>
        AlarmReceiver receiver;
        protected override void OnCreate(Bundle savedInstanceState)
        {
                Log.WriteLine(LogPriority.Info, "MiviLix", "Login 2");
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_splash);
            receiver = new AlarmReceiver();
            DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            double density = mainDisplayInfo.Density;
            // Pixels divided by density give device-independent units; for example, 1080 px at
            // density 3.0 gives 360, which takes the branch below and sets big_square to text size
            // 18.
            double realWidth = mainDisplayInfo.Width / density;
            double realHeight = mainDisplayInfo.Height / density;

            if (realWidth <= 360)
            {
                TextView tvDescripcion = FindViewById<TextView>(Resource.Id.big_square);
                tvDescripcion.TextSize = 18;
            }

            // Firebase must be initialized before FirebaseMessaging.Instance is used on the next
            // statement.
            FirebaseApp.InitializeApp(this);
            // OnSuccess runs once the messaging token task has completed, with the token as its
            // result.
            FirebaseMessaging.Instance.GetToken().AddOnSuccessListener(this);
        }

        /// <summary>
        /// Only the first non-empty token is kept, because a value already in Auxiliar.tokenGlobal
        /// is not replaced. Any exception, such as a null result, is logged and swallowed.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            try
            {
                string token = result.ToString();
                if (token != null && token.Length > 0)
                {
                    if (Auxiliar.tokenGlobal == null || Auxiliar.tokenGlobal.Length == 0)
                    {
                        Auxiliar.tokenGlobal = token.ToString();
                        Log.WriteLine(LogPriority.Error, "MiviLix - Splash - TokenGlobal:", "Token obtenido");
                    }
                }
            }
            catch (Exception error)
            {
                Log.WriteLine(LogPriority.Error, "MiviLix - Splash - ERROR:", error.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();   
            IntentFilter filter = new IntentFilter();
            filter.AddAction(Intent.ActionLockedBootCompleted);
            filter.AddAction(Intent.ActionBootCompleted);
            RegisterReceiver(receiver, filter);

            // The startup work runs on a thread-pool task so that SQLite and network calls stay
            // off the UI thread. A new task is started every time the activity resumes.
            System.Threading.Tasks.Task startupWork = new System.Threading.Tasks.Task(() => { SimulateStartup(); });
            startupWork.Start();
        }

        protected override void OnPause()
        {
            UnregisterReceiver(receiver);
            base.OnPause();
        }

        /// <summary>
        /// If no user is stored locally, Login opens. With a stored user, a known token and a
        /// configuration row that has no token, the token is saved into that row and the user is
        /// deleted, and Login opens only if the deletion reports success. Every other case goes to
        /// redirigir.
        /// </summary>
        async void SimulateStartup()
        {
            List<MiviLix.Droid.Modelo.Usuario> listUsuario = null;
            AccesoDatosSqLite accesoDatosSqLite = new AccesoDatosSqLite();
            Log.WriteLine(LogPriority.Error, "MiviLix - SimulateStartup", "Prueba 1");
            listUsuario = accesoDatosSqLite.ObtenerUsuario();
            // Only the first stored user, listUsuario[0], is used from here on.
            if (listUsuario.Count > 0)
            {
                Log.WriteLine(LogPriority.Error, "MiviLix - SimulateStartup", "Prueba 2");
                List<MiviLix.Droid.Modelo.Configuracion> listConfiguracion = accesoDatosSqLite.ObtenerConfiguracion();
                Log.WriteLine(LogPriority.Error, "MiviLix - SimulateStartup", "Prueba 2.1");
                if (Auxiliar.tokenGlobal != null && Auxiliar.tokenGlobal.ToString().Length > 0 && listConfiguracion.Count > 0)
                {
                    Log.WriteLine(LogPriority.Error, "MiviLix - SimulateStartup", "Prueba 2.2");
                    if (listConfiguracion[0].Token == null || listConfiguracion[0].Token.ToString().Length == 0)
                    {
                        Log.WriteLine(LogPriority.Error, "MiviLix - Splash - TokenGlobal:", "Prueba 3");
                        listConfiguracion[0].Token = Auxiliar.tokenGlobal;
                        accesoDatosSqLite.GuardarConfiguracion(listConfiguracion[0]);
                        Log.WriteLine(LogPriority.Error, "MiviLix - Splash - TokenGlobal:", "Prueba 4");
                        if (accesoDatosSqLite.EliminarUsuario(listUsuario[0].Id))
                        {
                            StartActivity(new Intent(this, typeof(Login)));
                            Finish();
                        }
                    }
                    else { 
                        redirigir(listUsuario); 
                    }
                }
                else
                {
                    redirigir(listUsuario);
                }
            }
            else
            {
                StartActivity(new Intent(Android.App.Application.Context, typeof(Login)));
                Finish();
            }
        }

        /*
         * Redirige a la pantalla que borresponde a la BD
         */
        void redirigir(List<MiviLix.Droid.Modelo.Usuario> listUsuario) {
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;

            AccesoDatosSqLite accesoDatosSqLite = new AccesoDatosSqLite();

            // Without a network connection the remote lookup is skipped and Login is shown.
            if (Connectivity.IsConnected(this))
            {

                AccesoDatos.AccesoDatos datos = new AccesoDatos.AccesoDatos();

                System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;

                try
                {
                    // The lookup uses UsuarioId, the server-side id, while local deletes use Id,
                    // the SQLite key.
                    dsUsuario = datos.Usuario_GetUsuarioPorId(listUsuario[0].UsuarioId);
                }
                catch (Exception)
                {
                    // An unreachable service cannot refresh the stored user either, so login is
                    // shown.
                    StartActivity(new Intent(Android.App.Application.Context, typeof(Login)));
                    Finish();
                    return;
                }

                // When the server returns no row, the local user is removed, so the next launch
                // goes straight to Login through SimulateStartup's empty-list branch.
                if (dsUsuario.Tables[0].Rows.Count == 0)
                {
                    accesoDatosSqLite.EliminarUsuario(listUsuario[0].Id);
                    base.StartActivity(typeof(Login));
                    Finish();
                    return;
                }


                // A non-empty FechaCambioPass means the password has been changed before. The
                // local user is refreshed from the server row, session globals are set, the user
                // is saved and MainActivity opens.
                if (dsUsuario.Tables[0].Rows.Count > 0 && !String.IsNullOrEmpty(dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString()))
                {
                    MiviLix.Droid.Modelo.Usuario objUsuario = listUsuario[0];
                    objUsuario.Iniciales = dsUsuario.Tables[0].Rows[0]["Iniciales"].ToString();
                    objUsuario.Nombre = dsUsuario.Tables[0].Rows[0]["Nombre"].ToString();
                    objUsuario.PuestoTrabajo = dsUsuario.Tables[0].Rows[0]["PuestoTrabajo"].ToString();
                    objUsuario.Empresa = dsUsuario.Tables[0].Rows[0]["Empresa"].ToString();
                    objUsuario.CentroTrabajo = dsUsuario.Tables[0].Rows[0]["CentroTrabajo"].ToString();
                    String[] partesFecha = dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString().Split('/');
                    // This reorders "dd/MM/yyyy hh:mm:ss" into "yyyy/MM/dd hh:mm:ss": the third
                    // part "yyyy hh:mm:ss" is split on its space into year and time. Text without
                    // a space after the year makes index 1 throw, and nothing here catches that.
                    String fecha = partesFecha[2].Split(' ')[0] + "/" + partesFecha[1] + "/" + partesFecha[0] + " " + partesFecha[2].Split(' ')[1];
                    objUsuario.FechaCambioPass = DateTime.Parse(fecha);

                    // The int parse requires the Id column to hold a whole number, or a
                    // FormatException is thrown.
                    Auxiliar.idUsuarioAcceso = int.Parse(dsUsuario.Tables[0].Rows[0]["Id"].ToString());
                    Auxiliar.nombreUsuario = dsUsuario.Tables[0].Rows[0]["Nombre"].ToString();
                    Auxiliar.emailUsuario = dsUsuario.Tables[0].Rows[0]["Email"].ToString();
                    Auxiliar.nifUsuario = dsUsuario.Tables[0].Rows[0]["Nif"].ToString();

                    accesoDatosSqLite.GuardarUsuario(objUsuario);
                    base.StartActivity(typeof(MainActivity));
                    Finish();
                    return;
                }

                // This is reached only with at least one row and an empty FechaCambioPass, so it
                // sends the user to the password change screen.
                if (String.IsNullOrEmpty(dsUsuario.Tables[0].Rows[0]["FechaCambioPass"].ToString()))
                {
                    base.StartActivity(typeof(ChangePassActivitiy));
                    Finish();
                    return;
                }

            }
            else
            {
                StartActivity(new Intent(Android.App.Application.Context, typeof(Login)));
                Finish();
            }
        }

    }
}
