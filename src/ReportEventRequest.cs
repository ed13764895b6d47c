/*
 * Reports one event to the PC host under the PC app key. It sends a numeric type, an integer
 * report time, free-form ext text, and app and device ids.
 */
namespace ZalroRio
{
	internal class ReportEventRequest : BasePcRequest
	{
		public int type { get; set; }

		public int report_time { get; set; }

		public string ext { get; set; }

		public string appid { get; set; }

		public string device { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.PC_HOST + Constant.API.REPORT_EVENT;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.PC_APP_KEY;
		}
	}
}
