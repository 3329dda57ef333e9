/*
 * Saves the edited user profile. It first stores the mobile number. It then either initializes the
 * label base membership and saves an enabled IPS Suisse profile, or saves a disabled one. The
 * result is mirrored into the app context and into the model's IsMembershipActivated. A wait
 * dialog covers the whole run and is hidden on every path, before navigating back or before an
 * alert. Failures in the steps are caught here and shown as alerts, so the page navigates back
 * only when every step succeeds.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public class UserProfileSaveHandler : IUserProfileSaveHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IAppContext _appContext;
        private readonly IDialog _dialog;
        private readonly ILabelBaseUserProfileFacade _labelBaseUserProfileFacade;
        private readonly IMobileContactManager _mobileContactManager;
        private readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;

        public UserProfileSaveHandler(INavigationExt navigator, IDialog dialog, 
            IAppContext appContext, ILabelBaseUserProfileFacade labelBaseUserProfileFacade,
            IMobileContactManager mobileContactManager, ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _labelBaseUserProfileFacade = labelBaseUserProfileFacade ?? throw new ArgumentNullException(nameof(labelBaseUserProfileFacade));
            _mobileContactManager = mobileContactManager ?? throw new ArgumentNullException(nameof(mobileContactManager));
            _seldaDexProfileSettingFacadeManager = seldaDexProfileSettingFacadeManager 
            ?? throw new ArgumentNullException(nameof(seldaDexProfileSettingFacadeManager));
        }

        public virtual async Task SaveUserProfileAsync(IUserProfileModel userProfile)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.msgInitUserProfile);

                // The number is saved first and on its own, so a later failure leaves the new
                // mobile number stored.
                await _mobileContactManager.SaveMobileContactAsync(userProfile.MobileNumber);

                if (userProfile.IsIpsSuisseFunctionActivated) // = SELDADEX Activated
                {
                    // The facade's IsMembershipActivated, LabelBaseToken and LabelBaseProfileKey
                    // are read only after this call. They feed both the saved setting and the app
                    // context.
                    await _labelBaseUserProfileFacade.InitializeMembershipActivationAsync(
                        _appContext.CurrentAgateNumber, _appContext.SelectedValmelinNumber);

                    await _seldaDexProfileSettingFacadeManager.SaveSeldaDexProfileSettingAsync(
                        new IpsSuisseProfile 
                        { 
                            AgateNumber = _appContext.CurrentAgateNumber, 
                            ValmelinNumber = _appContext.SelectedValmelinNumber,
                            IsIpsSuisseFunctionalityEnabled = true,
                            IsMembershipActivated = _labelBaseUserProfileFacade.IsMembershipActivated,
                            LabelBaseToken = _labelBaseUserProfileFacade.LabelBaseToken,
                            LabelBaseProfileKey = _labelBaseUserProfileFacade.LabelBaseProfileKey
                        });

                    // The app context is updated only after the setting was saved. If the save
                    // throws, the catches run and the context keeps its previous values.
                    _appContext.UpdateIpsSuisseProfile(
                        true,
                        _labelBaseUserProfileFacade.IsMembershipActivated, 
                        _labelBaseUserProfileFacade.LabelBaseToken,
                        _labelBaseUserProfileFacade.LabelBaseProfileKey);

                    // The model now shows the activation state reported by the label base facade.
                    userProfile.IsMembershipActivated = _labelBaseUserProfileFacade.IsMembershipActivated;
                }
                else // = SELDADEX Not Activated
                {
                    // A disabled profile clears the label base data: the token is empty, the key
                    // is null and membership is false.
                    var ipsSuisseProfile = new IpsSuisseProfile
                    { 
                        AgateNumber = _appContext.CurrentAgateNumber, 
                        ValmelinNumber = _appContext.SelectedValmelinNumber,
                        IsMembershipActivated = false,
                        LabelBaseToken = string.Empty,
                        LabelBaseProfileKey = null,
                        IsIpsSuisseFunctionalityEnabled = false
                    };

                    await _seldaDexProfileSettingFacadeManager.SaveSeldaDexProfileSettingAsync(ipsSuisseProfile);

                    _appContext.SetIpsSuisseProfile(ipsSuisseProfile);

                    // Null matches the load handler's rule that membership state is shown only
                    // while the function is activated.
                    userProfile.IsMembershipActivated = null;
                }

                // This runs in both branches, after the setting is saved.
                await _labelBaseUserProfileFacade.PostInitializeAsync();

                _dialog.HideWaitDialog();
                // This is reached only when every step above succeeded; on an error the page stays
                // open.
                await _navigator.GoBackAsync();
            }
            catch (LabelBaseConfigurationException ex)
            {
                _ = ex;
                
                _dialog.HideWaitDialog();

                // The model's switches are reset so the screen shows the function as off. The
                // message is formatted with the selected VALMELIN number.
                userProfile.IsIpsSuisseFunctionActivated = false;
                userProfile.IsMembershipActivated = false;

                await _dialog.ShowAlertDialogAsync(
                    string.Format(Localized.msgLabelBaseTokenNotFound, _appContext.SelectedValmelinNumber),
                    Localized.titleUserProfile);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                // The domain exception's own message is shown. Any other exception gets the
                // generic localized message in the last catch.
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleUserProfile);
            }
            catch (Exception ex)
            {
                _ = ex;
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleUserProfile);
            }
        }
    }
}
