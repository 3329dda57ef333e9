using System.Threading.Tasks;

namespace Taldara.Components
{
	/// <summary>
	/// A screen that navigation waits on: DoTaskAsync completes when the screen is done, and
	/// CancelTask ends that wait when the screen is left.
	/// </summary>
	public interface ITaskHandlerAsync
	{
		Task DoTaskAsync();

		void CancelTask();
	}
}
