/*
 * A bull list without JsonProperty attributes, so keys bind by property name to ear tag, name and
 * breed code.
 */
namespace IxnoVan.Webservice.Responses
{
    public class ZoBreedingBullResponse
    {
        public string BullEarTagNumber { get; set; }

        public string BullName { get; set; }

        public string BullBreedCode { get; set; }
    }

    public class ZoBullsResponse
    {
        public ZoBreedingBullResponse[] Bulls { get; set; }
    }
}
