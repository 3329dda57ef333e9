namespace Taldara.Components.Utilities
{
	/// <summary>
	/// Holds the app's client credential.
	/// </summary>
	public interface IBarn
	{
		string GetStructure();
	}
}
