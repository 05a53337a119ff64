using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using MiviLix.Droid.ServiciosSqLite;

namespace MiviLix.Droid
{
    /// <summary>
    /// Receives the reminder alarms and the boot actions. Each alarm is a one-shot alarm: on it the
    /// reminder is shown when today is one of its days, and the next one is armed. A boot clears
    /// the phone's alarms, so the stored reminders are armed again, as the list does on show.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class AlarmReceiver : BroadcastReceiver
    {
        internal static readonly string CHANNEL_ID = "my_notification_channel";

        public override void OnReceive(Context context, Intent intent)
        {
            //-- AL REINICIAR EL TELÉFONO SE VUELVEN A CREAR LAS ALARMAS GUARDADAS --//
            if (Intent.ActionBootCompleted.Equals(intent.Action) || Intent.ActionLockedBootCompleted.Equals(intent.Action))
            {
                foreach (Modelo.Notificacion notificacion in new AccesoDatosSqLite().ObtenerListadoNotificaciones())
                {
                    crearAlarma(context, notificacion.TipoNotificacion, diasAlarma(notificacion.RepetirDias), notificacion.Hora, int.Parse(notificacion.IdsAlarmas));
                }
                return;
            }

            string title = intent.GetStringExtra("Title");
            string dia = intent.GetStringExtra("Dia");
            int idAlarma = int.Parse(intent.GetStringExtra("IdAlarma"));

            //-- SOLO SE AVISA SI HOY ES UNO DE LOS DÍAS DEL RECORDATORIO --//
            // "Dia" holds Java weekday numbers (Sunday = 1) separated by ";", or a single number:
            // "2;6;" is Monday and Friday.
            Java.Util.Calendar hoy = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);
            if (dia.Split(';').Contains(hoy.Get(Java.Util.CalendarField.DayOfWeek).ToString()))
            {
                mostrarNotificacion(context, title, "ENTRADA trabajo".Equals(title) ? intent.GetStringExtra("Body") : intent.GetStringExtra("Body2"), idAlarma);
            }

            // The next alarm keeps the request code, so deleting the reminder still cancels it.
            crearAlarma(context, title, dia, intent.GetStringExtra("Hora"), idAlarma);
        }

        /// <summary>
        /// Maps the stored day codes to Java weekday numbers, as the list does: "Lu;Do;" gives "1;2;".
        /// </summary>
        private static string diasAlarma(string repetirDias)
        {
            string[] codigos = { "Do", "Lu", "Ma", "Mi", "Ju", "Vi", "Sa" };
            string day = "";
            for (int i = 0; i < codigos.Length; i++)
            {
                if (repetirDias.Contains(codigos[i]))
                    day += (i + 1) + ";";
            }
            return day;
        }

        /// <summary>
        /// Arms one alarm for the next time the clock shows hora ("HH:mm"), today or tomorrow.
        /// </summary>
        private static void crearAlarma(Context context, string title, string day, string hora, int idAlarma)
        {
            AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            Intent intent = new Intent(context, typeof(AlarmReceiver));
            intent.PutExtra("Title", title);
            intent.PutExtra("Body", "Recuerde registrar su entrada al centro de trabajo");
            intent.PutExtra("Body2", "Recuerde registrar su salida al centro de trabajo");
            intent.PutExtra("Dia", day);
            intent.PutExtra("Hora", hora);
            intent.PutExtra("IdAlarma", idAlarma.ToString());
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, idAlarma, intent, PendingIntentFlags.Mutable);

            Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);
            calendar.Set(calendar.Get(Java.Util.CalendarField.Year), calendar.Get(Java.Util.CalendarField.Month), calendar.Get(Java.Util.CalendarField.Date),
                         int.Parse(hora.Split(':')[0]), int.Parse(hora.Split(':')[1]), 0);
            if (calendar.CompareTo(Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default)) <= 0)
            {
                calendar.Add(Java.Util.CalendarField.DayOfYear, 1);
            }

            alarmManager.SetAlarmClock(new AlarmManager.AlarmClockInfo(calendar.TimeInMillis, pendingIntent), pendingIntent);
        }

        private static void mostrarNotificacion(Context context, string title, string body, int idAlarma)
        {
            var notificationBuilder = new NotificationCompat.Builder(context, CHANNEL_ID)
                .SetContentTitle(title)
                .SetSmallIcon(Resource.Drawable.Ic_notification)
                .SetContentText(body)
                .SetAutoCancel(true);

            var notificationManager = NotificationManager.FromContext(context);

            // Notification channels exist only from API 26.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "MiviLix Notifications", NotificationImportance.Max);
                notificationBuilder.SetChannelId(CHANNEL_ID);
                notificationManager.CreateNotificationChannel(channel);
            }

            // Each reminder has its own id, so two reminders showing do not replace each other.
            notificationManager.Notify(idAlarma, notificationBuilder.Build());
        }
    }
}
