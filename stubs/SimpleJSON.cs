// Stand-in for SimpleJSON, handing on to Newtonsoft.Json: JSON.Parse and the JSONNode members that
// Exit_Ads reads. [int] is the i-th entry of an array or the i-th value of an object.
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON) => new JSONNode(JToken.Parse(aJSON));
    }

    public class JSONNode
    {
        readonly JToken token;
        public JSONNode(JToken token) { this.token = token; }

        public JSONNode this[int aIndex] => new JSONNode(token is JObject o ? o.Properties().ElementAtOrDefault(aIndex)?.Value
            : token is JArray a && aIndex < a.Count ? a[aIndex] : null);
        public JSONNode this[string aKey] => new JSONNode((token as JObject)?[aKey]);

        /// <summary>The value itself, a string without its quotes.</summary>
        public static implicit operator string(JSONNode d) => d.token is JValue v ? System.Convert.ToString(v.Value, CultureInfo.InvariantCulture) : null;

        /// <summary>The JSON text, a string in its quotes.</summary>
        public override string ToString() => token?.ToString(Formatting.None) ?? "";
    }
}
