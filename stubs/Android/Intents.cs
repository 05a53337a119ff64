// Stand-in for the extras of Android.Content.Intent: the values handed to the started activity.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public string GetStringExtra(string name) => Extras.TryGetValue(name, out object value) ? value as string : null;
    }
}
