/*
 * A Json.NET converter that always yields a list for the events field: null stays null, a single
 * object becomes a one-element list, and any other token is read as an array.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Reads aT_EVENT, which holds one event as a plain object and several events as an array.
    /// </summary>
    public class EventsConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // IsAssignableFrom also matches properties typed as an interface or base the list
            // implements, such as IEnumerable<NotificationEventDetailResponse>.
            return objectType.IsAssignableFrom(typeof(List<NotificationEventDetailResponse>));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Null:
                    return null;
                case JsonToken.StartObject:
                    return new List<NotificationEventDetailResponse> { serializer.Deserialize<NotificationEventDetailResponse>(reader) };
                default:
                    return serializer.Deserialize<List<NotificationEventDetailResponse>>(reader);
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writing does not reverse the normalization: a one-element list is written as an
            // array, not as a plain object.
            serializer.Serialize(writer, value);
        }
    }
}
