// Stand-in for the JSONObject library (JSONObjectLibrary.JSONObject): a JSON tree with the members
// the scripts call. Parsing and printing are handed on to System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace JSONObjectLibrary
{
    public class JSONObject
    {
        public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

        public Type type = Type.NULL;
        /// <summary>For an object, its values in the order of <see cref="keys"/>; for an array, its items.</summary>
        public List<JSONObject> list;
        public List<string> keys;
        public string str;
        public long i;
        public bool b;
        private float _f;
        public float f { get { return _f; } }

        /// <summary>An empty object.</summary>
        public JSONObject()
        {
            type = Type.OBJECT;
            list = new List<JSONObject>();
            keys = new List<string>();
        }

        public JSONObject(float f)
        {
            type = Type.NUMBER;
            _f = f;
            i = (long)f;
        }

        /// <summary>
        /// The maxDepth, storeExcessLevels and strict arguments are ignored in this stub, while the
        /// JSONObject library limits the parsing depth by maxDepth.
        /// </summary>
        public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
            : this(JsonDocument.Parse(str).RootElement) { }

        private JSONObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    type = Type.OBJECT;
                    keys = e.EnumerateObject().Select(p => p.Name).ToList();
                    list = e.EnumerateObject().Select(p => new JSONObject(p.Value)).ToList();
                    break;
                case JsonValueKind.Array:
                    type = Type.ARRAY;
                    list = e.EnumerateArray().Select(v => new JSONObject(v)).ToList();
                    break;
                case JsonValueKind.String:
                    type = Type.STRING;
                    str = e.GetString();
                    break;
                case JsonValueKind.Number:
                    type = Type.NUMBER;
                    _f = (float)e.GetDouble();
                    i = e.TryGetInt64(out var l) ? l : (long)e.GetDouble();
                    break;
                case JsonValueKind.True:
                case JsonValueKind.False:
                    type = Type.BOOL;
                    b = e.ValueKind == JsonValueKind.True;
                    break;
            }
        }

        public JSONObject this[string index] { get { return GetField(index); } set { SetField(index, value); } }

        public bool HasField(string name) { return keys != null && keys.Contains(name); }

        /// <summary>Null when the key is missing.</summary>
        public JSONObject GetField(string name)
        {
            var k = keys == null ? -1 : keys.IndexOf(name);
            return k < 0 ? null : list[k];
        }

        public void SetField(string name, JSONObject obj)
        {
            var k = keys.IndexOf(name);
            if (k >= 0) list[k] = obj;
            else
            {
                keys.Add(name);
                list.Add(obj);
            }
        }

        public void RemoveField(string name)
        {
            var k = keys.IndexOf(name);
            if (k < 0) return;
            keys.RemoveAt(k);
            list.RemoveAt(k);
        }

        public string Print(bool pretty = false)
        {
            var stream = new MemoryStream();
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = pretty }))
                Write(w);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public override string ToString() { return Print(); }

        private void Write(Utf8JsonWriter w)
        {
            switch (type)
            {
                case Type.OBJECT:
                    w.WriteStartObject();
                    for (var k = 0; k < keys.Count; k++)
                    {
                        w.WritePropertyName(keys[k]);
                        list[k].Write(w);
                    }
                    w.WriteEndObject();
                    break;
                case Type.ARRAY:
                    w.WriteStartArray();
                    foreach (var v in list) v.Write(w);
                    w.WriteEndArray();
                    break;
                case Type.STRING: w.WriteStringValue(str); break;
                case Type.NUMBER: w.WriteRawValue(_f.ToString("R", CultureInfo.InvariantCulture)); break;
                case Type.BOOL: w.WriteBooleanValue(b); break;
                default: w.WriteNullValue(); break;
            }
        }
    }
}
