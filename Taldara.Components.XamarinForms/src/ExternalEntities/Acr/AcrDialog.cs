/*
 * Shows the app's native dialogs (action sheets, loading overlays, alerts, confirmations and
 * toasts) by forwarding each call to the shared UserDialogs.Instance of Acr.UserDialogs. Every
 * method is virtual, so a subclass can replace a single dialog and keep the others.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace Taldara.Components.ExternalEntities.Acr
{
    /// <summary>
    /// The native dialogs of <see cref="XamarinForms.IDialog"/>, shown through Acr.UserDialogs.
    /// </summary>
    public class AcrDialog : XamarinForms.IDialog
    {
        /// <summary>
        /// Shows one button per dictionary key; tapping a button calls action with that key's int
        /// value.
        /// </summary>
        public virtual void ShowEnumActionSheet(Dictionary<string, int> enumKeyValuePairs, string dialogCancelText, Action<int> action, int? selected)
        {
            // SetCancel adds the cancel button, labelled with dialogCancelText.
            var config = new ActionSheetConfig().SetCancel(dialogCancelText);
            foreach (var pair in enumKeyValuePairs)
            {
                // Each lambda captures the pair of its own iteration, so every button passes its
                // own value (in C# 5 and later, a foreach variable is new for each iteration).
                config.Add(pair.Key, () => action(pair.Value));
            }
            UserDialogs.Instance.ActionSheet(config);
        }

        /// <summary>
        /// MaskType.Black darkens the screen behind the loading indicator until HideWaitDialog is
        /// called.
        /// </summary>
        public virtual void ShowWaitDialog(string waitText) => UserDialogs.Instance.ShowLoading(waitText, MaskType.Black);

        public virtual void HideWaitDialog() => UserDialogs.Instance.HideLoading();

        public virtual void ShowAlertDialog(string alertText, string title) => UserDialogs.Instance.Alert(alertText, title);

        public virtual Task ShowAlertDialogAsync(string alertText, string title) => UserDialogs.Instance.AlertAsync(alertText, title);

        /// <summary>
        /// The call returns before the user answers; OnOkAction later gets true for OK and false
        /// for cancel.
        /// </summary>
        public virtual void ShowConfirmDialog(string message, string title, string cancelText, string okText, Action<bool> OnOkAction)
            => UserDialogs.Instance.Confirm(new ConfirmConfig
            {
                Message = message,
                Title = title,
                CancelText = cancelText,
                OkText = okText,
                OnAction = OnOkAction
            });

        /// <summary>
        /// seconds becomes the toast's TimeSpan, so the default of 3 shows the toast for three
        /// seconds.
        /// </summary>
        public virtual void ShowToast(string message, int seconds = 3) => UserDialogs.Instance.Toast(message, TimeSpan.FromSeconds(seconds));

        public virtual void ShowToast(string message, Portable.ToastNotificationType toastNotificationType) => UserDialogs.Instance.Toast(message);
    }
}
