// Stand-in for AndroidX.AppCompat's AlertDialog and the dialog setters and window of Mono.Android:
// called members only. It is shown and recorded like the platform's dialogs.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public partial class AlertDialog : Android.App.Dialog
    {
        AlertDialog(Context context) : base(context) { }

        public partial class Builder : StandIn.DialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(text, handler);
        }
    }
}

namespace Android.App
{
    public partial class Dialog
    {
        public Android.Views.Window Window { get; } = new Android.Views.Window();
        public void SetTitle(string title) => Title = title;
    }

    public partial class AlertDialog
    {
        public void SetMessage(string message) => Message = message;
    }
}

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        public void SetLayout(int width, int height) { }
    }
}
