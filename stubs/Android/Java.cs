// Stand-in for the Java interop types of Mono.Android (Java.Lang, Java.IO): called members only.
using System;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public Class Class => new Class(GetType());
        /// <summary>
        /// Dispose is empty here, while Mono.Android releases the Java peer.
        /// </summary>
        public virtual void Dispose() { }
    }

    public partial class Class : Object
    {
        readonly Type type;
        public Class(Type type) { this.type = type; }
        public string SimpleName => type.Name;
    }

    public partial class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }
}

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = path; }
        public string AbsolutePath { get; }
    }
}
