// Stand-in for Android.App of Mono.Android and AndroidX.AppCompat / Fragment activities: called
// members only. The lifecycle is real: a start creates, starts and resumes the new activity and
// stops the previous one; Finish pauses, stops and destroys it and resumes the one below.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public partial class Application : ContextWrapper
    {
        static Application instance;
        public static Context Context => instance ?? (instance = new Application());
    }

    public partial class Activity : ContextWrapper
    {
        internal View ContentView;
        internal bool Resumed, Started, Destroyed;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        /// <summary>
        /// The lifecycle callbacks do nothing in this stub. On Android, each override must call its
        /// base, which does platform work, and skipping that call throws SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        internal IMenu OptionsMenu;
        internal virtual IEnumerable<AndroidX.Fragment.App.Fragment> MenuFragments => Enumerable.Empty<AndroidX.Fragment.App.Fragment>();
        internal virtual void ResumeFragments() { }
        internal virtual void PauseFragments() { }

        public void InvalidateOptionsMenu()
        {
            var menu = new Menu();
            OnCreateOptionsMenu(menu);
            foreach (var f in MenuFragments) f.OnCreateOptionsMenu(menu, MenuInflater);
            OptionsMenu = menu;
        }

        /// <summary>A tap on an options menu item: the activity first, then its fragments.</summary>
        internal void SelectOptionsItem(IMenuItem item)
        {
            if (!OnOptionsItemSelected(item))
                foreach (var f in MenuFragments.ToList()) if (f.OnOptionsItemSelected(item)) break;
        }

        internal void Resume() { Resumed = true; OnResume(); ResumeFragments(); }
        internal void Pause() { Resumed = false; PauseFragments(); OnPause(); }

        public virtual void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action) { if (Ui.IsUiThread) action(); else Ui.Post(action); }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Ui.Post(Close);
        }

        internal static void Launch(Intent intent) => Ui.Post(() =>
        {
            var previous = Phone.Current;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            if (previous != null && previous.Resumed) previous.Pause();
            Phone.Activities.Add(activity);
            activity.OnCreate(null);
            activity.Started = true; activity.OnStart();
            activity.Resume();
            activity.InvalidateOptionsMenu();
            if (previous != null && !previous.Destroyed && previous.Started)
            {
                previous.Started = false; previous.OnStop();
                if (previous.GetType().GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.NoHistory)) previous.Close();
            }
        });

        internal void Close()
        {
            if (Destroyed) return;
            bool top = Phone.Current == this;
            if (Resumed) Pause();
            Phone.Activities.Remove(this);
            Phone.Dialogs.RemoveAll(d => d.Owner == this);
            var below = Phone.Current;
            if (top && below != null && !below.Resumed)
            {
                if (!below.Started) { below.Started = true; below.OnStart(); }
                below.Resume();
            }
            if (Started) { Started = false; OnStop(); }
            Destroyed = true;
            OnDestroy();
        }
    }

    public partial class Dialog : Java.Lang.Object
    {
        internal readonly Activity Owner;
        internal string Title, Message;
        internal View View;
        internal readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();
        internal bool Cancelable = true;

        public Dialog(Context context) { Owner = context as Activity; }

        public bool IsShowing => Phone.Dialogs.Contains(this);
        public virtual void Show() { if (!IsShowing) Phone.Dialogs.Add(this); }
        public virtual void Dismiss() => Phone.Dialogs.Remove(this);
    }

    public partial class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }

        public partial class Builder : DialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, c => new AlertDialog(c)) { }
        }
    }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// The indeterminate argument is ignored here. On Android, it sets whether the dialog's
        /// progress is indeterminate.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var d = new ProgressDialog(context) { Title = title, Message = message, Cancelable = false };
            d.Show();
            return d;
        }
    }
}

namespace StandIn
{
    /// <summary>What the platform's and AppCompat's AlertDialog builders share: each gathers a
    /// dialog's title, message, view and buttons, and makes a new dialog of its kind on Create.</summary>
    public abstract class DialogBuilder<TBuilder, TDialog> : Java.Lang.Object
        where TBuilder : DialogBuilder<TBuilder, TDialog> where TDialog : Android.App.Dialog
    {
        readonly Context context;
        readonly Func<Context, TDialog> make;
        string title, message;
        View view;
        bool cancelable = true;
        readonly List<(string, EventHandler<DialogClickEventArgs>)> buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        protected DialogBuilder(Context context, Func<Context, TDialog> make) { this.context = context; this.make = make; }

        protected TBuilder AddButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add((text, handler)); return (TBuilder)this; }

        public TBuilder SetTitle(string title) { this.title = title; return (TBuilder)this; }
        public TBuilder SetMessage(string message) { this.message = message; return (TBuilder)this; }
        public TBuilder SetView(View view) { this.view = view; return (TBuilder)this; }
        public TBuilder SetCancelable(bool cancelable) { this.cancelable = cancelable; return (TBuilder)this; }
        /// <summary>
        /// Each call here adds another button. On Android, the builder keeps one positive button,
        /// and a second call replaces the first.
        /// </summary>
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(text, handler);

        public TDialog Create()
        {
            TDialog d = make(context);
            d.Title = title; d.Message = message; d.View = view; d.Cancelable = cancelable;
            d.Buttons.AddRange(buttons);
            return d;
        }

        public TDialog Show() { TDialog d = Create(); d.Show(); return d; }
    }
}

namespace Android.Content
{
    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : Android.App.Activity { }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity { }
}
