#pragma warning disable 1591

namespace IxnoVan.Droid
{
	// Aapt automatically generated file...
	//
	// DO NOT MODIFY
	// ------------------------------------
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
