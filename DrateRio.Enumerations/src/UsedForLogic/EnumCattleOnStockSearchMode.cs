/*
 * Lists three cattle stock search modes as int values 0 to 2, serialized by member name under the
 * stated data contract, with Standard as the default 0.
 */
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    [DataContract(Name = "EnumCattleOnStockSearchMode", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumCattleOnStockSearchMode : int
    {
        [EnumMember]
        Standard = 0,

        [EnumMember]
        CommutingTo = 1,

        [EnumMember]
        CommutingFrom = 2,
    }
}
