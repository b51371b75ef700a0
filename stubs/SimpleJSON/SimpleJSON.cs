// Stands in for SimpleJSON (JSONNode, JSONClass, JSONArray, JSONData): a JSON tree the game reads server replies
// with and writes request fields from. Parsing is handed to System.Text.Json; a missing key or index reads as an
// empty node (Value "", AsInt 0, string null) as SimpleJSON's lazy nodes do.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		/// <summary>
		/// Setting through a missing key or index does nothing here, so node["a"]["b"] = x is lost
		/// when "a" is absent, whereas SimpleJSON's lazy node creates "a" on that write. Nor is ==
		/// overloaded: a missing key is not == null as it is in SimpleJSON, so test it with
		/// IsNotNull.
		/// </summary>
		public virtual JSONNode this[string aKey] { get { return new JSONLazyCreator(); } set { } }
		public virtual JSONNode this[int aIndex] { get { return new JSONLazyCreator(); } set { } }
		public virtual string Value { get { return ""; } }
		public virtual int Count { get { return 0; } }

		public virtual void Add(JSONNode aItem) { }

		public int AsInt { get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; } }
		public bool AsBool { get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); } }
		public JSONArray AsArray { get { return this as JSONArray; } }
		public JSONClass AsObject { get { return this as JSONClass; } }

		public bool IsNotNull() { return !(this is JSONLazyCreator) && !(this is JSONData && ((JSONData)this).IsNull); }

		public static implicit operator JSONNode(string s) { return new JSONData(s); }
		public static implicit operator string(JSONNode d) { return (d == null || !d.IsNotNull()) ? null : d.Value; }
		public static explicit operator int(JSONNode d) { return d.AsInt; }
		public static explicit operator bool(JSONNode d) { return d.AsBool; }

		public override string ToString() { StringBuilder sb = new StringBuilder(); Write(sb); return sb.ToString(); }
		internal virtual void Write(StringBuilder sb) { sb.Append("null"); }

		internal static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				JSONClass obj = new JSONClass();
				foreach (JsonProperty p in e.EnumerateObject()) obj[p.Name] = From(p.Value);
				return obj;
			case JsonValueKind.Array:
				JSONArray arr = new JSONArray();
				foreach (JsonElement item in e.EnumerateArray()) arr.Add(From(item));
				return arr;
			case JsonValueKind.String: return new JSONData(e.GetString());
			case JsonValueKind.Null: return new JSONData(null, false);
			default: return new JSONData(e.GetRawText(), false);	// numbers, true, false
			}
		}
	}

	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument doc = JsonDocument.Parse(aJSON)) return JSONNode.From(doc.RootElement);
		}

		public static bool IsNotNull(JSONNode aNode) { return aNode != null && aNode.IsNotNull(); }
	}

	public class JSONArray : JSONNode, IEnumerable<JSONNode>
	{
		List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNode this[int aIndex] {
			get { return (aIndex < 0 || aIndex >= m_List.Count) ? new JSONLazyCreator() : m_List[aIndex]; }
			set { if (aIndex < 0 || aIndex >= m_List.Count) m_List.Add(value); else m_List[aIndex] = value; }
		}
		public override int Count { get { return m_List.Count; } }
		public override void Add(JSONNode aItem) { m_List.Add(aItem); }

		public IEnumerator<JSONNode> GetEnumerator() { return m_List.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }

		internal override void Write(StringBuilder sb)
		{
			sb.Append('[');
			for (int i = 0; i < m_List.Count; ++i) {
				if (i > 0) sb.Append(',');
				m_List[i].Write(sb);
			}
			sb.Append(']');
		}
	}

	/// <summary>
	/// Unlike SimpleJSON's JSONClass, this one keeps Add and the int indexer from JSONNode: Add
	/// drops the item, and obj[0] reads as a missing node.
	/// </summary>
	public class JSONClass : JSONNode
	{
		List<KeyValuePair<string, JSONNode>> m_Items = new List<KeyValuePair<string, JSONNode>>();

		public override JSONNode this[string aKey] {
			get {
				int i = m_Items.FindIndex(kv => kv.Key == aKey);
				return i < 0 ? new JSONLazyCreator() : m_Items[i].Value;
			}
			set {
				int i = m_Items.FindIndex(kv => kv.Key == aKey);
				if (i < 0) m_Items.Add(new KeyValuePair<string, JSONNode>(aKey, value));
				else m_Items[i] = new KeyValuePair<string, JSONNode>(aKey, value);
			}
		}
		public override int Count { get { return m_Items.Count; } }

		internal override void Write(StringBuilder sb)
		{
			sb.Append('{');
			for (int i = 0; i < m_Items.Count; ++i) {
				if (i > 0) sb.Append(',');
				sb.Append(JsonSerializer.Serialize(m_Items[i].Key)).Append(':');
				m_Items[i].Value.Write(sb);
			}
			sb.Append('}');
		}
	}

	public class JSONData : JSONNode
	{
		string m_Data;
		bool m_IsString;	// false for numbers, true/false and null, which are written bare

		public JSONData(string aData) : this(aData, true) { }
		public JSONData(int aData) : this(aData.ToString(CultureInfo.InvariantCulture), false) { }
		public JSONData(bool aData) : this(aData ? "true" : "false", false) { }
		internal JSONData(string aData, bool isString) { m_Data = aData; m_IsString = isString; }

		internal bool IsNull { get { return m_Data == null; } }
		public override string Value { get { return m_Data ?? ""; } }

		internal override void Write(StringBuilder sb)
		{
			if (m_Data == null) sb.Append("null");
			else if (m_IsString) sb.Append(JsonSerializer.Serialize(m_Data));
			else sb.Append(m_Data);
		}
	}

	// A key or index that is not there: reads as empty, and is not a JSONClass or JSONArray.
	internal class JSONLazyCreator : JSONNode
	{
	}
}
