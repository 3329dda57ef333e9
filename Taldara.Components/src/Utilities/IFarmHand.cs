namespace Taldara.Components.Utilities
{
	/// <summary>
	/// Gives the manufacturer key from a barn and its log.
	/// </summary>
	public interface IFarmHand
	{
		string Manage(IBarn barn, IBarnLog barnLog);
	}
}
