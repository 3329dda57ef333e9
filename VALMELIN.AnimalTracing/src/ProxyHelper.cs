/*
 * Declares a public class that has no members, state or behavior.
 */
namespace VALMELIN.AnimalTracing
{
	public class ProxyHelper
	{
	}
}
