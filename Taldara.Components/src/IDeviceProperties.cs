namespace Taldara.Components
{
	/// <summary>
	/// The device the app runs on.
	/// </summary>
	public interface IDeviceProperties
	{
		string OperatingSystem { get; }

		string OperatingSystemVersion { get; }

		string Manufacturer { get; }

		string Model { get; }
	}
}
