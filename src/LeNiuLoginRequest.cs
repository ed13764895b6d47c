/*
 * LeNiu login call sending an access token with a user name and password, to the LeNiu host under
 * the LeNiu app key.
 */
namespace ZalroRio
{
	internal class LeNiuLoginRequest : BaseRequest
	{
		public string access_token { get; set; }

		public string uname { get; set; }

		public string upass { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.LENIU_HOST + Constant.API.LENIU_LOGIN;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.LENIU_APP_KEY;
		}
	}
}
