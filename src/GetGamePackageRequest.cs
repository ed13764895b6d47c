/*
 * Asks the PC host for a game's package details by game id, using the PC base request type and the
 * PC app key.
 */
namespace ZalroRio
{
	internal class GetGamePackageRequest : BasePcRequest
	{
		public string game_id { get; set; }

		public override string GetApiUrl()
		{
			return Constant.API.PC_HOST + Constant.API.GET_2144GAME_PACKAGE;
		}

		public override string GetAppKey()
		{
			return Constant.PackageParam.PC_APP_KEY;
		}
	}
}
