/*
 * LeNiu init call with the same device and version fields as the Fusion init request plus imei and
 * model. It is sent to the LeNiu host under the LeNiu app key. It does not share a type with the
 * Fusion request, so the two field sets are kept separately.
 */
namespace ZalroRio
{
	internal class LeNiuInitRequest : BaseRequest
	{
		public string appid { get; set; }

		public string sdkver { get; set; }

		public string device { get; set; }

		public string mac { get; set; }

		public string ver { get; set; }

		public string adver { get; set; }

		public string udid { get; set; }

		public string uuid { get; set; }

		public string screen { get; set; }

		public string systeminfo { get; set; }

		public string imei { get; set; }

		public string model { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.LENIU_HOST + Constant.API.LENIU_INIT;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.LENIU_APP_KEY;
		}
	}
}
