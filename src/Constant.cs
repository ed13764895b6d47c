namespace ZalroRio
{
	/// <summary>
	/// The program's address, and the API hosts, paths and app keys.
	/// </summary>
	internal class Constant
	{
		public const string WEBSOCKET_URL = "http://127.0.0.1:8090/";

		/// <summary>
		/// Hosts are settings that default to the stand-in.
		/// </summary>
		internal class API
		{
			public static readonly string LENIU_HOST = Host("LENIU_HOST");

			public static readonly string FUSION_HOST = Host("FUSION_HOST");

			public static readonly string PC_HOST = Host("PC_HOST");

			public const string LENIU_INIT = "/leniu/init";

			public const string LENIU_LOGIN = "/leniu/login";

			public const string FUSION_INIT = "/fusion/init";

			public const string FUSION_LOGIN = "/fusion/login";

			public const string FUSION_REPORT_BUG = "/fusion/report_bug";

			public const string GET_2144GAME_PACKAGE = "/pc/game_package";

			public const string REPORT_EVENT = "/pc/report_event";

			private static string Host(string name) => Environment.GetEnvironmentVariable(name) ?? "http://127.0.0.1:8089";
		}

		/// <summary>
		/// The real keys go in at packaging.
		/// </summary>
		internal class PackageParam
		{
			public const string LENIU_APP_KEY = "leniu_app_key";

			public const string FUSION_APP_KEY = "fusion_app_key";

			public const string PC_APP_KEY = "pc_app_key";
		}
	}
}
