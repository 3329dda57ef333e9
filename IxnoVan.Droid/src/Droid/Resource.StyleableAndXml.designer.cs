#pragma warning disable 1591

namespace IxnoVan.Droid {
	
	
	/// <summary>
	///  A specialized class that contains a Resource ID for each resource
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f0d0000
			public const int image_share_filepaths = 2131755008;
			
			// aapt resource value: 0x7f0d0001
			public const int provider_paths = 2131755009;
			
			// aapt resource value: 0x7f0d0002
			public const int standalone_badge = 2131755010;
			
			// aapt resource value: 0x7f0d0003
			public const int standalone_badge_gravity_bottom_end = 2131755011;
			
			// aapt resource value: 0x7f0d0004
			public const int standalone_badge_gravity_bottom_start = 2131755012;
			
			// aapt resource value: 0x7f0d0005
			public const int standalone_badge_gravity_top_start = 2131755013;
			
			// aapt resource value: 0x7f0d0006
			public const int standalone_badge_offset = 2131755014;
			
			// aapt resource value: 0x7f0d0007
			public const int xamarin_essentials_fileprovider_file_paths = 2131755015;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
