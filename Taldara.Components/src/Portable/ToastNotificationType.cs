namespace Taldara.Components.Portable
{
	/// <summary>
	/// Kind of a toast message.
	/// </summary>
	public enum ToastNotificationType
	{
		Info,
		Error
	}
}
