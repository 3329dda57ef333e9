/*
 * Wraps Newtonsoft.Json's JsonConvert behind IJsonParser with default settings, turning JSON text
 * into typed objects or sequences and objects back into JSON text.
 */
namespace IxnoVan.Webservice.Application
{
	using System.Collections.Generic;
	using IxnoVan.Webservice.Interfaces;

	public class JsonParser : IJsonParser
	{
		public T DeserializeObject<T>(string jsonString)
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonString);
		}

		public IEnumerable<T> DeserializeCollection<T>(string jsonString)
		{
			// The top-level JSON value is expected to be an array.
			return Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<T>>(jsonString);
		}

		public string SerializeObject<T>(T obj)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
		}
	}
}
