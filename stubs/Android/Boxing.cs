// Stand-in for Mono.Android's boxing of an int into a Java.Lang.Object (a Java.Lang.Integer),
// as when a view's Tag is given a number.
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(int value) => new Integer(value);
    }

    public sealed partial class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public static Integer ValueOf(int i) => new Integer(i);
        public override string ToString() => value.ToString();
    }
}
