// Stand-in for the Json.Parser JSON script, which is not in the project: parses with System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace Json.Parser
{
	public class JSON
	{
		public Dictionary<string, JsonElement> fields = new Dictionary<string, JsonElement>();

		public string serialized
		{
			set
			{
				using(JsonDocument document = JsonDocument.Parse(value))
				{
					foreach(JsonProperty member in document.RootElement.EnumerateObject()) fields[member.Name] = member.Value.Clone();
				}
			}
		}

		public string ToString(string key)
		{
			JsonElement value = fields[key];
			return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
		}
	}
}
