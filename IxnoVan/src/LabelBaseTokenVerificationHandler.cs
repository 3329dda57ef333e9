/*
 * Builds the IPS Suisse profile for the current agate and VALMELIN numbers, saves it through the
 * profile-setting manager and puts it on the app context. VerifyLabelBaseTokenAsync dispatches on
 * the trigger: login success, a change of VALMELIN selection, or app restart. The restart and
 * selection paths first load the stored profile into the context. Membership is then queried from
 * the label-base facade, whose result picks either an enabled profile carrying the token and
 * profile key or a disabled one with an empty token. A configuration failure saves a disabled
 * profile, and any other exception is swallowed without saving.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.XamarinForms;

using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan
{
  public class LabelBaseTokenVerificationHandler : ILabelBaseTokenVerificationHandler
  {
    private readonly IAppContext                      _appContext;
    private readonly IDialog                          _dialog;
    private readonly ILabelBaseUserProfileFacade      _labelBaseUserProfileFacade;
    private readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;

    /// <summary>
    /// A null dependency throws ArgumentNullException here instead of failing later during
    /// verification.
    /// </summary>
    public LabelBaseTokenVerificationHandler(IAppContext appContext, IDialog dialog, ILabelBaseUserProfileFacade labelBaseUserProfileFacade, ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager)
    {
      _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
      _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
      _labelBaseUserProfileFacade = labelBaseUserProfileFacade ?? throw new ArgumentNullException(nameof(labelBaseUserProfileFacade));
      _seldaDexProfileSettingFacadeManager = seldaDexProfileSettingFacadeManager ?? throw new ArgumentNullException(nameof(seldaDexProfileSettingFacadeManager));
    }

    /// <summary>
    /// The selected task is returned without awaiting, and an undefined enum value throws
    /// ArgumentOutOfRangeException synchronously.
    /// </summary>
    public virtual Task VerifyLabelBaseTokenAsync(LabelBaseVerificationMethod verificationMethod)
    {
      switch (verificationMethod)
      {
        case LabelBaseVerificationMethod.OnLoginSuccess:
          return VerifyPostLoginLabelBaseTokenAsync();

        case LabelBaseVerificationMethod.OnValmelinSelectionChanged:
          return VerifyLabelBaseTokenOnValmelinSelectionChangedAsync();

        case LabelBaseVerificationMethod.OnAppRestart:
          return VerifyLabelBaseTokenAsync();

        default:
          throw new ArgumentOutOfRangeException(nameof(verificationMethod), verificationMethod, null);
      }
    }

    internal async Task VerifyLabelBaseTokenAsync()
    {
      // The stored profile is placed on the context before IsIpsSuisseFunctionActivated is read
      // below.
      await InitializeSeldaDexProfileSettingAsync();

      // Null (not decided) and true both query membership; only an explicit false skips the
      // membership request.
      if (_appContext.IsIpsSuisseFunctionActivated is null || _appContext.IsIpsSuisseFunctionActivated == true)
      {
        await TryInitializeMembershipActivationAsync();
      }
      else if (_appContext.IsIpsSuisseFunctionActivated == false)
      {
        // This disabled profile keeps the agate and VALMELIN numbers so it is saved against the current
        // farm.
        IpsSuisseProfile ipsSuisseProfile = new IpsSuisseProfile
                                            {
                                              AgateNumber = _appContext.CurrentAgateNumber,
                                              ValmelinNumber = _appContext.SelectedValmelinNumber,
                                              IsMembershipActivated = false,
                                              LabelBaseToken = string.Empty,
                                              LabelBaseProfileKey = null,
                                              IsIpsSuisseFunctionalityEnabled = false
                                            };

        await SetSeldaDexProfileSettingAsync(ipsSuisseProfile);
      }
    }

    private async Task InitializeSeldaDexProfileSettingAsync()
    {
      // The as-cast gives null when the stored setting is not an IpsSuisseProfile, so the context
      // can be set to null.
      _appContext.SetIpsSuisseProfile(await _seldaDexProfileSettingFacadeManager.GetSeldaDexProfileSettingAsync(_appContext.CurrentAgateNumber, _appContext.SelectedValmelinNumber) as IpsSuisseProfile);
    }

    private async Task SetSeldaDexProfileSettingAsync(IpsSuisseProfile ipsSuisseProfile)
    {
      // The profile is saved before the context is updated, so if saving throws, the context keeps
      // its previous profile.
      await _seldaDexProfileSettingFacadeManager.SaveSeldaDexProfileSettingAsync(ipsSuisseProfile);

      _appContext.SetIpsSuisseProfile(ipsSuisseProfile);
    }

    internal async Task TryInitializeMembershipActivationAsync()
    {
      try
      {
        // Must complete first, because IsMembershipActivated, LabelBaseToken and
        // LabelBaseProfileKey are read from the facade right after it.
        await _labelBaseUserProfileFacade.InitializeMembershipActivationAsync(_appContext.CurrentAgateNumber, _appContext.SelectedValmelinNumber);

        // An inactive membership gives a disabled profile with an empty token and null key; an
        // active one copies the facade's token and key and enables the functionality.
        IpsSuisseProfile ipsSuisseProfile = !_labelBaseUserProfileFacade.IsMembershipActivated
                                              ? new IpsSuisseProfile
                                                {
                                                  AgateNumber = _appContext.CurrentAgateNumber,
                                                  ValmelinNumber = _appContext.SelectedValmelinNumber,
                                                  IsMembershipActivated = false,
                                                  LabelBaseToken = string.Empty,
                                                  LabelBaseProfileKey = null,
                                                  IsIpsSuisseFunctionalityEnabled = false
                                                }
                                              : new IpsSuisseProfile
                                                {
                                                  AgateNumber = _appContext.CurrentAgateNumber,
                                                  ValmelinNumber = _appContext.SelectedValmelinNumber,
                                                  IsMembershipActivated = true,
                                                  LabelBaseToken = _labelBaseUserProfileFacade.LabelBaseToken,
                                                  LabelBaseProfileKey = _labelBaseUserProfileFacade.LabelBaseProfileKey,
                                                  IsIpsSuisseFunctionalityEnabled = true
                                                };

        await SetSeldaDexProfileSettingAsync(ipsSuisseProfile);
      }
      catch (LabelBaseConfigurationException)
      {
        // Both catch blocks hide the wait dialog so that a failure does not leave it on screen.
        _dialog.HideWaitDialog();

        // This disabled profile has no agate or VALMELIN number, unlike the other disabled profiles
        // here.
        IpsSuisseProfile ipsSuisseProfile = new IpsSuisseProfile
                                            {
                                              IsMembershipActivated = false,
                                              LabelBaseToken = string.Empty,
                                              LabelBaseProfileKey = null,
                                              IsIpsSuisseFunctionalityEnabled = false
                                            };

        await SetSeldaDexProfileSettingAsync(ipsSuisseProfile);
      }
      catch (Exception)
      {
        // Any other exception is swallowed. Nothing is saved, so the context keeps its earlier
        // profile, which on restart or selection change is the stored one loaded just before.
        _dialog.HideWaitDialog();
      }
    }

    /// <summary>
    /// Unlike the restart and selection paths, this one does not load the stored profile before
    /// querying membership.
    /// </summary>
    internal async Task VerifyPostLoginLabelBaseTokenAsync()
    {
      // A user without a VALMELIN number gets a disabled profile, and no membership request is sent.
      if (_appContext.CurrentUser.VALMELINNumber is null)
      {
        IpsSuisseProfile ipsSuisseProfile = new IpsSuisseProfile
                                            {
                                              IsMembershipActivated = false,
                                              LabelBaseToken = string.Empty,
                                              LabelBaseProfileKey = null,
                                              IsIpsSuisseFunctionalityEnabled = false
                                            };

        await SetSeldaDexProfileSettingAsync(ipsSuisseProfile);
        return;
      }

      await TryInitializeMembershipActivationAsync();
    }

    private async Task VerifyLabelBaseTokenOnValmelinSelectionChangedAsync()
    {
      // The stored profile for the newly selected VALMELIN number is loaded before the membership is
      // queried again, whatever the stored activation flag.
      await InitializeSeldaDexProfileSettingAsync();

      await TryInitializeMembershipActivationAsync();
    }
  }
}
