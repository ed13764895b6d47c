/*
 * LeNiu login reply holding a user id, an account name and a token, all as strings.
 */
namespace ZalroRio
{
	internal class LeniuLoginResponse
	{
		public string uid { get; set; }

		public string account { get; set; }

		public string token { get; set; }
	}
}
