/*
 * Lets a Json.NET list property accept either one JSON value or an array. Reading always yields
 * List<T>, and writing turns a one-item list back into a bare value, so the JSON shape can
 * round-trip.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace BelriRa.Views.DMED.Models
{
    public class SingleOrArrayConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(List<T>));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            if (token.Type == JTokenType.Array)
            {
                return token.ToObject<List<T>>();
            }
            // A token that is not an array, such as a lone object, is wrapped as a one-element
            // list.
            return new List<T> { token.ToObject<T>() };
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            List<T> list = value as List<T>;
            // A list with zero or several items is written as an ordinary array, and a null value
            // is written as null.
            if (list != null && list.Count == 1)
            {
                serializer.Serialize(writer, list[0]);
            }
            else
            {
                serializer.Serialize(writer, list);
            }
        }
    }
}
