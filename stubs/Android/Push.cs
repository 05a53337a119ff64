// Stand-in for Google's push service as the app meets it: Firebase.Messaging's
// FirebaseMessagingService and RemoteMessage, Firebase.Iid's instance id, and Android.App's
// services. The device delivers a message or a token refresh to the app's services, made as the
// platform makes them, on a worker thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using StandIn;

namespace Android.App
{
    public partial class Service : Android.Content.ContextWrapper { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }
}

namespace Firebase.Messaging
{
    public partial class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;
        internal RemoteMessage(Notification notification, IDictionary<string, string> data) { this.notification = notification; Data = data; }

        public string From => "MiviLix";
        public IDictionary<string, string> Data { get; }
        public Notification GetNotification() => notification;

        public partial class Notification : Java.Lang.Object
        {
            public string Body { get; internal set; }
        }
    }

    public partial class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }
}

namespace Firebase.Iid
{
    public partial class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Token => Phone.Token;
    }

    public partial class FirebaseInstanceIdService : Android.App.Service
    {
        public virtual void OnTokenRefresh() { }
    }
}

namespace StandIn
{
    public static partial class Phone
    {
        /// <summary>A push message: a notification part when it has a body, otherwise data only.</summary>
        public static void Push(string body, IDictionary<string, string> data)
        {
            var message = new Firebase.Messaging.RemoteMessage(body != null ? new Firebase.Messaging.RemoteMessage.Notification { Body = body } : null, data);
            ToServices<Firebase.Messaging.FirebaseMessagingService>(s => s.OnMessageReceived(message));
        }

        /// <summary>Google gives the device a new token and tells the app's services.</summary>
        public static void RefreshToken()
        {
            System.IO.File.Delete(System.IO.Path.Combine(DataDir, "push-token"));
            string token = Token;
            ToServices<Firebase.Messaging.FirebaseMessagingService>(s => s.OnNewToken(token));
            ToServices<Firebase.Iid.FirebaseInstanceIdService>(s => s.OnTokenRefresh());
        }

        static void ToServices<T>(Action<T> call) where T : Android.App.Service
        {
            foreach (var type in AppRes.AppAssembly.GetTypes().Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract))
                Ui.Background(() =>
                {
                    try { call((T)Activator.CreateInstance(type)); }
                    catch (Exception e) { Ui.LastError = e; }
                    return 0;
                });
        }
    }
}
