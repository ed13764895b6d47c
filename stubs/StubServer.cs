// A stand-in for the LeNiu, Fusion and PC API servers, which can't be had here. It checks signs,
// hands out and checks access tokens, and serves packages from the small catalog below.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ZalroRio
{
	/// <summary>
	/// Stand-in for the three API hosts on 127.0.0.1:8089, told apart by path prefix.
	/// </summary>
	public class StubServer
	{
		private static readonly ConcurrentDictionary<string, bool> accessTokens = new ConcurrentDictionary<string, bool>();

		private static readonly JObject catalog = new JObject
		{
			["101"] = JObject.FromObject(new
			{
				id = "1", game_id = "101", version = "3", version_name = "1.0.3",
				package_link = "http://127.0.0.1:8089/files/101/full.zip", update_package_link = "http://127.0.0.1:8089/files/101/update.zip",
				package_size = "52428800", package_md5 = "9e107d9d372bb6826bd81d3542a419d6",
				update_package_size = "1048576", update_package_md5 = "e4d909c290d0fb1ca068ffaddf22cbd0",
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
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:8089/");
			listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					HttpListenerContext context = await listener.GetContextAsync();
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
			JObject answer = null;
			int status = 200;
			if (form["sign"] != BaseRequest.Sign(form.AllKeys.Where(k => k != "sign").ToDictionary(k => k, k => form[k]), key))
				status = 403;
			else if (path == Constant.API.LENIU_INIT || path == Constant.API.FUSION_INIT)
				answer = new JObject { ["access_token"] = NewToken(true), ["current_time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() };
			else if (path == Constant.API.LENIU_LOGIN && Known(form["access_token"]) && !string.IsNullOrEmpty(form["uname"]) && !string.IsNullOrEmpty(form["upass"]))
				answer = new JObject { ["uid"] = "leniu_" + form["uname"], ["account"] = form["uname"], ["token"] = NewToken(false) };
			else if (path == Constant.API.FUSION_LOGIN && Known(form["access_token"]) && !string.IsNullOrEmpty(form["info"]))
				answer = new JObject { ["union_uid"] = "fusion_" + form["info"], ["login_token"] = NewToken(false), ["account"] = form["info"], ["ext"] = form["ver"] ?? "" };
			else if (path == Constant.API.LENIU_LOGIN || path == Constant.API.FUSION_LOGIN)
				status = 403;
			else if (path == Constant.API.FUSION_REPORT_BUG || path == Constant.API.REPORT_EVENT)
			{
				Console.WriteLine(path + ": " + form);
				answer = new JObject();
			}
			else if (path == Constant.API.GET_2144GAME_PACKAGE && catalog[form["game_id"] ?? ""] is JObject package)
				answer = package;
			else
				status = 404;
			context.Response.StatusCode = status;
			byte[] body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "");
			context.Response.OutputStream.Write(body);
			context.Response.Close();
		}

		private static string NewToken(bool remember)
		{
			string token = Guid.NewGuid().ToString("N");
			if (remember)
				accessTokens[token] = true;
			return token;
		}

		private static bool Known(string accessToken)
		{
			return accessToken != null && accessTokens.ContainsKey(accessToken);
		}
	}
}
