// Stand-in for AndroidX.AppCompat's AlertDialog and the dialog setters and window of Mono.Android:
// called members only. It is shown and recorded like the platform's dialogs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public partial class AlertDialog : Android.App.Dialog
    {
        AlertDialog(Context context) : base(context) { }

        public partial class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            View view;
            bool cancelable = true;
            readonly List<(string, EventHandler<DialogClickEventArgs>)> buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context) { this.context = context; }
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, handler)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, handler)); return this; }

            public AlertDialog Create()
            {
                var d = new AlertDialog(context) { Title = title, Message = message, View = view, Cancelable = cancelable };
                d.Buttons.AddRange(buttons);
                return d;
            }

            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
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
