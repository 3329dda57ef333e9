// Stand-in for the System.Json package: JSON text parsed by System.Text.Json into a tree of
// objects, arrays and primitives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace System.Json
{
    public enum JsonType
    {
        String,
        Number,
        Object,
        Array,
        Boolean
    }

    public abstract class JsonValue
    {
        string _text;

        public abstract JsonType JsonType { get; }

        public virtual JsonValue this[string key] => throw new InvalidOperationException($"'{GetType()}' type does not support indexer with string key");

        /// <summary>Parses JSON text; throws on text that is not JSON and on null.</summary>
        public static JsonValue Parse(string jsonString)
        {
            if (jsonString == null)
                throw new ArgumentNullException(nameof(jsonString));
            using var document = JsonDocument.Parse(jsonString);
            return From(document.RootElement);
        }

        static JsonValue From(JsonElement element)
        {
            JsonValue value = element.ValueKind switch
            {
                JsonValueKind.Object => new JsonObject(element.EnumerateObject().Select(p => new KeyValuePair<string, JsonValue>(p.Name, From(p.Value)))),
                JsonValueKind.Array => new JsonArray(element.EnumerateArray().Select(From)),
                JsonValueKind.String => new JsonPrimitive(JsonType.String, element.GetString()),
                JsonValueKind.Number => new JsonPrimitive(JsonType.Number, element.GetDecimal()),
                JsonValueKind.True => new JsonPrimitive(JsonType.Boolean, true),
                JsonValueKind.False => new JsonPrimitive(JsonType.Boolean, false),
                _ => null
            };
            if (value != null)
                value._text = element.GetRawText();
            return value;
        }

        /// <summary>The JSON text of this value.</summary>
        public override string ToString() => _text;

        public static implicit operator string(JsonValue value)
            => value == null ? null : Convert.ToString(((JsonPrimitive)value).Value, CultureInfo.InvariantCulture);

        public static explicit operator int(JsonValue value)
            => Convert.ToInt32(((JsonPrimitive)value ?? throw new ArgumentNullException(nameof(value))).Value, CultureInfo.InvariantCulture);
    }

    public class JsonPrimitive : JsonValue
    {
        internal JsonPrimitive(JsonType type, object value)
        {
            JsonType = type;
            Value = value;
        }

        public override JsonType JsonType { get; }

        internal object Value { get; }
    }

    public class JsonObject : JsonValue
    {
        readonly Dictionary<string, JsonValue> _map;

        public JsonObject(IEnumerable<KeyValuePair<string, JsonValue>> items)
        {
            _map = new Dictionary<string, JsonValue>();
            foreach (var item in items)
                _map[item.Key] = item.Value;
        }

        public override JsonType JsonType => JsonType.Object;

        public override JsonValue this[string key] => _map[key];

        public bool ContainsKey(string key) => _map.ContainsKey(key);
    }

    public class JsonArray : JsonValue
    {
        readonly List<JsonValue> _list;

        public JsonArray(IEnumerable<JsonValue> items) => _list = items.ToList();

        public override JsonType JsonType => JsonType.Array;
    }
}
