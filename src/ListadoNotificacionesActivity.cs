/*
 * Lists the notifications kept in the local SQLite store and schedules an alarm-clock alarm for
 * each of them on the device. OnCreateView wires the list, the pull-to-refresh gesture and the
 * exact-alarm permission request, then loads the list; OnResume and each refresh gesture load it
 * again. obtenerListado fills the adapter and, when rows exist, hands over to
 * crearAlarmasAlReiniciar. That method turns each row's repeat days into a number list and calls
 * resetearAlarma, which registers a broadcast to AlarmReceiver keyed by the row's alarm id.
 * Failures while loading are not shown to the user; they are sent to the web service with the app
 * version.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using MiviLix.Droid.ServiciosSqLite;
using MiviLix.Droid.AccesoDatos;
using MiviLix.Droid.Modelo;
using System.Net;
using Android.Content;
using Android.Provider;
using Android.Net;
using Android.Content.PM;
using Android.Util;
using Xamarin.Essentials;
using Java.Util;

namespace MiviLix.Droid
{
    /// <summary>
    /// The class is a Fragment, so every Activity reference below is the hosting activity, which
    /// supplies the context, the system services and the dialogs.
    /// </summary>
    [Activity(Label = "", Icon = "@drawable/Icon", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ListadoNotificacionesActivity : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Read once in OnCreateView and sent with every error report.
        /// </summary>
        private string versionApp;

        /// <summary>
        /// Web service client; in this class it is used only to send error reports.
        /// </summary>
        AccesoDatos.AccesoDatos ws = new AccesoDatos.AccesoDatos();
        private List<string> items = new List<string>();
        Button btnNewNotify;
        ListView miLista;
        /// <summary>
        /// Local SQLite access; the notification rows are read through it.
        /// </summary>
        AccesoDatosSqLite acces = new AccesoDatosSqLite();
        AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout swipeContainer;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Replaces the process-wide validation callback used by ServicePointManager, so any
            // certificate with an SSL policy error is refused; the same callback is set again
            // before each error report.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                    ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
            Xamarin.Essentials.Platform.Init(Activity, savedInstanceState);
            Android.Content.Context context = Activity.ApplicationContext;
            // Version name taken from the package info of the installed app.
            versionApp = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

            // Get a reference to the ActionBar  
            var actionBar = Activity.ActionBar;
            // Hide the ActionBar  
            if (actionBar != null)
            {
                actionBar.Hide();
            }

            View view = inflater.Inflate(Resource.Layout.NewLayoutListadoNotificaciones, null);
            miLista = view.FindViewById<ListView>(Resource.Id.lstListaNotificaciones);
            miLista.ItemClick += miLista_ItemClick;

            swipeContainer = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeContainer);
            swipeContainer.SetColorSchemeResources(Resource.Color.colorPrimaryDark, Resource.Color.colorPrimary, Resource.Color.colorPrimaryLight);
            swipeContainer.Refresh += RefreshLayout_Refresh;
            // An empty list has no child at index 0, so the check is skipped and the swipe keeps
            // whatever enabled state it had.
            miLista.ScrollStateChanged += (o, e) =>
            {
                if (miLista.GetChildAt(0) != null)
                {
                    // Pull-to-refresh is enabled only at the top: the first row is visible and
                    // its top offset is zero.
                    swipeContainer.Enabled = (miLista.FirstVisiblePosition == 0);
                    swipeContainer.Enabled &= miLista.GetChildAt(0).Top == 0;
                }
            };


            // The request is made every time the view is created, and its result is not awaited;
            // on Android 12 and later crearAlarmasAlReiniciar checks CanScheduleExactAlarms itself
            // before each alarm.
            ActivityCompat.RequestPermissions(Activity, new string[] {Android.Manifest.Permission.ScheduleExactAlarm}, 1111111);

            // OnResume runs after this, so on first display the list is loaded and the alarms are
            // set twice; the second pass replaces the first pass's alarms because each uses the
            // same PendingIntent.
            obtenerListado();

            // Without this flag OnCreateOptionsMenu is not called for the fragment.
            HasOptionsMenu = true;


            return view;
        }

        public static ListadoNotificacionesActivity NewInstance()
        {
            return new ListadoNotificacionesActivity { Arguments = new Bundle() };
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Items are picked by position, so their order in the menu resource matters;
            // MisDatosActivity inflates the same resource and shows the opposite pair.
            inflater.Inflate(Resource.Menu.menu, menu);

            menu.GetItem(0).SetVisible(true);  //visibilidad del boton añadirNotificacion
            menu.GetItem(1).SetVisible(false);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Loads the list only when the connection check passes; offline, a dialog is shown and the
        /// previous adapter stays.
        /// </summary>
        public void obtenerListado()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);
            try
            {

                if (Connectivity.IsConnected(Activity))
                {

                    List<Modelo.Notificacion> notificaciones = acces.ObtenerListadoNotificaciones();

                    // Cleared first so that an empty result shows an empty list instead of the
                    // rows of the last load.
                    miLista.Adapter = null;
                    if (notificaciones.Count > 0)
                    {
                        miLista.Adapter = new AdapterListViewNotificacion(Activity, notificaciones);
                        // Runs inside the try, so a row that fails there, for example one with a
                        // non-numeric alarm id, is reported like any other load error and stops
                        // the remaining rows.
                        crearAlarmasAlReiniciar();
                    }

                }
                else
                {
                    alert.SetTitle("Información");
                    alert.SetMessage("No tiene conexión a Internet.");
                    alert.Create();
                    alert.SetCancelable(true);
                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
            }
            catch (WebException ex)
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                    ((s, cert, chain, errors) => errors == SslPolicyErrors.None);
                try
                {
                    // The method name comes from StackFrame(1), which is the caller of
                    // obtenerListado (OnCreateView, OnResume or RefreshLayout_Refresh), not
                    // obtenerListado itself; the user id is sent as -1 here. A report that fails
                    // is dropped.
                    ws.Error_NuevoApp(ex.Message.ToString(),
                                               ex.Source.ToString(), ex.StackTrace.ToString(),
                                               this.Class.SimpleName + ":" + new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(1)).GetFrame(0).GetMethod().Name
                                               , -1, versionApp);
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
                                                , -1, versionApp);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Reads the rows again through its own SQLite access object and sets one alarm per row, in
        /// list order.
        /// </summary>
        private void crearAlarmasAlReiniciar()
        {
            AccesoDatosSqLite acces = new AccesoDatosSqLite();
            List<Modelo.Notificacion> notificaciones = acces.ObtenerListadoNotificaciones();

            for(int i = 0; i < notificaciones.Count; i++)
            {
                // Each day abbreviation found adds its number and a semicolon, in the fixed order
                // Lu to Do. The numbers match java.util.Calendar day-of-week values (Sunday 1,
                // Monday 2). For example, "Lu Mi Do" gives "2;4;1;", and a row with no match gives
                // an empty string.
                string day = "";
                if (notificaciones[i].RepetirDias.Contains("Lu"))
                    day += "2;";

                if (notificaciones[i].RepetirDias.Contains("Ma"))
                    day += "3;";

                if (notificaciones[i].RepetirDias.Contains("Mi"))
                    day += "4;";

                if (notificaciones[i].RepetirDias.Contains("Ju"))
                    day += "5;";

                if (notificaciones[i].RepetirDias.Contains("Vi"))
                    day += "6;";

                if (notificaciones[i].RepetirDias.Contains("Sa"))
                    day += "7;";

                if (notificaciones[i].RepetirDias.Contains("Do"))
                    day += "1;";

                // Logs every row at error level, with the row index in the tag.
                Android.Util.Log.Error("MiviLix - DEV " + i.ToString(), notificaciones[i].RepetirDias + " - " + notificaciones[i].Hora + " - " + notificaciones[i].IdsAlarmas);

                // From Android 12 on, exact alarms need the user's permission; without it this row
                // gets no alarm and a dialog offers the system settings screen, one dialog for
                // each such row.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
                {
                    var alarm = (AlarmManager)Activity.GetSystemService(Context.AlarmService);
                    if (alarm.CanScheduleExactAlarms())
                    {
                        // IdsAlarmas must parse as a single integer, otherwise int.Parse throws.
                        resetearAlarma(day, notificaciones[i].Hora, int.Parse(notificaciones[i].IdsAlarmas), notificaciones[i].TipoNotificacion);
                    }
                    else
                    {
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);
                        alert.SetTitle("Información");
                        alert.SetMessage("Debe dar permisos para poder crear las notificaciones. Por favor, realice el cambio para poder continuar.");
                        alert.Create();
                        alert.SetCancelable(true);
                        alert.SetPositiveButton("Ir a Ajustes Alarmas", (senderAlert, args) =>
                        {
                            StartActivity(new Intent(Android.Provider.Settings.ActionRequestScheduleExactAlarm));
                        });
                        Dialog dialog = alert.Create();
                        dialog.Show();
                    }
                }
                else
                {
                    resetearAlarma(day, notificaciones[i].Hora, int.Parse(notificaciones[i].IdsAlarmas), notificaciones[i].TipoNotificacion);
                }

            }
        }

        /// <summary>
        /// Registers one alarm-clock alarm for the next occurrence of hora. The day list and the
        /// time reach AlarmReceiver only as extras; the alarm itself is set for a single moment.
        /// </summary>
        private void resetearAlarma(string day, string hora, int idAlarm, string title)
        {
            AlarmManager alarmManager = (AlarmManager)Activity.GetSystemService(Context.AlarmService);
            // All extras are strings: the id is stored as text, and the title is the row's
            // TipoNotificacion.
            Intent intent = new Intent(Activity, typeof(AlarmReceiver));
            intent.PutExtra("Title", title);
            intent.PutExtra("Body", "Recuerde registrar su entrada al centro de trabajo");
            intent.PutExtra("Body2", "Recuerde registrar su salida al centro de trabajo");
            intent.PutExtra("Dia", day);
            intent.PutExtra("Hora", hora);
            intent.PutExtra("IdAlarma", idAlarm.ToString());

            Android.App.PendingIntent pendingIntent = null;
            // Android 12 and later require each PendingIntent to state its mutability, hence the
            // extra Mutable flag on that branch only.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                // The request code is the alarm id, so saving again with the same id and intent
                // updates that notification's PendingIntent, extras included, instead of adding a
                // second one.
                pendingIntent = Android.App.PendingIntent.GetBroadcast(Activity, idAlarm, intent, PendingIntentFlags.Mutable | PendingIntentFlags.UpdateCurrent);
            }
            else
            {
                pendingIntent = Android.App.PendingIntent.GetBroadcast(Activity, idAlarm, intent, PendingIntentFlags.UpdateCurrent);
            }



            Java.Util.Calendar startDateTime = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);


            // Keeps today's date and replaces the time with hora's hour and minute, seconds zero.
            // hora must contain a colon or the index after Split throws, and milliseconds keep
            // their current value.
            startDateTime.Set(startDateTime.Get(CalendarField.Year), startDateTime.Get(CalendarField.Month), startDateTime.Get(CalendarField.Date)
                                , int.Parse(hora.Split(':')[0]), int.Parse(hora.Split(':')[1]), 0);

            // A time at or before now moves one day ahead: at 09:30, hora "08:15" gives tomorrow
            // at 08:15, while "10:00" stays today.
            if (startDateTime.CompareTo(Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default)) <= 0)
                startDateTime.Add(CalendarField.DayOfYear, 1);

            // The same PendingIntent serves both as the show intent of the alarm info and as the
            // operation fired at that time.
            AlarmManager.AlarmClockInfo alarmClockInfo = new AlarmManager.AlarmClockInfo(startDateTime.TimeInMillis, pendingIntent);
            alarmManager.SetAlarmClock(alarmClockInfo, pendingIntent);
        }

        /// <summary>
        /// Reloading here refreshes both the list and the alarms after the user returns from the
        /// edit screen.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            obtenerListado();
        }

        public void miLista_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The clicked item's id is passed to AddNotificacionActivity as a string extra named
            // idNotificacion.
            string id = ((AdapterListViewNotificacion)miLista.Adapter).GetItemId(e.Position).ToString();
            Intent intent = new Intent(Activity, typeof(AddNotificacionActivity));

            intent.PutExtra("idNotificacion", id);
            StartActivity(intent);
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

            obtenerListado();
        }

        private void Work_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            swipeContainer.Refreshing = false;
        }

        void Work_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
        }
    }
}
