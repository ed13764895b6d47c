namespace ZalroRio
{
	/// <summary>
	/// A request to an API host: each one names its URL and the app key it is signed with.
	/// </summary>
	internal abstract class BaseRequest
	{
		public abstract string GetApiUrl();

		public abstract string GetAppKey();
	}
}
