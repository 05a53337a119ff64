// Stand-in for views that the app builds in code (progress bar, layout parameters), compound
// drawables and the refresh colours of Mono.Android and AndroidX: called members only.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0 }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
    }

    public partial class LinearLayout
    {
        public Orientation Orientation { get; set; }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public partial class TextView
    {
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
    }
}

namespace Android.Views
{
    public partial class View
    {
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
    }

    public partial class ViewGroup
    {
        public partial class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { }
        }
    }
}
