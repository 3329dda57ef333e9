/*
 * Passes bull selection on to a wrapped IZoAnimalMatingBullSelectionHandler, so one object serves
 * both the foreign-animal and the general selection interface. SelectBullAsync runs the inner
 * selection, and SelectedBullEarTagNumber then reads the inner handler's result.
 */
using IxnoVan.Domain.DataObjects;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class ForeignAnimalMatingBullSelectionHandler : IForeignAnimalMatingBullSelectionHandler, IZoAnimalMatingBullSelectionHandler
    {
        private readonly IZoAnimalMatingBullSelectionHandler _animalMatingBullSelection;

        public ForeignAnimalMatingBullSelectionHandler(IZoAnimalMatingBullSelectionHandler animalMatingBullSelection)
        {
            _animalMatingBullSelection = animalMatingBullSelection ?? throw new ArgumentNullException(nameof(animalMatingBullSelection));
        }

        /// <summary>
        /// Reads the wrapped handler each time it is called, so it reflects the latest selection
        /// made through SelectBullAsync.
        /// </summary>
        public virtual string SelectedBullEarTagNumber => _animalMatingBullSelection.SelectedBullEarTagNumber;

        public virtual async Task SelectBullAsync(IInitialZoMatingRegistry registry)
        {
            await _animalMatingBullSelection.SelectBullAsync(registry);
        }
    }
}
