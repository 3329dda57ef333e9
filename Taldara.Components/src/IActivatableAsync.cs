using System.Threading.Tasks;

namespace Taldara.Components
{
	/// <summary>
	/// A view model that refreshes itself each time its screen is shown again.
	/// </summary>
	public interface IActivatableAsync
	{
		Task ActivateAsync();
	}
}
