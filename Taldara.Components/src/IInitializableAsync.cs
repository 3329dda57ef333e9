using System.Threading.Tasks;

namespace Taldara.Components
{
	/// <summary>
	/// A page or view model that loads its data after it has been created, without arguments.
	/// </summary>
	public interface IInitializableAsync
	{
		Task InitializeAsync();
	}
}
