/*
 * Receives Firebase Cloud Messaging messages and turns each one into a local notification that
 * opens MainActivity. A message with a notification payload shows its body as plain text. A
 * data-only message is built from named data keys, with chosen words in bold and an action button;
 * when the action is "URL", the link is passed to MainActivity as extras. Both paths post with id
 * 0 on one channel, so each new message replaces the one shown before. New registration tokens are
 * stored in Auxiliar.tokenGlobal.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Util;
using AndroidX.Core.App;
using Firebase.Iid;
using Firebase.Messaging;
using System.Text;

namespace MiviLix.Droid
{
    [Service(Enabled = true, Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" }), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseService : FirebaseMessagingService
    {
        // Used by both builders and by the channel created on Android 8 and later; the builder and
        // the channel must use the same id.
        internal static readonly string CHANNEL_ID = "my_notification_channel";
        const string TAG = "MyFirebaseIIDService";

        public override void OnMessageReceived(RemoteMessage message)
        {
            Log.Debug(TAG, "From: " + message.From);

            // Messages without a notification payload go to the data-driven path, which reads its
            // text from message.Data.
            if (message.GetNotification() != null)
            {
                Log.Debug(TAG, "Notification Message Body: " + message.GetNotification().Body);
                SendNotification(message.GetNotification().Body);
            }
            else
            {
                SendNotificationWithAction(message);
            }
        }

        void SendNotification(string messageBody)
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);

            // From Android 12 a PendingIntent must declare its mutability, so Immutable is used
            // there; older versions use OneShot. UpdateCurrent is added in both cases so that a
            // matching existing PendingIntent takes the new extras.
            PendingIntentFlags pendingIntentFlags = 0;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                pendingIntentFlags = PendingIntentFlags.Immutable;
            }
            else
            {
                pendingIntentFlags = PendingIntentFlags.OneShot;
            }

            // From Lollipop on, the dedicated notification icon replaces the app icon.
            int icon = Resource.Drawable.Icon;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                icon = Resource.Drawable.Ic_notification;
            }

            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, pendingIntentFlags | PendingIntentFlags.UpdateCurrent);

            var notificationBuilder = new NotificationCompat.Builder(this, CHANNEL_ID)
                .SetContentTitle("Información")
                .SetSmallIcon(icon)
                .SetContentText(messageBody)
                .SetAutoCancel(true)
                .SetShowWhen(false)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(messageBody))
                .SetContentIntent(pendingIntent);

            var notificationManager = NotificationManager.FromContext(this);

            // Runs on every message; creating a channel that already exists with the same id does
            // not reset the user's settings for it.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "MiviLix Notifications", NotificationImportance.Max);
                notificationBuilder.SetChannelId(CHANNEL_ID);
                notificationManager.CreateNotificationChannel(channel);
            }

            // Fixed id 0, so this replaces any notification already shown by either method.
            notificationManager.Notify(0, notificationBuilder.Build());
        }

        void SendNotificationWithAction(RemoteMessage message)
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ClearTop);

            var notificationBuilder = new NotificationCompat.Builder(this, CHANNEL_ID);

            // These values come from the data payload that the server sends; "Url" is read only
            // when ActionButton is "URL".
            string title = message.Data["NewTitle"].ToString();
            string actionMsg = message.Data["ActionMsg"].ToString();
            string boldText = message.Data["BoldText"].ToString();
            string actionButton = message.Data["ActionButton"].ToString();
            string buttonName = message.Data["NameButton"].ToString();

            string urlAbierto = "";

            if (actionButton.Equals("URL"))
            {
                urlAbierto = message.Data["Url"].ToString();
                intent.PutExtra("ACCION_NOTIFICATION", "URL");
                intent.PutExtra("URL", urlAbierto);
            }

            PendingIntentFlags pendingIntentFlags = 0;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                pendingIntentFlags = PendingIntentFlags.Immutable;
            }
            else
            {
                pendingIntentFlags = PendingIntentFlags.OneShot;
            }

            // This same PendingIntent serves both the body tap and the action button, so both open
            // MainActivity with the same extras.
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, pendingIntentFlags | PendingIntentFlags.UpdateCurrent);

            // BoldText lists phrases separated by "###". Each non-empty phrase is wrapped in <b>
            // tags wherever it appears in actionMsg; empty pieces, such as those from a leading or
            // trailing "###", are skipped. For example, "hoy###10:00" turns "Cita hoy a las 10:00"
            // into "Cita <b>hoy</b> a las <b>10:00</b>".
            string[] palabrasNegrita = boldText.Split("###");

            int icon = Resource.Drawable.Icon;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                icon = Resource.Drawable.Ic_notification;
            }

            for (int i = 0; i < palabrasNegrita.Length; i++)
            {
                if (palabrasNegrita[i].Length > 0)
                {
                    StringBuilder fraseNegrita = new StringBuilder();
                    fraseNegrita.Append("<b>");
                    fraseNegrita.Append(palabrasNegrita[i]);
                    fraseNegrita.Append("</b>");

                    actionMsg = actionMsg.Replace(palabrasNegrita[i], fraseNegrita.ToString());
                }
            }

            var bigTextStyle = new NotificationCompat.BigTextStyle();
            // Html.FromHtml turns the inserted tags into bold spans, both in the expanded text and
            // in the collapsed text below.
            bigTextStyle.BigText(Html.FromHtml(actionMsg));

            // The action button is labelled with NameButton and uses the call icon, whatever
            // ActionButton says.
            notificationBuilder.SetContentTitle(title)
                .SetSmallIcon(icon)
                .SetContentText(Html.FromHtml(actionMsg))
                .SetAutoCancel(true)
                .SetShowWhen(false)
                .SetStyle(bigTextStyle)
                .SetContentIntent(pendingIntent)
                .AddAction(Resource.Drawable.icono_llamar, buttonName, pendingIntent);

            var notificationManager = NotificationManager.FromContext(this);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "MiviLix Notifications", NotificationImportance.Max);
                notificationBuilder.SetChannelId(CHANNEL_ID);
                notificationManager.CreateNotificationChannel(channel);
            }

            notificationManager.Notify(0, notificationBuilder.Build());
        }

        // Called when Firebase issues a new registration token.
        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);
            SendRegistrationToServer(token);
        }

        // Only keeps the token in the static Auxiliar.tokenGlobal; nothing in this class sends it
        // elsewhere.
        void SendRegistrationToServer(string token)
        {
            Auxiliar.tokenGlobal = token;
        }
    }
}
