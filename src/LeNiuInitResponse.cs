/*
 * LeNiu init reply, same shape as Fusion's: an access token and the server time as strings.
 */
namespace ZalroRio
{
	internal class LeNiuInitResponse
	{
		public string access_token { get; set; }

		public string current_time { get; set; }
	}
}
