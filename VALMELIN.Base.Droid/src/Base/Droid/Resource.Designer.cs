#pragma warning disable 1591

namespace VALMELIN.Base.Droid
{
	public partial class Resource
	{
		
		public partial class Style
		{
			
			private Style()
			{
			}
			
		}
	}
}
#pragma warning restore 1591
