/*
 * Wraps already-started domain tasks so that their failures become logged alerts rather than
 * exceptions. Each RunSafeAsync passes the task through the access-validity handler, which opens
 * the login page when the token check fails. DomainException is handled apart from other
 * exceptions: its own message and short description are shown, while any other exception gets a
 * generic message titled with the page title. The overloads that take a wait message show a wait
 * dialog around the await. The generic overloads return default(T) after a handled failure.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Common.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class DomainTaskHandler : IDomainTaskHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAware;
        private readonly ILoggingService _loggingService;

        public DomainTaskHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAware, ILoggingService loggingService)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _accessValidityAware = accessValidityAware ?? throw new ArgumentNullException(nameof(accessValidityAware));
            _loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
        }

        /// <summary>
        /// The task is already running when it is passed in. If the token check fails, the lambda
        /// is never invoked, so the task is not awaited here and any fault it has is not caught by
        /// this method.
        /// </summary>
        public virtual async Task RunSafeAsync(Task task, string pageTitle)
        {
            try
            {
                // The lambda hands back the same task instance, and true forces navigation to
                // login on a failed check.
                await _accessValidityAware.AccessValidityAwareAsync(() => { return task; }, true);
            }
            catch (DomainException dex)
            {
                _loggingService.Error(dex.Message + " : " + dex.StackTrace);

                // The wait dialog is hidden before the alert, since the caller may have opened
                // one.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, dex.ShortDescription);
            }
            catch (Exception e)
            {
                _loggingService.Error(e, pageTitle);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, pageTitle);
            }
        }

        /// <summary>
        /// default(T) comes back both after a caught exception and when the access handler skips
        /// the task on a failed check.
        /// </summary>
        public virtual async Task<T> RunSafeAsync<T>(Task<T> task, string pageTitle)
        {
            try
            {
                return await _accessValidityAware.AccessValidityAwareAsync(() => { return task; }, true);
            }
            catch (DomainException dex)
            {
                _loggingService.Error(dex.Message + " : " + dex.StackTrace);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, dex.ShortDescription);
            }
            catch (Exception e)
            {
                _loggingService.Error(e, pageTitle);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, pageTitle);
            }

            // This is reached only after one of the catch blocks has run.
            return default(T);
        }

        public virtual async Task RunSafeAsync(Task task, string pageTitle, string waitMessage)
        {
            try
            {
                // Any wait dialog that is already open is hidden before the new one is shown.
                _dialog.HideWaitDialog();
                // A null or empty waitMessage falls back to Localized.msgWait.
                _dialog.ShowWaitDialog(string.IsNullOrEmpty(waitMessage) ? Localized.msgWait : waitMessage);

                await _accessValidityAware.AccessValidityAwareAsync(() => { return task; }, true);

                // The success path hides the dialog here and each catch hides it too, so every
                // handled outcome closes it.
                _dialog.HideWaitDialog();
            }
            catch (DomainException dex)
            {
                _loggingService.Error(dex.Message + " : " + dex.StackTrace);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, dex.ShortDescription);
            }
            catch (Exception e)
            {
                _loggingService.Error(e, pageTitle);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, pageTitle);
            }
        }

        /// <summary>
        /// This works like the overload without a result, but returns the task's value on success
        /// and default(T) after a handled failure.
        /// </summary>
        public virtual async Task<T> RunSafeAsync<T>(Task<T> task, string pageTitle, string waitMessage)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(string.IsNullOrEmpty(waitMessage) ? Localized.msgWait : waitMessage);

                var result = await _accessValidityAware.AccessValidityAwareAsync(() => { return task; }, true);

                _dialog.HideWaitDialog();

                return result;
            }
            catch (DomainException dex)
            {
                _loggingService.Error(dex.Message + " : " + dex.StackTrace);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, dex.ShortDescription);
            }
            catch (Exception e)
            {
                _loggingService.Error(e, pageTitle);

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, pageTitle);
            }

            return default(T);
        }
    }
}
