using System;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using VALMELIN.Utilities;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="EntityListItemViewModelBase{TEnitity}"/>.</summary>
    public class InseminationListItemViewModel : EntityListItemViewModelBase<InseminationItemData>
    {
        /// <summary>The detail format utility.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>Initializes a new instance of the <see cref="InseminationListItemViewModel" /> class.</summary>
        /// <param name="detailFormatter">The detail format utility.</param>
        public InseminationListItemViewModel(IDetailFormatter detailFormatter)
        {
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
        }

        /// <summary>Gets the bull name.</summary>
        public virtual string BullName => Entity.BullName;

        /// <summary>Gets the bull eartag number.</summary>
        public virtual string BullEartagNumber => Entity.BullEarTagNumber;

        /// <summary>Gets the sexing.</summary>
        public virtual string Sexing => Entity.Sexing;

        /// <summary>Gets the formatted insemination date.</summary>
        public virtual string InseminationDate => GetFormattedInseminationDate();

        /// <summary>Gets the lactation number.</summary>
        public virtual int LactationNumber => Entity.LactationNumber;

        /// <summary>Gets the insemination number.</summary>
        public virtual int InseminationNumber => Entity.InseminationNumber;

        /// <summary>Gets the Husbandry Name of Insemination.</summary>
        public virtual string InseminationHusbandryName => Entity.InseminationHusbandryName;

        /// <summary>Gets the insemination ID.</summary>
        public virtual long InseminationId => Entity.InseminationId;

        private string GetFormattedInseminationDate()
        {
            string insemination_Date = _detailFormatter.GetShortDateString(Entity.InseminationDate);

            // For an unobserved insemination the date is shown as a range instead of a single day.
            if (Entity.Unobserved)
            {
                // With no end date, the range is 30 days either side: a date of Jun 1 shows May 2
                // – Jul 1.
                insemination_Date = _detailFormatter.GetShortDateString(Entity.InseminationDate.AddDays(-30)) +
                                    " - " +
                                    _detailFormatter.GetShortDateString(Entity.InseminationDate.AddDays(30));

                // A known end date replaces the ±30-day window with the actual start and end
                // dates.
                if (Entity.InseminationDateTo != null)
                {
                    insemination_Date = _detailFormatter.GetShortDateString(Entity.InseminationDate) +
                                        " - " +
                                        _detailFormatter.GetShortDateString(Entity.InseminationDateTo.Value);
                }
            }

            return insemination_Date;
        }
    }
}
