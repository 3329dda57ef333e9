namespace Taldara.Components.ApplicationDeployment
{
	/// <summary>
	/// The name, version and build of the installed app.
	/// </summary>
	public interface IApplicationDetails
	{
		string GetApplicationName();

		string GetVersionNumber();

		string GetBuildNumber();
	}
}
