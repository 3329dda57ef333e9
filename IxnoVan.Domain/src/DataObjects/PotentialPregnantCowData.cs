/*
 * Stores an animal's ear tag number and name on top of DataObjectBase.
 */
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class PotentialPregnantCowData : DataObjectBase
    {
        public string EarTagNumber { get; set; }

        public string Name { get; set;   }
    }
}
