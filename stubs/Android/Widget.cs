// Stand-in for Android.Widget, Android.Text and Material's text field of Mono.Android and its
// bindings: called members only.
using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public enum ToastLength { Short = 0 }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        string text = "";
        public virtual string Text { get => text; set { text = value ?? ""; RaiseTextChanged(); } }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public virtual float TextSize { get; set; } = 14;
        public string Error { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Graphics.Color TextColor { get; private set; }
        public void SetTextColor(Android.Graphics.Color color) => TextColor = color;
        /// <summary>
        /// This is ignored, so the text stays as set, while Android shows it in capitals.
        /// </summary>
        public void SetAllCaps(bool allCaps) { }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        /// <summary>
        /// This does nothing; Android moves the cursor and throws for an index past the end of the
        /// text.
        /// </summary>
        public void SetSelection(int index) { }
    }
    public partial class Button : TextView { public Button(Context context) : base(context) { } }

    public partial class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public partial class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }
    public partial class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }
    public partial class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public partial class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }
    public partial class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }
    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public int ImageResource { get; private set; }
        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public partial class Toast : Java.Lang.Object
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => Phone.Toasts.Add(text);
    }
}

namespace Java.Lang
{
    public interface ICharSequence { }
    public partial class String : ICharSequence { }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static partial class Html
    {
        class Spanned : Java.Lang.Object, ISpanned
        {
            public string Text;
            public override string ToString() => Text;
        }
        /// <summary>
        /// Tags are only stripped: entities such as &amp;amp; stay as written, where Android
        /// decodes them.
        /// </summary>
        public static ISpanned FromHtml(string source) => new Spanned { Text = Regex.Replace(source, "<[^>]*>", "") };
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Google.Android.Material.TextField
{
    public partial class TextInputLayout : global::Android.Widget.LinearLayout
    {
        public TextInputLayout(global::Android.Content.Context context) : base(context) { }
    }
}
