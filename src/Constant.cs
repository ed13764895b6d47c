using System;

namespace ZalroRio
{
	/// <summary>
	/// Where the program listens, and the API hosts, paths and app keys its requests use.
	/// </summary>
	internal class Constant
	{
		public const string WEBSOCKET_URL = "http://127.0.0.1:8090/";

		/// <summary>
		/// Hosts come from the environment and default to the stand-in; each path starts with '/'.
		/// </summary>
		internal class API
		{
			public static readonly string LENIU_HOST = Environment.GetEnvironmentVariable("LENIU_HOST") ?? "http://127.0.0.1:8089";

			public static readonly string FUSION_HOST = Environment.GetEnvironmentVariable("FUSION_HOST") ?? "http://127.0.0.1:8089";

			public static readonly string PC_HOST = Environment.GetEnvironmentVariable("PC_HOST") ?? "http://127.0.0.1:8089";

			public const string LENIU_INIT = "/leniu/init";

			public const string LENIU_LOGIN = "/leniu/login";

			public const string FUSION_INIT = "/fusion/init";

			public const string FUSION_LOGIN = "/fusion/login";

			public const string FUSION_REPORT_BUG = "/fusion/report_bug";

			public const string GET_2144GAME_PACKAGE = "/pc/game_package";

			public const string REPORT_EVENT = "/pc/report_event";
		}

		/// <summary>
		/// App keys that requests are signed with; the real keys go in at packaging.
		/// </summary>
		internal class PackageParam
		{
			public const string LENIU_APP_KEY = "leniu_app_key";

			public const string FUSION_APP_KEY = "fusion_app_key";

			public const string PC_APP_KEY = "pc_app_key";
		}
	}
}
