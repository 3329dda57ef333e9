/*
 * Message carrying the id and the data of a diagnosis that was sent.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
	public class DiagnosisDataSent
	{
		public long DiagnosisId { get; set; }
		public DiagnosisData Data { get; set; }
	}
}
