using Android.App;
using Android.Content;

namespace MiviLix.Droid
{
    /// <summary>
    /// Receives the reminder alarms and the boot actions.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
        }
    }
}
