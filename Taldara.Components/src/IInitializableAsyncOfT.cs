using System.Threading.Tasks;

namespace Taldara.Components
{
	/// <summary>
	/// A page or view model that loads its data after it has been created, from the arguments
	/// that navigation hands on.
	/// </summary>
	public interface IInitializableAsync<TParam>
	{
		Task InitializeAsync(params TParam[] param);
	}
}
