/*
 * On each token refresh, copies the current Firebase Instance ID token into Auxiliar.tokenGlobal,
 * the same field that FirebaseService.OnNewToken writes.
 */
using Android.App;
using Android.Util;
using Firebase.Iid;

namespace MiviLix.Droid
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            Auxiliar.tokenGlobal = FirebaseInstanceId.Instance.Token;
        }
    }
}
