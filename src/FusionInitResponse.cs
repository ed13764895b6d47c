/*
 * Shape of the Fusion init reply: an access token and the server's current time, both kept as
 * strings.
 */
namespace ZalroRio
{
	internal class FusionInitResponse
	{
		public string access_token { get; set; }

		public string current_time { get; set; }
	}
}
