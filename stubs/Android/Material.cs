// Stand-in for Google.Android.Material's bottom navigation: called members only.
using System;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
    public partial class BottomNavigationView : global::Android.Widget.FrameLayout, IMenuHolder
    {
        public BottomNavigationView(Context context) : base(context) { }
        public IMenu Menu { get; } = new Menu();
        public event EventHandler<Google.Android.Material.Navigation.NavigationBarView.ItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>Selecting an item (a tap, or setting it) tells the listener and checks it.</summary>
        public int SelectedItemId
        {
            get => ((Menu)Menu).Items.FirstOrDefault(i => i.IsChecked)?.ItemId ?? 0;
            set => Select(Menu.FindItem(value));
        }

        internal void Select(IMenuItem item)
        {
            var e = new Google.Android.Material.Navigation.NavigationBarView.ItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, e);
            if (e.Handled) item.SetChecked(true);
        }
    }
}
