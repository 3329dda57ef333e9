/*
 * Plain data for one leaving animal, passed between steps in the navigation parameter; Gender may
 * be null.
 */
using IxnoVan.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public class AccompanyingDocumentCattleListItemViewModel
    {
        public virtual string EarTagNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual Gender? Gender { get; set; }
    }
}
