// Stand-in for Android.Content.Intent's string extras of Mono.Android: called members only.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public string GetStringExtra(string name) => Extras.TryGetValue(name, out object value) ? value as string : null;
    }
}
