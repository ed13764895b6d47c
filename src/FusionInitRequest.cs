/*
 * Describes the Fusion init call, whose string properties carry app, SDK, device and version
 * details. The two overrides supply the endpoint URL and app key that the unshown base class works
 * with.
 */
namespace ZalroRio
{
	internal class FusionInitRequest : BaseRequest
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

		/// <summary>
		/// Joins host and path with no separator, so the two constants must together form a
		/// complete URL.
		/// </summary>
		public override string GetApiUrl()
		{
			return Constant.API.FUSION_HOST + Constant.API.FUSION_INIT;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.FUSION_APP_KEY;
		}
	}
}
