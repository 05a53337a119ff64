/*
 * A Style resource class that calls ResourceIdManager.UpdateIdValues from its static constructor
 * on first use, and cannot be instantiated.
 */
#pragma warning disable 1591

namespace MiviLix.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
