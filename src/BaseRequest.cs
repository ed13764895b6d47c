using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ZalroRio
{
	/// <summary>
	/// A request to an API host: posted as a form of its set properties, signed with its app key.
	/// </summary>
	internal abstract class BaseRequest
	{
		private static readonly HttpClient client = new();

		public abstract string GetApiUrl();

		public abstract string GetAppKey();

		public static string Sign(IEnumerable<KeyValuePair<string, string>> fields, string appKey)
		{
			string text = string.Join("&", fields.OrderBy(f => f.Key, StringComparer.Ordinal).Select(f => f.Key + "=" + f.Value));
			return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text + appKey)));
		}

		public async Task<T> Post<T>()
		{
			var fields = GetType().GetProperties().Where(p => p.GetValue(this) != null).ToDictionary(p => p.Name, p => p.GetValue(this).ToString());
			fields["sign"] = Sign(fields, GetAppKey());
			var response = await client.PostAsync(GetApiUrl(), new FormUrlEncodedContent(fields));
			response.EnsureSuccessStatusCode();
			return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
		}
	}
}
