namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	/// <summary>
	/// Either a result or an error code with its message; NoError counts as no error.
	/// </summary>
	public class OAuthClientResult<T>
	{
		public OAuthClientResult(T result)
		{
			Result = result;
		}

		public OAuthClientResult(OAuthErrorCode errorCode, string errorMessage)
		{
			OAuthErrorCode = errorCode;
			ErrorMessage = errorMessage;
		}

		public T Result { get; }

		public OAuthErrorCode? OAuthErrorCode { get; }

		public string ErrorMessage { get; }

		public bool HasError => OAuthErrorCode.HasValue && OAuthErrorCode != OAuthClient.OAuthErrorCode.NoError;
	}
}
