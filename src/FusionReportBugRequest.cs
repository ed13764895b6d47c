/*
 * Bug-report call to the Fusion host that sends an app id, a device and free-text content, under
 * the same Fusion app key as init and login.
 */
namespace ZalroRio
{
	internal class FusionReportBugRequest : BaseRequest
	{
		public string appid { get; set; }

		public string device { get; set; }

		public string content { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.FUSION_HOST + Constant.API.FUSION_REPORT_BUG;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.FUSION_APP_KEY;
		}
	}
}
