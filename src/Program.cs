/*
 * Turns WebSocket messages into signed API posts: Main accepts connections on WEBSOCKET_URL, Serve
 * reads each whole message as a cmd and param, Reply posts the request that cmd names, and Serve
 * sends the message back with param replaced by the answer. Main does not await Serve, so
 * connections are served side by side.
 */
using System.Net;
using System.Net.WebSockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalroRio
{
	/// <summary>
	/// The start: answers each WebSocket message by sending the request its cmd names.
	/// </summary>
	internal class Program
	{
		public static async Task Main()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(Constant.WEBSOCKET_URL);
			listener.Start();
			while (true)
			{
				// Not awaited, so the next connection is accepted at once; Serve catches its own
				// failures.
				_ = Serve(await listener.GetContextAsync());
			}
		}

		private static async Task Serve(HttpListenerContext context)
		{
			try
			{
				using var socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
				var buffer = new byte[4096];
				while (true)
				{
					var data = new MemoryStream();
					WebSocketReceiveResult result;
					// A message may arrive in several frames, so chunks of up to 4096 bytes are
					// appended until EndOfMessage.
					do
					{
						result = await socket.ReceiveAsync(buffer, default);
						data.Write(buffer, 0, result.Count);
					} while (!result.EndOfMessage);
					if (result.MessageType == WebSocketMessageType.Close)
						break;
					var message = JsonConvert.DeserializeObject<WebSocketMessage>(Encoding.UTF8.GetString(data.ToArray()));
					message.param = await Reply(message.cmd, message.param);
					await socket.SendAsync(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message)), WebSocketMessageType.Text, true, default);
				}
				await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, default);
			}
			catch
			{
				// Reached when the peer drops without a close frame, sends text that is not JSON,
				// or sends a request that is not a WebSocket upgrade; only this connection is
				// aborted.
				context.Response.Abort();
			}
		}

		private static async Task<JObject> Reply(string cmd, JObject param)
		{
			try
			{
				// An unknown cmd, a null param or a failed post all throw here and come back as an
				// error object, e.g. {"error":"unknown cmd: x"}, so the socket stays open.
				return JObject.FromObject(cmd switch
				{
					"leniu_init" => await param.ToObject<LeNiuInitRequest>().Post<LeNiuInitResponse>(),
					"leniu_login" => await param.ToObject<LeNiuLoginRequest>().Post<LeniuLoginResponse>(),
					"fusion_init" => await param.ToObject<FusionInitRequest>().Post<FusionInitResponse>(),
					"fusion_login" => await param.ToObject<FusionLoginRequest>().Post<FusionLoginResponse>(),
					"fusion_report_bug" => await param.ToObject<FusionReportBugRequest>().Post<JObject>(),
					"get_game_package" => await param.ToObject<GetGamePackageRequest>().Post<GetGamePackageResponse>(),
					"report_event" => await param.ToObject<ReportEventRequest>().Post<JObject>(),
					_ => throw new NotSupportedException("unknown cmd: " + cmd)
				});
			}
			catch (Exception e)
			{
				return new JObject { ["error"] = e.Message };
			}
		}
	}
}
