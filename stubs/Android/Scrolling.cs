// Stand-in for the scrolling of Android.Widget.AbsListView and the colours of AndroidX's
// SwipeRefreshLayout: called members only. The device does not scroll, so lists stay at the top.
using System;
using Android.Content;

namespace Android.Views
{
    public partial class View
    {
        public int Top { get; set; }
    }
}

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

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout
    {
        public void SetColorSchemeColors(params int[] colors) { }
        public void SetColorSchemeResources(params int[] colorResIds) { }
    }
}
