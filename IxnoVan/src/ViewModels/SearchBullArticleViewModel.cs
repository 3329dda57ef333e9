/*
 * Backs a modal page bound to BullArticlesUrl that hands back the user's chosen bull article as
 * JSON. InitializeAsync records whether the primary or the secondary article is being chosen and
 * sets the address for the current locale's language. SetSelectedBullArticleAsync parses the JSON
 * into this object's own properties through the injected parser, passes this object to the manager
 * and closes the modal. Cancelling only closes the modal. Failures are caught and shown as alerts
 * rather than rethrown.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Navigation;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN;
using VALMELIN.Domain.Managers;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class SearchBullArticleViewModel : ScViewModelBase, ISearchBullArticleViewModel, ISelectedBullArticleSetter, ISearchedSelectedBullArticle, ISelectedBullArticle, ISelectedBullArticleId, IInitializableAsync<SearchBullArticleNavParam>
    {
        private readonly IDialog _dialog;
        private readonly ILocaleManager _localeManager;
        private readonly ISearchBullArticleManager _manager;
        private readonly IModalNavigation _modalNavigation;
        private readonly ISearchedSelectedBullArticleParser _jsonParser;
        /// <summary>
        /// Set raises change notification, so a bound view sees the address that InitializeAsync
        /// assigns.
        /// </summary>
        private string _bullArticlesUrl;
        private readonly AsyncCommand _cancelSearchCommand;
        private readonly string _navigateBackIcon = "\uF190";

        public SearchBullArticleViewModel(INamedNavigation navigator, IDialog dialog,
            IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper, ILocaleManager localeManager,
            ISearchBullArticleManager manager, IModalNavigation modalNavigation, ISearchedSelectedBullArticleParser jsonParser)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _modalNavigation = modalNavigation ?? throw new ArgumentNullException(nameof(modalNavigation));
            _jsonParser = jsonParser ?? throw new ArgumentNullException(nameof(jsonParser));
            _cancelSearchCommand = new AsyncCommand(OnCancelSearchAsync, CanCancelSearch);
        }

        #region ISearchBullArticleViewModel
        public virtual string BullArticlesUrl
        {
            get => _bullArticlesUrl;
            set => Set(ref _bullArticlesUrl, value);
        }
        public virtual ICommand CancelSearchCommand => _cancelSearchCommand;
        #endregion

        #region ISearchBullArticleResult
        /// <summary>
        /// These properties are filled by ISearchedSelectedBullArticleParser when this object is
        /// passed to it. SearchBullArticleOrder decides whether the plain set or the Secondary set
        /// is written.
        /// </summary>
        public virtual string BullName { get; set; }
        public virtual string BullRaceCode { get; set; }
        public virtual string BullEartagNumber { get; set; }
        public virtual string BullArticleName { get; set; }

        public virtual string SecondaryBullEartagNumber { get; set; }
        public virtual string SecondaryBullName { get; set; }
        public virtual string SecondaryBullRaceCode { get; set; }
        public virtual string SecondaryBullArticleName { get; set; }

        public virtual string BullArticleId { get; set; }
        public virtual string SecondaryBullArticleId { get; set; }
        #endregion

        #region IInitializableAsync
        public virtual async Task InitializeAsync(params SearchBullArticleNavParam[] param)
        {
            try
            {
                // A null array or a null first element returns quietly. An empty array makes the
                // index throw, and the generic catch turns that into the unknown-error alert.
                if (param?[0] == null)
                    return;

                IsBusy = true;
                // The nav param's value is cast to SearchBullArticleOrdinal, which later selects
                // primary or secondary parsing.
                SearchBullArticleOrder = (SearchBullArticleOrdinal)param[0].SearchBullArticleOrder;

                // The language comes from the available locale, lowercased. UrlDictionary holds
                // only three codes, so any other language makes GetUrl throw and lands in the
                // generic catch with IsBusy cleared.
                BullArticlesUrl = UrlDictionary.GetUrl(_localeManager.GetAvailableLocale().Culture.TwoLetterISOLanguageName.ToLower());
                IsBusy = false;
            }
            catch (DomainException ex)
            {
                IsBusy = false;
                _dialog.HideWaitDialog();
                // A DomainException supplies both the message and the title; the generic case uses
                // fixed localized strings.
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                IsBusy = false;
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSearchBullArticle);
            }
        }
        #endregion

        #region ISelectedBullArticleSetter
        public virtual SearchBullArticleOrdinal SearchBullArticleOrder { get; set; }

        /// <summary>
        /// Parsing writes into this object before the manager call, so the manager receives the
        /// freshly parsed values; swapping the two would pass the object still holding the previous
        /// values.
        /// </summary>
        public virtual async Task SetSelectedBullArticleAsync(string bullArticleData)
        {
            try
            {
                IsBusy = true;

                // Any order other than PrimaryBullArticle takes the secondary branch.
                if (SearchBullArticleOrder == SearchBullArticleOrdinal.PrimaryBullArticle)
                {
                    _jsonParser.ParsePrimarySelectedBullArticleData(this, bullArticleData);
                    await _manager.SelectBullArticleAsync(this);
                }
                else
                {
                    _jsonParser.ParseSecondarySelectedBullArticleData(this, bullArticleData);
                    await _manager.SelectSecondaryBullArticleAsync(this);
                }

                IsBusy = false;
                // The modal closes only after parsing and the manager call both succeed; on
                // failure it stays open and an alert is shown.
                await _modalNavigation.PopModalAsync();
            }
            catch (Exception)
            {
                // There is only a generic catch here, so a DomainException's own message is not
                // shown.
                IsBusy = false;
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
                    Localized.titleSearchBullArticle);
            }
        }
        #endregion

        #region SearchBullArticleCommand
        public virtual string NavigateBackIcon => _navigateBackIcon;
        /// <summary>
        /// Always true, so the cancel command is never disabled.
        /// </summary>
        protected virtual bool CanCancelSearch(object arg) => true;

        protected virtual async Task OnCancelSearchAsync(object arg)
        {
            try
            {
                await _modalNavigation.PopModalAsync();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleSearchBullArticle);
            }
        }
        #endregion
    }
}
