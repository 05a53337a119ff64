// Stand-in for Google.Android.Material's bottom navigation: called members only.
using System;
using Android.Content;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : global::Android.Widget.FrameLayout, IMenuHolder
    {
        public BottomNavigationView(Context context) : base(context) { }
        public IMenu Menu { get; } = new Menu();
    }
}
