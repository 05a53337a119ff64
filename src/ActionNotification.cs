using System;
using Android.App;
using Android.Content;
using Android.Net;
using AndroidX.AppCompat.App;

namespace MiviLix.Droid
{
    [Activity (Exported = false, ScreenOrientation =Android.Content.PM.ScreenOrientation.Portrait, ExcludeFromRecents =true, ResizeableActivity = false, MultiProcess = false)]
    public class ActionNotification : AppCompatActivity
    {
        /// <summary>
        /// Runs when a tapped notification opens this activity. Only the exact action value "URL"
        /// leads anywhere; either way the activity then closes.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //-- OBTENGO DE BUNDLE LOS DATOS PARA EJECUTAR CORRECTAMENTE LA ACCION --//
            string action = Intent.GetStringExtra("ACCION_NOTIFICATION");

            //-- REDIRECCION A LA URL PASADA COMO PARAMETRO EN LA NOTIFICACION --//
            if (!string.IsNullOrEmpty(action) && action.Equals("URL"))
            {
                Intent intent = new Intent(Intent.ActionView);
                // The link is read from the "URL" extra of the same intent and handed to whichever
                // app handles viewing it.
                intent.SetData(Android.Net.Uri.Parse(Intent.GetStringExtra("URL").ToString()));
                StartActivity(intent);
            }
            Finish();
        }
    }
}
