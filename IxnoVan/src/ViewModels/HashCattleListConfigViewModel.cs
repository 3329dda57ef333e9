/*
 * Binds two switches of the animal list options. InitializeAsync seeds them from the stored
 * configuration, which is also kept as the baseline. Disposal is the save point. If the switches
 * differ from the baseline, they are mapped into a new config object from the factory and passed
 * to the manager's update, which is not awaited. A faulted update shows an alert.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Animal list configuration page: loads the stored options and, when the page is disposed,
    /// saves them if they were changed (the config manager then tells the list to reload).
    /// </summary>
    public class HashCattleListConfigViewModel : ViewModelAbs, IHashCattleListConfigViewModel, IInitializableAsync, IDisposable
    {
        private readonly IDialog _dialog;
        private readonly IHashCattleListConfigManager _hashCattleListConfigManager;
        private readonly Func<IHashCattleListConfig> _hashCattleListConfigFactory;
        /// <summary>
        /// Read in InitializeAsync; while it is still null, disposal saves nothing.
        /// </summary>
        private IHashCattleListConfig _initialConfig;
        private bool _isAgeInMonthSelected;
        private bool _isIpsSuisseLabelSelected;
        private bool _disposed;

        public HashCattleListConfigViewModel(IDialog dialog, IHashCattleListConfigManager hashCattleListConfigManager, Func<IHashCattleListConfig> hashCattleListConfigFactory)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _hashCattleListConfigManager = hashCattleListConfigManager ?? throw new ArgumentNullException(nameof(hashCattleListConfigManager));
            _hashCattleListConfigFactory = hashCattleListConfigFactory ?? throw new ArgumentNullException(nameof(hashCattleListConfigFactory));
        }

        public virtual bool IsAgeInMonthSelected
        {
            get => _isAgeInMonthSelected;
            set => Set(ref _isAgeInMonthSelected, value);
        }

        public virtual bool IsIpsSuisseLabelSelected
        {
            get => _isIpsSuisseLabelSelected;
            set => Set(ref _isIpsSuisseLabelSelected, value);
        }

        public virtual async Task InitializeAsync()
        {
            _initialConfig = await _hashCattleListConfigManager.GetHashCattleListConfigAsync();
            IsAgeInMonthSelected = _initialConfig.IsAgeInMonthSelected;
            IsIpsSuisseLabelSelected = _initialConfig.IsIpsSuisseSelected;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed || !disposing)
                return;

            // Set before any save, so a second Dispose call cannot send another update.
            _disposed = true;

            // The extension compares the current switches with the baseline; unchanged options
            // cause no write.
            if (_initialConfig == null || !this.IsHashCattleListConfigChanged(_initialConfig))
                return;

            var config = this.MapSelectedConfigToHashCattleListConfig(_hashCattleListConfigFactory);
            // Dispose is synchronous, so the update runs on without being awaited, and the
            // continuation only reports a failure.
            _hashCattleListConfigManager.UpdateHashCattleListConfigAsync(config).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    _dialog.ShowAlertDialog(Localized.msgUnknownError, Localized.titleCattleListConfig);
            });
        }
    }
}
