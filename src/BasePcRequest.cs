namespace ZalroRio
{
	/// <summary>
	/// A request to the PC host.
	/// </summary>
	internal abstract class BasePcRequest : BaseRequest
	{
	}
}
