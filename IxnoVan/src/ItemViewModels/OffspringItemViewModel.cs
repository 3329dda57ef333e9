using System.Windows.Input;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Utilities;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Offspring item view model.</summary>
    public class OffspringItemViewModel : EntityListItemViewModelBase<OffspringData>
    {
        /// <summary>Detail formatter field.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>Initializes a new instance of the <see cref="OffspringItemViewModel" /> class.</summary>
        /// <param name="detailFormatter">The detail formatter.</param>
        /// <param name="earTagNumberCommand">Cattle eartag number command.</param>
        /// <param name="fatherEartagNumberCommand">Bull eartag number.</param>
        public OffspringItemViewModel(
            IDetailFormatter detailFormatter,
            ICommand earTagNumberCommand,
            ICommand fatherEartagNumberCommand)
        {
            // The commands are supplied by the creator and shared as given; this view model does
            // not build or own them.
            _detailFormatter = detailFormatter;
            EarTagNumberCommand = earTagNumberCommand;
            FatherEartagNumberCommand = fatherEartagNumberCommand;
        }

        /// <summary>Gets the eartag number of the current calf.</summary>
        public string EartagNumber => !Entity.EartagNumber.IsValidString() ? string.Empty : $"🔖 {Entity.EartagNumber}";

        /// <summary>Gets the current calf name.</summary>
        public string Name => Entity.Name;

        /// <summary>Gets the birth date of the current calf.</summary>
        public string BirthDate => Entity.BirthDate == null ? string.Empty : $"🎂 {_detailFormatter.GetShortDateString(Entity.BirthDate)}";

        /// <summary>Gets the breed of the current calf.</summary>
        public string Breed => Entity.Breed;

        /// <summary>Gets the eartag number of the calf' father.</summary>
        public string FatherEartagNumber => !Entity.FatherEartagNumber.IsValidString() ? string.Empty : $"🐂 {Entity.FatherEartagNumber}";

        /// <summary>Gets name of the calf' father.</summary>
        public string FatherName => Entity.FatherName;

        /// <summary>Gets a value indicating the calf is from SCC or ZO.</summary>
        public bool IsSccSource => Entity.IsSccSource;

        /// <summary>Gets the command of the current calf eartag.</summary>
        public ICommand EarTagNumberCommand { get; }

        /// <summary>Gets the command of the current calf father eartag.</summary>
        public ICommand FatherEartagNumberCommand { get; }

        /// <summary>
        /// Gets identity is to make the same data won't be
        /// select in Family tree generation.
        /// </summary>
        public string Identity => Entity.EartagNumber;

        /// <summary>Gets identity is to make the same father data won't be select in Family tree generation.</summary>
        public string FatherIdentity => Entity.FatherEartagNumber;
    }
}
