/*
 * Message naming the id of a diagnosis that was updated.
 */
namespace IxnoVan.Domain.Event_Messages
{
	public class DiagnosisDataUpdated
	{
		public long DiagnosisId { get; set; }
	}
}
