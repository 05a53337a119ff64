// Stand-in for Android.Views.View's touch listener and selected state of Mono.Android: called
// members only. A listener set on a view hears its touches, as the Touch event does.
namespace Android.Views
{
    public partial class View
    {
        public virtual bool Selected { get; set; }

        public void SetOnTouchListener(IOnTouchListener l) => Touch += (sender, e) => e.Handled = l.OnTouch(this, e.Event);

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }
}
