// Stand-in for a list's scrolling (AbsListView, View.Top) of Mono.Android and SwipeRefreshLayout's
// colours: called members only. The device does not scroll, so a list stays at its top.
using System;

namespace Android.Widget
{
    public partial class AbsListView
    {
        public partial class ScrollStateChangedEventArgs : EventArgs { }
    }

    public partial class ListView
    {
        public event EventHandler<AbsListView.ScrollStateChangedEventArgs> ScrollStateChanged;
        public int FirstVisiblePosition => 0;
    }
}

namespace Android.Views
{
    public partial class View
    {
        public int Top => 0;
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout
    {
        public void SetColorSchemeResources(params int[] colorResIds) { }
    }
}
