// A stand-in for the LeNiu, Fusion and PC API servers, which can't be had here.
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ZalroRio
{
	/// <summary>
	/// Serves the three hosts on 127.0.0.1:8089 by path prefix.
	/// </summary>
	public class StubServer
	{
		private static readonly ConcurrentDictionary<string, bool> tokens = new();

		private static readonly JObject catalog = new JObject
		{
			["101"] = JObject.FromObject(new
			{
				id = "1", game_id = "101", version = "3", version_name = "1.0.3",
				package_link = "http://127.0.0.1:8089/101.zip", update_package_link = "http://127.0.0.1:8089/101u.zip",
				package_size = "5000", package_md5 = "9e107d9d372bb6826bd81d3542a419d6",
				update_package_size = "500", update_package_md5 = "e4d909c290d0fb1ca068ffaddf22cbd0",
				is_allow_update = "1", create_time = "1764547200", update_time = "1765152000", status = "1"
			})
		};

		public static void Main()
		{
			Start();
			Thread.Sleep(Timeout.Infinite);
		}

		public static void Start()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:8089/");
			listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					var context = await listener.GetContextAsync();
					_ = Task.Run(() => Answer(context));
				}
			});
		}

		private static void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
			string key = path.StartsWith("/leniu/") ? Constant.PackageParam.LENIU_APP_KEY
				: path.StartsWith("/fusion/") ? Constant.PackageParam.FUSION_APP_KEY : Constant.PackageParam.PC_APP_KEY;
			bool known = tokens.ContainsKey(form["access_token"] ?? "");
			JObject answer = null;
			if (form["sign"] != BaseRequest.Sign(form.AllKeys.Where(k => k != "sign").ToDictionary(k => k, k => form[k]), key))
				path = "refused";
			if (path == Constant.API.LENIU_INIT || path == Constant.API.FUSION_INIT)
				answer = new JObject { ["access_token"] = NewToken(), ["current_time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() };
			else if (path == Constant.API.LENIU_LOGIN && known && !string.IsNullOrEmpty(form["uname"]) && !string.IsNullOrEmpty(form["upass"]))
				answer = new JObject { ["uid"] = "leniu_" + form["uname"], ["account"] = form["uname"], ["token"] = NewToken() };
			else if (path == Constant.API.FUSION_LOGIN && known && !string.IsNullOrEmpty(form["info"]))
				answer = new JObject { ["union_uid"] = "fusion_" + form["info"], ["login_token"] = NewToken(), ["account"] = form["info"], ["ext"] = form["ver"] };
			else if (path == Constant.API.FUSION_REPORT_BUG || path == Constant.API.REPORT_EVENT)
			{
				Console.WriteLine(path + ": " + form);
				answer = new JObject();
			}
			else if (path == Constant.API.GET_2144GAME_PACKAGE)
				answer = catalog[form["game_id"] ?? ""] as JObject;
			context.Response.StatusCode = answer != null ? 200 : path == Constant.API.GET_2144GAME_PACKAGE ? 404 : 403;
			context.Response.Close(Encoding.UTF8.GetBytes(answer?.ToString() ?? ""), false);
		}

		private static string NewToken()
		{
			string token = Guid.NewGuid().ToString("N");
			tokens[token] = true;
			return token;
		}
	}
}
