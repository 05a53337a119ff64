/*
 * Handles password recovery on a portrait screen. The user fills in an NIF and an email and taps
 * the button; the touch handler swaps the button's background for a pressed look and calls aceptar
 * on release. aceptar checks that both fields are filled and that the email is well formed, then
 * calls the web service off the UI thread. It shows the reply in an alert and opens Login when the
 * reply confirms an email was sent. Two static helpers check the email format and the NIF control
 * letter.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using AndroidX.AppCompat.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;
using MiviLix.Droid.AccesoDatos;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace MiviLix.Droid
{
    [Activity(Label = "RecuperarPassActivity", MainLauncher = false, Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RecuperarPassActivity : AppCompatActivity
    {
        /// <summary>
        /// Set from ApplicationContext on every OnCreate, so it holds the application context
        /// rather than the activity. Being static, it is shared by all instances.
        /// </summary>
        private static Context context;

        /// <summary>
        /// The web service client whose Usuario_RecuperaPassword call aceptar runs on a background
        /// task.
        /// </summary>
        private AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        private ServiciosSqLite.AccesoDatosSqLite acces = new ServiciosSqLite.AccesoDatosSqLite();
        private Modelo.Configuracion config = new Modelo.Configuracion();
        private Modelo.Usuario usu = new Modelo.Usuario();
        private Button btnAceptar;
        private EditText txtNif;
        private EditText txtEmail;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            context = ApplicationContext;

            //Create your application here
            SetContentView(Resource.Layout.recuperarpass_activity);
            
            Google.Android.Material.TextField.TextInputLayout textFieldNif = FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.wrap_nif);
            Google.Android.Material.TextField.TextInputLayout textFieldEmail = FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.wrap_email);
            txtNif = FindViewById<EditText>(Resource.Id.txtNif);
            // Both fields share one handler, which tells them apart by the sender's string form.
            txtNif.FocusChange += txt_FocusChange;
            txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
            txtEmail.FocusChange += txt_FocusChange;
            btnAceptar = FindViewById<Button>(Resource.Id.btnAceptar);
            // Touch is used instead of Click so Down, Up and Cancel can each set the look. Only Up
            // submits the form.
            btnAceptar.Touch += delegate (object sender, View.TouchEventArgs e) {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    // Above M implies above Kitkat, so this applies only above M. Up restores the
                    // released background and tint there before submitting.
                    if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat && Build.VERSION.SdkInt > BuildVersionCodes.M)
                    {
                        btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                        btnAceptar.SetBackgroundResource(Resource.Drawable.bgBoton3);
                    }
                    aceptar();
                }

                // Cancel, such as the finger sliding off, restores the released look without
                // calling aceptar, so the button does not stay pressed.
                if (e.Event.Action == MotionEventActions.Cancel && Build.VERSION.SdkInt > BuildVersionCodes.Kitkat && Build.VERSION.SdkInt > BuildVersionCodes.M)
                {
                    btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
                    btnAceptar.SetBackgroundResource(Resource.Drawable.bgBoton3);
                }

                // The pressed drawable applies above Kitkat, but the light tint only above M,
                // matching where Up and Cancel restore the tint.
                if (e.Event.Action == MotionEventActions.Down && Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
                {
                    btnAceptar.SetBackgroundResource(Resource.Drawable.bgBoton2);
                    if (Build.VERSION.SdkInt > BuildVersionCodes.M)
                    {
                        btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#C2DAE3"));
                    }
                }
            };

            // Gives the button its released look from the start, the same state Up and Cancel
            // return it to.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                btnAceptar.SetBackgroundResource(Resource.Drawable.bgBoton3);
                btnAceptar.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.ParseColor("#23698C"));
            }
        }

        /// <summary>
        /// Async void, so the caller does not wait. Field problems are shown with EditText.Error
        /// rather than dialogs, and the service is called only when both checks pass.
        /// </summary>
        private async void aceptar()
        {
            string mensaje;
            // An empty field sends control to the else branch, where each empty field gets its own
            // error, so both can be flagged at once.
            if (!string.IsNullOrEmpty(txtNif.Text) && !string.IsNullOrEmpty(txtEmail.Text)) 
            {
                if (comprobarFormatoEmail(txtEmail.Text))
                {
                    ProgressDialog _ProgressDLG;
                    _ProgressDLG = new ProgressDialog(this);
                    _ProgressDLG = ProgressDialog.Show(this, "Espere por favor...", "Accediendo...", true);
                    // The service call runs off the UI thread between showing the progress dialog
                    // and dismissing it. The dialog stays up until the reply arrives and the alert
                    // is built; a failed call is reported in that alert.
                    try
                    {
                        // StartNew runs the synchronous service call on the thread pool. Its
                        // returned string becomes the alert text as it is.
                        mensaje = await Task.Factory.StartNew(() => ws.Usuario_RecuperaPassword(txtNif.Text, txtEmail.Text));
                    }
                    catch (Exception)
                    {
                        mensaje = "Se ha producido un error. Inténtelo de nuevo más tarde.";
                    }

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Recuperar contraseña");
                    alert.SetMessage(mensaje);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {
                        // Navigation depends on this exact Spanish substring. Any other reply,
                        // including the error text set in the catch, only closes the alert and
                        // keeps the user on this screen.
                        if (mensaje.Contains("Le hemos enviado un email"))
                        {
                            StartActivity(typeof(Login));
                        }
                    });

                    alert.Create().Show();
                    // The progress dialog is dismissed only after the alert is shown.
                    _ProgressDLG.Dismiss();
                }
                else
                {
                    txtEmail.Error = "Email no válido";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtNif.Text))
                {
                    txtNif.Error = "Campo obligatorio";
                }

                if (string.IsNullOrEmpty(txtEmail.Text))
                {
                    txtEmail.Error = "Campo obligatorio";
                }
            }
        }

        private void txt_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // FocusChange fires on gaining and on losing focus, so the keyboard is hidden either
            // way. Any sender whose text lacks "Nif" uses the email field's window token.
            if (sender.ToString().Contains("Nif"))
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(txtNif.WindowToken, 0);
            }
            else
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(txtEmail.WindowToken, 0);
            }
        }

        public static bool comprobarFormatoEmail(string email)
        {
            // Null or empty input returns false before the match. The domain part needs no dot:
            // "a@b" passes, while "a@b." fails because each dot must be followed by at least one
            // letter, digit or hyphen.
            Regex patronEmail = new Regex(@"^[a-zA-Z0-9.!#$%&'*+/=?^_`{|}~-]+@[a-zA-Z0-9-]+(?:\.[a-zA-Z0-9-]+)*$");//obligar a que cumpla la estructura o sino da fallo
            bool result = false;
            if (String.IsNullOrEmpty(email))
                return result;
            //Expresiones regulares para comprobar formato
            if (Regex.IsMatch(email, patronEmail.ToString()))
            {
                result = true;
            }
            return result;
        }

        public static bool comprobarFormatoNif(string nif)
        {
            // Uppercasing first lets a lowercase control letter pass. A null argument throws here,
            // because ToUpper is called on it.
            nif = nif.ToUpper();
            string letrasControl = "TRWAGMYFPDXBNJZSQVHLCKE";
            Regex patronNif = new Regex(@"^[0-9]{8}[A-Z]$");//obligar a que cumpla la estructura o sino da fallo
            // The control letter is the table entry at the 8-digit number mod 23. For example,
            // 12345678 % 23 = 14 and letrasControl[14] is 'Z', so "12345678Z" passes. The regex runs
            // first, so int.Parse only ever sees exactly eight digits.
            return Regex.IsMatch(nif, patronNif.ToString()) && letrasControl[(int.Parse(nif.Substring(0, 8))) % 23] == nif[8];
            
        }
    }
}
