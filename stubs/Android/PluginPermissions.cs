// Stand-in for Plugin.Permissions: called members only. Its requests are answered at once by the
// device (see Permissions.cs), so a forwarded result has nothing left to complete.
namespace Plugin.Permissions
{
    public partial class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }
}
