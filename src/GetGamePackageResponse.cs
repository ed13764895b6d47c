/*
 * Package details for one game from the PC host. Full and update packages each have their own
 * link, size and MD5, alongside version, status and timestamps. Every field is a string, including
 * sizes and the update flag, so callers must parse them before use.
 */
namespace ZalroRio
{
	internal class GetGamePackageResponse
	{
		public string id { get; set; }

		public string game_id { get; set; }

		public string version { get; set; }

		public string version_name { get; set; }

		public string package_link { get; set; }

		public string update_package_link { get; set; }

		public string package_size { get; set; }

		public string package_md5 { get; set; }

		public string update_package_size { get; set; }

		public string update_package_md5 { get; set; }

		public string is_allow_update { get; set; }

		public string create_time { get; set; }

		public string update_time { get; set; }

		public string status { get; set; }
	}
}
