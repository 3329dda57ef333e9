/*
 * Holds the ear tag number, name and foreign flag of the animal whose insemination list is shown.
 * SetStatus replaces all three values in one call.
 */
using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.ViewModels
{
    [ExcludeFromCodeCoverage]
    public class InseminationListStatus: IInseminationListStatus
    {
        public virtual bool IsForeign { get; set; }
        public virtual string EarTagNumber { get; set; }
        public virtual string Name { get; set;}

        public virtual void SetStatus(string earTagNumber, string name, bool isForeign)
        {
            this.IsForeign = isForeign;
            this.Name = name;
            this.EarTagNumber = earTagNumber;
        }
    }
}
