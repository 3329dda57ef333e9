/*
 * Builds the list of label sectors offered for selection and sets the view model's preselected
 * sector id and text to match. The app context's two activation flags and the number of incoming
 * sectors pick one of three outcomes: the placeholder entry alone, the placeholder plus one
 * preselected sector, or the placeholder plus all sectors with nothing preselected. The result
 * replaces SwineLabelSectorSelectionItems, and the handler returns itself so calls can chain.
 */
namespace IxnoVan.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxnoVan.Domain.DataObjects;

    public class SwineLabelSectorSelectionItemsHandler : ISwineLabelSectorSelectionItemsHandler
    {
        private readonly IAppContext _appContext;

        public virtual IEnumerable<ISwineLabelSectorEntity> SwineLabelSectorSelectionItems { get; set; } = new List<ISwineLabelSectorEntity>();

        public SwineLabelSectorSelectionItemsHandler(IAppContext appContext)
        {
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
        }

        public virtual ISwineLabelSectorSelectionItemsHandler InitializeProductionSectorSwineList(
            IEnumerable<ISwineLabelSectorEntity> swineLabelSectorEntities, ISwineArrivalNotificationViewModel viewModel)
        {
            var sectorItems = SwineLabelSectorSelectionItems as IList<ISwineLabelSectorEntity> ?? new List<ISwineLabelSectorEntity>();

            // Clearing empties the list last exposed through SwineLabelSectorSelectionItems in
            // place, so any earlier holder of that reference sees it emptied too.
            sectorItems.Clear();

            // A null input becomes an empty list, which then takes the placeholder branch below.
            var swineLabelSectorList = swineLabelSectorEntities?.ToList() ?? new List<ISwineLabelSectorEntity>();

            if (IsNotSeldaDexMember(swineLabelSectorList))
            {
                // Erscheint kein SwineLabelSector, dann Eintrag "leer" mit befüllen.
                var emptySwineLabelSector = SwineLabelSectorEntity.CreateEmptySwineLabelSector();
                viewModel.SelectedLabelSectorId = emptySwineLabelSector.Key;
                viewModel.SelectedLabelSectorText = emptySwineLabelSector.Name;
                sectorItems.Add(emptySwineLabelSector);
                SwineLabelSectorSelectionItems = sectorItems;
                return this;
            }

            
            if (swineLabelSectorList.Count == 1)
            {
                // Im SeldaDex-Fall mit genau einem Betrieb passend zur aktivierten Kennzeichnung, wird dieser vorausgewählt.
                var productionSector = swineLabelSectorList.First();

                viewModel.SelectedLabelSectorId = productionSector.Key;
                viewModel.SelectedLabelSectorText = productionSector.Name;

                sectorItems?.Add(productionSector);

                // sectorItems was just cleared, so for a single sector X the result is
                // [placeholder, X], with the placeholder first.
                SwineLabelSectorSelectionItems = AddNoLabelSector(sectorItems);
                return this;
            }

            // Im SeldaDex-Fall mit mehreren Betrieben wird standardmässig nichts vorselektiert.
            viewModel.SelectedLabelSectorId = null;
            viewModel.SelectedLabelSectorText = string.Empty;
            SwineLabelSectorSelectionItems = AddNoLabelSector(swineLabelSectorList);

            return this;
        }

        internal bool IsNotSeldaDexMember(IEnumerable<ISwineLabelSectorEntity> swineLabelSectorList)
        {
            // True if either flag is off or no sectors were given; real sectors are offered only
            // when both flags are on and at least one sector exists.
            return _appContext.IsIpsSuisseFunctionActivated is false || _appContext.IsMembershipActivated is false || swineLabelSectorList.Any() is false;
        }

        internal static IEnumerable<ISwineLabelSectorEntity> AddNoLabelSector(IEnumerable<ISwineLabelSectorEntity> entities)
        {
            var defaultSectorsList = new List<ISwineLabelSectorEntity> { SwineLabelSectorEntity.CreateEmptySwineLabelSector() };
            defaultSectorsList.AddRange(entities);

            return defaultSectorsList;
        }
    }
}
