/*
 * A message that pairs a command string with its parameters, held as an untyped Json.NET object.
 */
using Newtonsoft.Json.Linq;

namespace ZalroRio
{
	internal class WebSocketMessage
	{
		public string cmd { get; set; }

		public JObject param { get; set; }
	}
}
