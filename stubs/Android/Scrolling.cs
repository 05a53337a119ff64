// Stand-in for Android.Widget.AbsListView's scrolling, View.Top and SwipeRefreshLayout's colours:
// called members only. The device does not scroll, so a list shows its first row at the top.
using System;
using Android.Content;

namespace Android.Widget
{
    public partial class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }
        public int FirstVisiblePosition => 0;
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public partial class ScrollStateChangedEventArgs : EventArgs { }
    }
}

namespace Android.Views
{
    public partial class View { public int Top => 0; }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout
    {
        internal int[] ColorScheme;
        public void SetColorSchemeColors(params int[] colors) { ColorScheme = colors; }
    }
}
