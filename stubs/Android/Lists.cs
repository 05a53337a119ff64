// Stand-in for Android.Widget's lists and date picker, AndroidX DialogFragment and ContextCompat's
// colours: called members only. A list shows what its adapter gives for each position; a picked
// date goes to the picker's listener.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public abstract partial class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public partial class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// The view passed is a new one from the adapter's GetView with no convertView, not the row
        /// on screen that Android passes.
        /// </summary>
        internal void RaiseItemClick(int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Adapter.GetView(position, null, this), position, Adapter.GetItemId(position)));
    }

    public partial class DatePicker : FrameLayout { public DatePicker(Context context) : base(context) { } }

    public partial class TextView
    {
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        internal void RaiseTextChanged() => TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(Text));
    }
}

namespace Android.Text
{
    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.App
{
    public partial class DatePickerDialog : AlertDialog
    {
        internal readonly IOnDateSetListener Listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            Listener = listener;
            Title = "Fecha: " + new DateTime(year, month + 1, dayOfMonth).ToString("yyyy-MM-dd");
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }
}

namespace AndroidX.Fragment.App
{
    public partial class DialogFragment : Fragment
    {
        /// <summary>
        /// Returns null, unlike AndroidX, which makes a plain dialog, so Show then shows nothing.
        /// </summary>
        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => null;

        /// <summary>
        /// Runs OnCreate and OnCreateDialog at once and shows the dialog, where AndroidX commits a
        /// fragment transaction that does this later; the tag is ignored.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Host;
            OnCreate(null);
            var dialog = OnCreateDialog(null);
            dialog?.Show();
        }
    }
}

namespace AndroidX.Core.Content
{
    public static partial class ContextCompat
    {
        public static int GetColor(Context context, int id) =>
            Android.Graphics.Color.ParseColor(AppRes.Value("color", AppRes.Name("Color", id))).ToArgb();
    }
}
