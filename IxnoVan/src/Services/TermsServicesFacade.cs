/*
 * Decides whether the user must confirm the terms. It reads a localized Terms.html, extracts its
 * version and date, and compares them with the values stored as confirmed in settings.
 * InitializeStatusAsync must run before ConfirmTermsAsync, because only it fills the version and
 * date that confirmation writes back. Without it, a default date and a null version would be
 * stored.
 */
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.Globalization;
using IxnoVan.Net.ToolKits.Interfaces;
using IxnoVan.User_Settings;
using System;
using System.Text;
using System.Threading.Tasks;

namespace IxnoVan.Services
{

    public class TermsServicesFacade : ITermsServicesFacade
    {
        private const string Filename = "Terms.html";
        private readonly ITermsSetting _termsSetting;
        private readonly IApplicationResources _applicationResources;
        private readonly ILocaleRetriever _localeRetriever;
        private readonly IHtmlTermsMetaDataExtractor _htmlTermsMetaDataExtractor;
       
        /// <summary>
        /// Filled by InitializeStatusAsync from the HTML metadata; until then they hold default
        /// values.
        /// </summary>
        private string _version;
        private DateTime _termsDate;

        public TermsServicesFacade(ITermsSetting termsSetting, 
            IApplicationResources applicationResources,
            ILocaleRetriever localeRetriever, 
            IHtmlTermsMetaDataExtractor htmlTermsMetaDataExtractor)
        {
            _termsSetting = termsSetting;
            _applicationResources = applicationResources;
            _localeRetriever = localeRetriever;
            _htmlTermsMetaDataExtractor = htmlTermsMetaDataExtractor;
        }

        public virtual bool IsConfirmationNeeded { get; set; }
        public virtual async Task ConfirmTermsAsync()
        {
            _termsSetting.TermsDateConfirmed = _termsDate;
            _termsSetting.TermsVersionConfirmed = _version;
            await Task.FromResult(false);
        }

        public virtual async Task InitializeStatusAsync()
        {
            // The language code comes from the locale retriever, given "CH" with de, fr and it as
            // candidates; the file is read as UTF-8.
            var html = _applicationResources.ReadFileAsText(Filename, _localeRetriever.MatchLanguageCode("CH", new string[] {"de", "fr", "it"}), Encoding.UTF8);
            var metaData = _htmlTermsMetaDataExtractor.ExtractMetaData(html);
            _version = metaData.Version;
            _termsDate = metaData.TermsDate;
            // True when either the terms date or the version is newer than what was confirmed, so
            // the user must confirm again.
            IsConfirmationNeeded = IsMetaDataLatest();
            await Task.CompletedTask;
        }

        protected virtual bool IsMetaDataLatest()
        {
            return IsTermsUpdated() || IsVersionUpdated();
        }

        protected virtual bool IsVersionUpdated()
        {
            // An empty value on either side means no version update. Otherwise Version compares
            // numerically, so "1.10" beats a confirmed "1.9" even though it sorts lower as text; a
            // malformed string makes the Version constructor throw.
            return !string.IsNullOrEmpty(_termsSetting.TermsVersionConfirmed)
                   && !string.IsNullOrEmpty(_version)
                   && new Version(_version)
                       .CompareTo(new Version(_termsSetting.TermsVersionConfirmed)) > 0;
        }

        protected virtual bool IsTermsUpdated()
        {
            // Only calendar days count, so a later time on the confirmed day does not trigger a
            // new confirmation.
            return _termsDate.Date > _termsSetting.TermsDateConfirmed.Date;
        }
    }
}
