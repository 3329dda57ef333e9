/*
 * ConstructValidationRulesAsync returns the validations themselves, after which the caller reads
 * the estrus-update and chosen-husbandry flags.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IGetActionCalendarsValidations
    {
        bool MustUpdateEstrusData { get; }
        bool ValidChosenHusbandry { get; }
        Task<IGetActionCalendarsValidations> ConstructValidationRulesAsync();
    }
}
