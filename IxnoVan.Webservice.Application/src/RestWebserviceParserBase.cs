/*
 * Reads the whole body of an HTTP response into a string, decoding it as UTF-8 unless a byte order
 * mark says otherwise.
 */
namespace IxnoVan.Webservice.Application
{
	using System.IO;
	using System.Net.Http;
	using System.Text;
	using System.Threading.Tasks;
	using IxnoVan.Webservice.Interfaces;

	public class RestWebserviceParserBase : IRestWebserviceParserBase
	{
		public virtual async Task<string> GetStreamedJson(HttpResponseMessage response)
		{
			// The usings dispose the stream and reader after reading; the response itself is left
			// to the caller.
			using (var responseContentStream = await response.Content.ReadAsStreamAsync())
			{
				using (var streamReader = new StreamReader(responseContentStream, Encoding.UTF8))
				{
					return await streamReader.ReadToEndAsync();
				}
			}
		}
	}
}
