/*
 * Shows one animal's status for display. InitializeAsync takes a CattleStatusData and keeps it. It
 * also copies the ear tag, the name and a translated history state into change-notifying
 * properties. BirthDate, Age and BVDStatus have no fields of their own: they read StatusData on
 * every get, pass the value through the detail formatter, and give an empty string when the value
 * is missing. A final notification with an empty property name makes bindings re-read everything,
 * and that is how those computed properties refresh.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Portable;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.Utilities;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels {
    public class AnimalStatusViewModel : ScViewModelBase, IInitializableAsync<CattleStatusData> {
        // Services
        private readonly IDetailFormatter _detailFormatter;

        // Complex models
        public virtual CattleStatusData StatusData { get; private set; } = new CattleStatusData();

        // ViewModel properties
        private string _earTagNumber;
        private string _name;
        private string _overallStatus;

        public AnimalStatusViewModel(INamedNavigation navigator, IDialog dialog, IDetailFormatter detailFormatter, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper) {
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
        }

        public virtual string EarTagNumber {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value);
        }

        public virtual string OverallStatus {
            get => _overallStatus;
            set => Set(ref _overallStatus, value);
        }

        public virtual string Name {
            get => _name;
            set => Set(ref _name, value);
        }

        /// <summary>
        /// The HasValue guard keeps a missing birth date away from the formatter and shows it as
        /// empty text.
        /// </summary>
        public virtual string BirthDate => StatusData.CattleBirthDate.HasValue ? _detailFormatter.GetLongDateString(StatusData.CattleBirthDate) : string.Empty;

        public virtual string Age => StatusData.CattleAgeInDays.HasValue ? _detailFormatter.GetAgeInDays(StatusData.CattleAgeInDays) : string.Empty;

        /// <summary>
        /// Surrounding whitespace is trimmed, and a null state shows as empty text.
        /// </summary>
        public virtual string BVDStatus => StatusData.BvdState!=null ? StatusData.BvdState.Trim() : string.Empty;

        public virtual Task InitializeAsync(params CattleStatusData[] param) {
            // A null array, an empty array or a null first item all reset StatusData to a fresh
            // object and return at once. EarTagNumber, Name and OverallStatus then keep their
            // previous values, and no change notification is raised.
            if (param == null || param.Length == 0 || param[0] == null) {
                StatusData = new CattleStatusData();
                return Task.CompletedTask;
            }

            StatusData = param[0];

            EarTagNumber = StatusData.EarTagNumber;
            Name = StatusData.Name;
            OverallStatus = LocalizationUtil.GetCattleHistoryTranslation((CattleHistoryState) StatusData.CattleHistoryState);

            // Bindings cannot learn of changes to BirthDate, Age and BVDStatus through setters,
            // because they have none. The empty name signals that all properties changed.
            RaisePropertyChanged(string.Empty);
            return Task.CompletedTask;
        }
    }
}
