/*
 * Drives Program end to end over a real WebSocket, with StubServer answering the posts. The static
 * constructor starts both listeners once, and each test opens a fresh socket through Ask, sends
 * one {cmd, param} message and checks the param of the reply. The login tests run init first,
 * because the login paths accept only a token that init issued.
 */
using System.Net.WebSockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalroRio
{
	/// <summary>
	/// The jobs as a game page runs them, against the stand-in.
	/// </summary>
	public class ChannelTests
	{
		static ChannelTests()
		{
			StubServer.Start();
			// Main starts its listener before its first await, so the listener is running when
			// this returns; the task never ends and is dropped.
			_ = Program.Main();
		}

		private static async Task<JObject> Ask(string cmd, object param)
		{
			using var socket = new ClientWebSocket();
			await socket.ConnectAsync(new Uri("ws://127.0.0.1:8090/"), default);
			await socket.SendAsync(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { cmd, param })), WebSocketMessageType.Text, true, default);
			var buffer = new byte[8192];
			// One receive is read as the whole reply, which Program sends in a single
			// end-of-message send.
			var result = await socket.ReceiveAsync(buffer, default);
			var reply = JObject.Parse(Encoding.UTF8.GetString(buffer, 0, result.Count));
			Assert.Equal(cmd, (string)reply["cmd"]);
			return (JObject)reply["param"];
		}

		[Fact]
		public async Task LeNiuInitThenLogin()
		{
			JObject init = await Ask("leniu_init", new { appid = "1" });
			JObject login = await Ask("leniu_login", new { access_token = init["access_token"], uname = "ann", upass = "pw" });
			Assert.Equal("ann", (string)login["account"]);
		}

		[Fact]
		public async Task FusionInitThenLogin()
		{
			JObject init = await Ask("fusion_init", new { appid = "1" });
			JObject login = await Ask("fusion_login", new { access_token = init["access_token"], info = "bob" });
			Assert.Equal("bob", (string)login["account"]);
		}

		[Fact]
		public async Task FusionReportBug()
		{
			// The report paths answer {}, which arrives as an empty param.
			Assert.Empty(await Ask("fusion_report_bug", new { appid = "1", content = "crash" }));
		}

		[Fact]
		public async Task GetGamePackage()
		{
			Assert.Equal("101", (string)(await Ask("get_game_package", new { game_id = "101" }))["game_id"]);
		}

		[Fact]
		public async Task ReportEvent()
		{
			Assert.Empty(await Ask("report_event", new { type = 1, report_time = 1765152000, appid = "1" }));
		}

		[Fact]
		public async Task RefusalsAndDroppedPagesReplyWithErrorAndKeepServing()
		{
			// Aborting without a close handshake makes Serve's receive throw on that connection
			// only, and the asks after it show the server still answers.
			var dropped = new ClientWebSocket();
			await dropped.ConnectAsync(new Uri("ws://127.0.0.1:8090/"), default);
			dropped.Abort();
			// The refusals come from an unknown cmd, a token the server never issued (403) and a
			// game id missing from the catalog (404).
			Assert.NotNull((await Ask("no_such_cmd", new { }))["error"]);
			Assert.NotNull((await Ask("leniu_login", new { access_token = "made_up", uname = "ann", upass = "pw" }))["error"]);
			Assert.NotNull((await Ask("get_game_package", new { game_id = "999" }))["error"]);
		}
	}
}
