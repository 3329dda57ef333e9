/*
 * Detail data for one animal and its parents: transponder, breed code and states for the animal,
 * and eartag, name and breed code for each parent. The parents carry different extras: only the
 * father has a Flhb state code and only the mother a brand state.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class ZoCattleDetailData
    {
        public virtual int? TransponderCode { get; set; }
        public virtual string BreedCode { get; set; }
        public virtual int? FlhbStateCode { get; set; }
        public virtual string BrandState { get; set; }
        public virtual string EarTagNumberMother { get; set; }
        public virtual string EarTagNumberFather { get; set; }
        public virtual string NameMother { get; set; }
        public virtual string NameFather { get; set; }
        public virtual string BreedCodeMother { get; set; }
        public virtual string BreedCodeFather { get; set; }
        public virtual string BrandStateMother { get; set; }
        public virtual int? FlhbStateCodeFather { get; set; }
    }
}
