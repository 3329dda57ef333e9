/*
 * Abstracts JSON conversion: deserializing one object or a collection of objects from text, and
 * serializing an object back to text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace IxnoVan.Webservice.Application
{     
    public interface IJsonParser
    {
        T DeserializeObject<T>(string jsonString);
        IEnumerable<T> DeserializeCollection<T>(string jsonString);
        string SerializeObject<T>(T obj);
    }
}
