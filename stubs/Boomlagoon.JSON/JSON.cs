// Stand-in for the Boomlagoon JSON library: a tree of JSONObject, JSONArray and JSONValue that
// System.Text.Json parses and writes. Parse of text that is not valid JSON (or not of the asked
// kind) returns null.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Boomlagoon.JSON
{
    public enum JSONValueType { String, Number, Object, Array, Boolean, Null }

    public class JSONValue
    {
        public JSONValueType Type { get; private set; }
        public string Str { get; set; }
        public double Number { get; set; }
        public JSONObject Obj { get; set; }
        public JSONArray Array { get; set; }
        public bool Boolean { get; set; }

        public JSONValue(JSONValueType type) { Type = type; }
        public JSONValue(string str) { Type = JSONValueType.String; Str = str; }
        public JSONValue(double number) { Type = JSONValueType.Number; Number = number; }

        public static implicit operator JSONValue(string str) { return new JSONValue(str); }
        public static implicit operator JSONValue(double number) { return new JSONValue(number); }

        internal static JSONValue From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.String: return new JSONValue(e.GetString());
                case JsonValueKind.Number: return new JSONValue(e.GetDouble());
                case JsonValueKind.Object: return new JSONValue(JSONValueType.Object) { Obj = JSONObject.From(e) };
                case JsonValueKind.Array: return new JSONValue(JSONValueType.Array) { Array = JSONArray.From(e) };
                case JsonValueKind.True: case JsonValueKind.False: return new JSONValue(JSONValueType.Boolean) { Boolean = e.GetBoolean() };
                default: return new JSONValue(JSONValueType.Null);
            }
        }

        internal void Write(Utf8JsonWriter w)
        {
            switch (Type)
            {
                case JSONValueType.String: w.WriteStringValue(Str); break;
                case JSONValueType.Number: w.WriteNumberValue(Number); break;
                case JSONValueType.Object: if (Obj == null) w.WriteNullValue(); else Obj.Write(w); break;
                case JSONValueType.Array: if (Array == null) w.WriteNullValue(); else Array.Write(w); break;
                case JSONValueType.Boolean: w.WriteBooleanValue(Boolean); break;
                default: w.WriteNullValue(); break;
            }
        }

        /// <summary>The value as JSON text: a string value comes back quoted, a number bare.</summary>
        public override string ToString() { return JSONText.Write(Write); }
    }

    public class JSONObject
    {
        readonly OrderedDictionary<string, JSONValue> values = new OrderedDictionary<string, JSONValue>();

        public JSONValue this[string key] { get { return GetValue(key); } }

        public void Add(string key, JSONValue value) { values[key] = value; }
        public bool ContainsKey(string key) { return values.ContainsKey(key); }
        public JSONValue GetValue(string key) { return values.TryGetValue(key, out JSONValue v) ? v : null; }
        public string GetString(string key) { return GetValue(key)?.Str; }
        public double GetNumber(string key) { JSONValue v = GetValue(key); return v == null ? 0 : v.Number; }
        public bool GetBoolean(string key) { JSONValue v = GetValue(key); return v != null && v.Boolean; }
        public JSONObject GetObject(string key) { return GetValue(key)?.Obj; }
        public JSONArray GetArray(string key) { return GetValue(key)?.Array; }

        /// <summary>A number that may arrive as a number or as a string holding one.</summary>
        public double GetNumberOrStr(string key)
        {
            JSONValue v = GetValue(key);
            if (v == null) return 0;
            return v.Type == JSONValueType.String ? double.Parse(v.Str, CultureInfo.InvariantCulture) : v.Number;
        }

        public static JSONObject Parse(string text)
        {
            JsonElement? e = JSONText.Read(text);
            return e?.ValueKind == JsonValueKind.Object ? From(e.Value) : null;
        }

        internal static JSONObject From(JsonElement e)
        {
            JSONObject o = new JSONObject();
            foreach (JsonProperty p in e.EnumerateObject()) o.values[p.Name] = JSONValue.From(p.Value);
            return o;
        }

        internal void Write(Utf8JsonWriter w)
        {
            w.WriteStartObject();
            foreach (KeyValuePair<string, JSONValue> pair in values)
            {
                w.WritePropertyName(pair.Key);
                if (pair.Value == null) w.WriteNullValue(); else pair.Value.Write(w);
            }
            w.WriteEndObject();
        }

        public override string ToString() { return JSONText.Write(Write); }
    }

    public class JSONArray : IEnumerable<JSONValue>
    {
        readonly List<JSONValue> values = new List<JSONValue>();

        public JSONValue this[int index] { get { return values[index]; } }
        public int Length { get { return values.Count; } }
        public void Add(JSONValue value) { values.Add(value); }

        public IEnumerator<JSONValue> GetEnumerator() { return values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return values.GetEnumerator(); }

        public static JSONArray Parse(string text)
        {
            JsonElement? e = JSONText.Read(text);
            return e?.ValueKind == JsonValueKind.Array ? From(e.Value) : null;
        }

        internal static JSONArray From(JsonElement e)
        {
            JSONArray a = new JSONArray();
            foreach (JsonElement item in e.EnumerateArray()) a.values.Add(JSONValue.From(item));
            return a;
        }

        internal void Write(Utf8JsonWriter w)
        {
            w.WriteStartArray();
            foreach (JSONValue v in values)
                if (v == null) w.WriteNullValue(); else v.Write(w);
            w.WriteEndArray();
        }

        public override string ToString() { return JSONText.Write(Write); }
    }

    static class JSONText
    {
        static readonly JsonWriterOptions options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        internal static JsonElement? Read(string text)
        {
            if (text == null) return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(text)) return doc.RootElement.Clone();
            }
            catch (JsonException) { return null; }
        }

        internal static string Write(System.Action<Utf8JsonWriter> write)
        {
            MemoryStream stream = new MemoryStream();
            using (Utf8JsonWriter w = new Utf8JsonWriter(stream, options)) write(w);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
