/*
 * History state of an animal, from NotDefined at 0 up to Ok at 3, with German Descriptions.
 */
using System.ComponentModel;

namespace IxnoVan.Domain.Enums
{
    public enum CattleHistoryState
    {
        [Description("ND")]
        NotDefined = 0,

        [Description("Mangelhaft")]
        Faulty = 1,

        [Description("Provisorisch ok")]
        ProvisionallyOk = 2,

        [Description("Ok")]
        Ok = 3,
    }
}
