namespace Taldara.Components.Utilities
{
	/// <summary>
	/// The text that goes with a barn.
	/// </summary>
	public interface IBarnLog
	{
		string GetLog();
	}
}
