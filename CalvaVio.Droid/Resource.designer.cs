#pragma warning disable 1591

namespace CalvaVio.Droid
{
	/// <summary>Aapt generated file helper class to provide constants</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource
	{

		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Drawable {
			static Drawable () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Drawable ()
			{
			}
		}

		public partial class Id {
			static Id () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Id ()
			{
			}
		}

		public partial class Style {
			static Style () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Style ()
			{
			}
		}
	}
}
#pragma warning restore 1591
