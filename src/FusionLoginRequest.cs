/*
 * Fusion login call carrying an access token, an info string and a version, using the same host
 * and app key as Fusion init.
 */
namespace ZalroRio
{
	internal class FusionLoginRequest : BaseRequest
	{
		public string access_token { get; set; }

		public string info { get; set; }

		public string ver { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.FUSION_HOST + Constant.API.FUSION_LOGIN;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.FUSION_APP_KEY;
		}
	}
}
