// Stand-in for System.Json (the JsonProperty / JsonObject library the program was built with),
// which no registry serves in the form the callers use. Only the members the program calls;
// parsing and writing are handed on to Newtonsoft.Json.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Json
{
    public class JsonProperty : IEnumerable<JsonProperty>
    {
        internal readonly JToken Token;

        internal JsonProperty(JToken token)
        {
            Token = token;
        }

        public static JsonProperty Parse(string text)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(text)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return Wrap(JToken.ReadFrom(reader));
            }
        }

        internal static JsonProperty Wrap(JToken token)
        {
            if (token == null)
                return null;
            if (token is JObject)
                return new JsonObject((JObject)token);
            if (token is JArray)
                return new JsonArray((JArray)token);
            return new JsonProperty(token);
        }

        public bool IsArray
        {
            get { return Token.Type == JTokenType.Array; }
        }

        public bool IsJsonObject
        {
            get { return Token.Type == JTokenType.Object; }
        }

        public bool HasProperty(string name)
        {
            JObject jo = Token as JObject;
            return jo != null && jo.Property(name) != null;
        }

        public JsonProperty this[string name]
        {
            get
            {
                JObject jo = Token as JObject;
                if (jo == null)
                    throw new InvalidOperationException("不是 Json 对象");
                return Wrap(jo[name]);
            }
            set
            {
                JObject jo = Token as JObject;
                if (jo == null)
                    throw new InvalidOperationException("不是 Json 对象");
                jo[name] = value == null ? JValue.CreateNull() : value.Token;
            }
        }

        public IEnumerator<JsonProperty> GetEnumerator()
        {
            JArray ja = Token as JArray;
            if (ja == null)
                throw new InvalidOperationException("不是 Json 数组");
            foreach (JToken item in ja)
                yield return Wrap(item);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return Token.ToString(Formatting.None);
        }

        public static implicit operator JsonProperty(double value)
        {
            return new JsonProperty(new JValue(value));
        }

        public static explicit operator double(JsonProperty property)
        {
            return (double)property.Token;
        }
    }

    public class JsonObject : JsonProperty
    {
        public JsonObject()
            : base(new JObject())
        {
        }

        internal JsonObject(JObject token)
            : base(token)
        {
        }

        public new static JsonObject Parse(string text)
        {
            JsonObject jo = JsonProperty.Parse(text) as JsonObject;
            if (jo == null)
                throw new FormatException("不是 Json 对象: " + text);
            return jo;
        }
    }

    public class JsonArray : JsonProperty
    {
        public JsonArray()
            : base(new JArray())
        {
        }

        internal JsonArray(JArray token)
            : base(token)
        {
        }

        public void Add(JsonProperty item)
        {
            ((JArray)Token).Add(item.Token);
        }
    }
}
