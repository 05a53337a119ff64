// Stand-in for AndroidX.Fragment, AndroidX.AppCompat's toolbar, SwipeRefreshLayout and Material's
// navigation bar events: called members only. A committed transaction runs on the UI thread: the
// old fragment of the container is taken down, the new one's view goes into the container, and
// the host's options menu is made again from the activity and its fragments.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
        internal int ContainerId;
        internal View View;
        internal bool Resumed;
        bool hasOptionsMenu;

        public FragmentActivity Activity { get; internal set; }
        public Bundle Arguments { get; set; }
        public bool HasOptionsMenu { get => hasOptionsMenu; set { hasOptionsMenu = value; Activity?.InvalidateOptionsMenu(); } }
        public LayoutInflater LayoutInflater => Activity.LayoutInflater;
        public FragmentManager FragmentManager => Activity.SupportFragmentManager;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        internal void Resume() { if (!Resumed) { Resumed = true; OnResume(); } }
        internal void Pause() { if (Resumed) { Resumed = false; OnPause(); } }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Host;
        internal readonly List<Fragment> Added = new List<Fragment>();
        internal FragmentManager(FragmentActivity host) { Host = host; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> steps = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            steps.Add(() =>
            {
                var host = manager.Host;
                var container = (ViewGroup)host.FindViewById(containerViewId);
                foreach (var old in manager.Added.Where(f => f.ContainerId == containerViewId).ToList())
                {
                    old.Pause(); old.OnStop(); container.RemoveView(old.View); old.OnDestroyView(); old.OnDestroy();
                    manager.Added.Remove(old);
                }
                fragment.Activity = host;
                fragment.ContainerId = containerViewId;
                manager.Added.Add(fragment);
                fragment.OnCreate(null);
                fragment.View = fragment.OnCreateView(host.LayoutInflater, container, null);
                if (fragment.View != null) container.AddView(fragment.View);
                fragment.OnStart();
                if (host.Resumed) fragment.Resume();
                host.InvalidateOptionsMenu();
            });
            return this;
        }

        public int Commit()
        {
            Ui.Post(() => { if (!manager.Host.Destroyed) foreach (var s in steps) s(); });
            // This always returns 0, while AndroidX returns a negative number for a transaction
            // not added to the back stack.
            return 0;
        }
    }

    public partial class FragmentActivity
    {
        FragmentManager fragments;
        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        internal override IEnumerable<Fragment> MenuFragments => SupportFragmentManager.Added.Where(f => f.HasOptionsMenu);
        internal override void ResumeFragments() { foreach (var f in SupportFragmentManager.Added.ToList()) f.Resume(); }
        internal override void PauseFragments() { foreach (var f in SupportFragmentManager.Added.ToList()) f.Pause(); }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public partial class Toolbar : global::Android.Views.ViewGroup { public Toolbar(Context context) : base(context) { } }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity
    {
        /// <summary>
        /// This does nothing here, while AppCompat makes the toolbar the activity's action bar.
        /// </summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout : global::Android.Views.ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        internal void RaiseRefresh() { Refreshing = true; Refresh?.Invoke(this, EventArgs.Empty); }
    }
}

namespace Google.Android.Material.Navigation
{
    public partial class NavigationBarView
    {
        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }
}
