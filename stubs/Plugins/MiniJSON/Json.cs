// Stand-in for the MiniJSON plug-in: Json.Deserialize and Serialize on System.Text.Json, with
// MiniJSON's types (Dictionary<string,object>, List<object>, long, double, bool, string, null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        // Returns null for text that is not JSON, as MiniJSON does.
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    return Convert(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        d[p.Name] = Convert(p.Value);
                    }
                    return d;
                case JsonValueKind.Array:
                    List<object> l = new List<object>();
                    foreach (JsonElement i in e.EnumerateArray())
                    {
                        l.Add(Convert(i));
                    }
                    return l;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long n;
                    if (e.TryGetInt64(out n))
                    {
                        return n;
                    }
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        public static string Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    Write(w, obj);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static void Write(Utf8JsonWriter w, object o)
        {
            if (o == null)
            {
                w.WriteNullValue();
            }
            else if (o is string || o is char)
            {
                w.WriteStringValue(o.ToString());
            }
            else if (o is bool)
            {
                w.WriteBooleanValue((bool)o);
            }
            else if (o is IDictionary)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry de in (IDictionary)o)
                {
                    w.WritePropertyName(de.Key.ToString());
                    Write(w, de.Value);
                }
                w.WriteEndObject();
            }
            else if (o is IEnumerable)
            {
                // Any enumerable that is not a dictionary becomes an array here, while MiniJSON
                // does this only for an IList and writes other objects as their ToString text.
                w.WriteStartArray();
                foreach (object i in (IEnumerable)o)
                {
                    Write(w, i);
                }
                w.WriteEndArray();
            }
            else if (o is float || o is double || o is decimal)
            {
                w.WriteNumberValue(System.Convert.ToDouble(o, CultureInfo.InvariantCulture));
            }
            else if (o is IConvertible && !(o is Enum))
            {
                w.WriteNumberValue(System.Convert.ToInt64(o, CultureInfo.InvariantCulture));
            }
            else
            {
                w.WriteStringValue(o.ToString());
            }
        }
    }
}
