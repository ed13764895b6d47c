/*
 * Fusion login reply holding a union user id, login token, account name and an ext string, all as
 * text.
 */
namespace ZalroRio
{
	internal class FusionLoginResponse
	{
		public string union_uid { get; set; }

		public string login_token { get; set; }

		public string account { get; set; }

		public string ext { get; set; }
	}
}
