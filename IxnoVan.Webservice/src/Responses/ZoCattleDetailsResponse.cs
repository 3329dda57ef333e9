/*
 * Cow detail plus parent data, bound by property name because no JsonProperty is set. The
 * transponder code and the two FlhbState codes are nullable ints, so an absent value stays null;
 * all other fields are strings.
 */
namespace IxnoVan.Webservice.Responses
{
    public class ZoCattleDetailsResponse
    {
        public int? TransponderCode { get; set; }

        public string BreedCode { get; set; }

        public int? FlhbStateCode { get; set; }

        public string BrandState { get; set; }

        public string EarTagNumberMother { get; set; }

        public string EarTagNumberFather { get; set; }

        public string NameMother { get; set; }

        public string NameFather { get; set; }

        public string BreedCodeMother { get; set; }

        public string BreedCodeFather { get; set; }

        public string BrandStateMother { get; set; }

        public int? FlhbStateCodeFather { get; set; }
    }
}
