// Stand-in for Firebase (Messaging) and Google Play services' Tasks: a plain
// stand-in of Google's push service. The token is the device's (made once per data folder).
using System;
using StandIn;

namespace Android.Gms.Tasks
{
    public interface IOnSuccessListener { void OnSuccess(Java.Lang.Object result); }

    public partial class Task : Java.Lang.Object
    {
        internal readonly Java.Lang.Object result;
        internal Task(Java.Lang.Object result) { this.result = result; }
        public Task AddOnSuccessListener(IOnSuccessListener listener)
        {
            Ui.Post(() => listener.OnSuccess(result));
            return this;
        }
    }
}

namespace Firebase
{
    public partial class FirebaseApp : Java.Lang.Object
    {
        public static FirebaseApp InitializeApp(Android.Content.Context context) => new FirebaseApp();
    }
}

namespace Firebase.Messaging
{
    public partial class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        public Android.Gms.Tasks.Task GetToken() => new Android.Gms.Tasks.Task(new Java.Lang.String(Phone.Token));
    }
}
