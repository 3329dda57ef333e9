/*
 * Builds the Xamarin.Forms application object at startup. The constructor loads the XAML, merges
 * the style manager's dictionaries into Resources, applies one culture to new threads and both
 * localized resource sets, starts version tracking and configures logging. The injected start
 * handler is kept in a field so that OnStart can run it later on the main thread. OnSleep and
 * OnResume do nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VALMELIN.Domain.Managers;
using IxnoVan.Common.Interfaces;
using IxnoVan.Localizations;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Taldara.Components.XamarinForms.VisualDesign;

namespace IxnoVan
{
    [ExcludeFromCodeCoverage]
    public partial class App : Application
    {
        private readonly IAppStartHandler _appStartHandler;

        public App(ILocaleManager localeManager, IStyleManager styleManager, IVersionTracking versionTracking, ILoggingService loggingService, IAppStartHandler appStartHandler)
        {
            // Loads the XAML part first, so the merged style dictionaries are added to the
            // Resources it has already set up.
            InitializeComponent();
            _appStartHandler = appStartHandler;

            AddStylesToResources(styleManager);
            ConstructLocalization(localeManager);
            versionTracking.Track();

            loggingService.SetConfiguration();
        }

        private static void ConstructLocalization(ILocaleManager localeManager)
        {
            var defaultCulture = new CultureInfo("de-CH");
            try
            {
                var availableLocale = localeManager.GetAvailableLocale();
                // A null locale or a locale whose Culture is null both fall back to de-CH.
                var culture = availableLocale?.Culture ?? defaultCulture;
                CultureInfo.DefaultThreadCurrentCulture = culture;
                VALMELIN.Localizations.Localized.Culture = culture;
                IxnoVan.Localizations.Localized.Culture = culture;
                RaceColorsUtility.SetCulture(culture);
            }
            catch (Exception)
            {
                // If any step above throws, these three settings are reset to de-CH, but
                // RaceColorsUtility is not called and keeps whatever culture it already had.
                CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
                VALMELIN.Localizations.Localized.Culture = defaultCulture;
                IxnoVan.Localizations.Localized.Culture = defaultCulture;
            }
        }

        protected override void OnStart()
        {
            // The start work is queued, so OnStart returns before OnAppStartAsync finishes.
            // Exceptions are rethrown inside the lambda, not to OnStart's caller.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await _appStartHandler.OnAppStartAsync();
                }
                catch (System.Exception)
                {
                    throw;
                }
            });
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        void AddStylesToResources(IStyleManager styleManager)
        {
            // The constant dictionary is merged before the style dictionary.
            Resources.Add(styleManager.GetConstantResources());
            Resources.Add(styleManager.GetStyleResources());
        }
    }
}
