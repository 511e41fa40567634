/*
 * Turns JSON text into nested Dictionary, List and plain values by walking a parsed JsonDocument
 * recursively through ToObject, and turns such objects back into text with JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Brasavel
{
	/// <summary>
	/// JSON text to and from Dictionary&lt;string, object&gt;, List&lt;object&gt;, long, double, string, bool and null.
	/// </summary>
	public static class MsJson
	{
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				using (JsonDocument document = JsonDocument.Parse(json))
					return ToObject(document.RootElement);
			}
			catch (JsonException)
			{
				// Malformed text gives null, the same result as null input, so a caller sees one
				// null for both.
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			return JsonSerializer.Serialize(obj);
		}

		private static object ToObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					var dictionary = new Dictionary<string, object>();
					// A key repeated in the text keeps its last value.
					foreach (JsonProperty property in element.EnumerateObject())
						dictionary[property.Name] = ToObject(property.Value);
					return dictionary;
				case JsonValueKind.Array:
					var list = new List<object>();
					foreach (JsonElement item in element.EnumerateArray())
						list.Add(ToObject(item));
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					long whole;
					// A whole number that fits a long stays a long, e.g. 3 gives 3L, while 3.5 or
					// 1e30 fail here and come back as double.
					if (element.TryGetInt64(out whole))
						return whole;
					return element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				// JSON null and any other kind give null.
				default:
					return null;
			}
		}
	}
}
