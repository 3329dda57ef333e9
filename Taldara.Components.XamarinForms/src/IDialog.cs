namespace Taldara.Components.XamarinForms
{
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;

  /// <summary>
  /// The Dialog platform interface defines functions to display native dialogs.
  /// </summary>
  public interface IDialog
  {
    /// <summary>
    /// Shows the enum action seet.
    /// </summary>
    /// <param name="enumKeyValuePairs">The enum key value pairs.</param>
    /// <param name="dialogCancelText">The dialog cancel text.</param>
    /// <param name="action">The action.</param>
    /// <param name="selected">The selected.</param>
    void ShowEnumActionSheet(Dictionary<string, int> enumKeyValuePairs, string dialogCancelText, Action<int> action, int? selected);


    /// <summary>
    /// Shows the wait dialog.
    /// </summary>
    /// <param name="waitText">The wait text.</param>
    void ShowWaitDialog(string waitText);

    /// <summary>
    /// Shows the alert dialog.
    /// </summary>
    /// <param name="alertText">The alert text.</param>
    /// <param name="title">The title.</param>
    void ShowAlertDialog(string alertText, string title);

    /// <summary>
    /// Shows an alert Dialog.
    /// </summary>
    /// <param name="alertText">The alert text.</param>
    /// <param name="title">The title.</param>
    Task ShowAlertDialogAsync(string alertText, string title);

    /// <summary>
    /// Hides the wait dialog.
    /// </summary>
    void HideWaitDialog();

    /// <summary>
    /// Show confirm dialog
    /// </summary>
    /// <param name="message">Confirm message</param>
    /// <param name="title">title</param>
    /// <param name="cancelText">cancel button caption</param>
    /// <param name="okText">ok button caption</param>
    /// <param name="OnOkAction">Ok button action</param>
    void ShowConfirmDialog(string message, string title, string cancelText, string okText, Action<bool> OnOkAction);

    /// <summary>
    /// Shows the toast.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="seconds">The length of time.</param>
    void ShowToast(string message, int seconds = 3);

    /// <summary>
    /// Shows the toast of the given kind.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="toastNotificationType">The kind of message.</param>
    void ShowToast(string message, Portable.ToastNotificationType toastNotificationType);
  }
}
