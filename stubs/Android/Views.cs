// Stand-in for Android.Views and Android.Views.InputMethods of Mono.Android: called members only.
// Views keep their state (text, visibility, enabled, tag, background...), so the device can show it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
    }

    public interface IBinder { }

    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { Context = context; }

        public Android.Content.Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public int BackgroundResource { get; private set; }
        /// <summary>
        /// Always null here; Android gives the window's token once the view is attached to a
        /// window.
        /// </summary>
        public IBinder WindowToken => null;

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        internal bool HasTouch => Touch != null;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void RaiseTouch(MotionEventActions action) => Touch?.Invoke(this, new TouchEventArgs(true, new MotionEvent(action)));

        public virtual void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        /// <summary>
        /// Padding is dropped here; Android keeps it and lays the view out with it.
        /// </summary>
        public virtual void SetPadding(int left, int top, int right, int bottom) { }

        /// <summary>
        /// An unset Id is -1, so asking for -1 returns a view that has no id, where Android returns
        /// null for that value.
        /// </summary>
        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public override string ToString()
        {
            string name = Id > 0 ? AppRes.Name("Id", Id) : null;
            return GetType().FullName + "{" + GetHashCode().ToString("x") + (Visibility == ViewStates.Visible ? " V" : " G") + (Enabled ? "E" : ".") + " #" + Id.ToString("x") + (name != null ? " app:id/" + name : "") + "}";
        }

        public partial class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public partial class FocusChangeEventArgs : EventArgs { }
    }

    public partial class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Android.Content.Context context) : base(context) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];
        /// <summary>
        /// There is no check that the child already has a parent; Android throws in that case.
        /// </summary>
        public virtual void AddView(View child) { child.Parent = this; Children.Add(child); }
        public virtual void RemoveView(View child) { child.Parent = null; Children.Remove(child); }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children) { var v = c.FindViewById(id); if (v != null) return v; }
            return null;
        }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Android.Content.Context context;
        public LayoutInflater(Android.Content.Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string file = AppRes.File("layout", AppRes.Name("Layout", resource));
            View view = Build(XDocument.Load(file).Root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly XNamespace app = "http://schemas.android.com/apk/res-auto";

        View Build(XElement e)
        {
            string tag = e.Name.LocalName;
            string simple = tag.Substring(tag.LastIndexOf('.') + 1);
            // A tag that names no known view class becomes a plain ViewGroup or View, depending on
            // whether it has children; Android's inflater throws instead.
            Type type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == simple && typeof(View).IsAssignableFrom(t))
                ?? (e.HasElements ? typeof(ViewGroup) : typeof(View));
            var view = (View)Activator.CreateInstance(type, context);
            string id = (string)e.Attribute(android + "id");
            if (id != null) view.Id = AppRes.Id("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is Android.Widget.TextView tv)
            {
                tv.Text = (string)e.Attribute(android + "text") ?? "";
                tv.Hint = (string)e.Attribute(android + "hint");
            }
            if ((string)e.Attribute(android + "visibility") is string vis)
                view.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((string)e.Attribute(android + "enabled") == "false") view.Enabled = false;
            if (view is Android.Widget.CompoundButton cb && (string)e.Attribute(android + "checked") == "true") cb.Checked = true;
            if (view is IMenuHolder holder && (string)e.Attribute(app + "menu") is string menu)
                new MenuInflater(context).Inflate(AppRes.Id("Menu", menu.Substring(menu.IndexOf('/') + 1)), holder.Menu);
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Build(child));
            return view;
        }
    }

    /// <summary>A view that shows a menu from its layout's app:menu (bottom navigation).</summary>
    internal interface IMenuHolder { IMenu Menu { get; } }

    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsChecked { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetChecked(bool check);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    internal partial class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal Menu Owner;
        public int ItemId { get; set; }
        public string TitleFormatted { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsChecked { get; set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetChecked(bool check)
        {
            // Checking an item unchecks every other item of its menu, whatever its group; Android
            // does this only within an exclusive checkable group.
            if (check) foreach (var i in Owner.Items) i.IsChecked = false;
            IsChecked = check;
            return this;
        }
    }

    internal partial class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Android.Content.Context context) { }

        public void Inflate(int menuRes, IMenu menu)
        {
            var m = (Menu)menu;
            foreach (var item in XDocument.Load(AppRes.File("menu", AppRes.Name("Menu", menuRes))).Root.Elements("item"))
            {
                string id = (string)item.Attribute(XNamespace.Get("http://schemas.android.com/apk/res/android") + "id");
                m.Items.Add(new MenuItem { Owner = m, ItemId = AppRes.Id("Id", id.Substring(id.IndexOf('/') + 1)), TitleFormatted = (string)item.Attribute(XNamespace.Get("http://schemas.android.com/apk/res/android") + "title") });
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { }

    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}
