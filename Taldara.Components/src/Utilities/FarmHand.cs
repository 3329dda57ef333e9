namespace Taldara.Components.Utilities
{
	/// <summary>
	/// Stand-in: the key that the barn holds is hidden from a reader of the code, and it is not
	/// decoded here; the barn's structure is handed on as it is.
	/// </summary>
	public class FarmHand : IFarmHand
	{
		public virtual string Manage(IBarn barn, IBarnLog barnLog)
		{
			return barn?.GetStructure();
		}
	}
}
