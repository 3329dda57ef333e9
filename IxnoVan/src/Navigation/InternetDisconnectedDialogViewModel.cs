/*
 * Backs a popup dialog shown when the internet connection is lost. InitializeAsync fills the title
 * and message from an InternetDisconnectedInfo and sets the shared visibility object to showing.
 * The dialog closes by one of two paths: the user runs ConfirmCommand, or a
 * CloseInternetDiconnectedDialogMessage arrives on the message hub. Both paths unsubscribe from
 * that message, clear the visibility flag and pop the top popup page. The subscription is made in
 * the constructor, so each instance listens for the message until one of those paths runs.
 */
namespace IxnoVan.Navigation
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Domain.Event_Messages;
    using Taldara.Components;
    using Taldara.Components.ComponentMessaging;
    using Taldara.Components.XamarinForms;
    using Taldara.Components.XamarinForms.ViewModel;
    using Rg.Plugins.Popup.Extensions;
    using Rg.Plugins.Popup.Services;
    using Xamarin.Forms;

    public class InternetDisconnectedDialogViewModel
        : ViewModelBase
        , IInitializableAsync<InternetDisconnectedInfo>
    {
        private readonly IInternetDisconnectedDialogVisibility _internetDisconnectedDialogVisibility;
        private readonly IMessageHub _messageHub;

        private string _titleText;

        private string _message;

        private readonly AsyncCommand _confirmCommand;

        public InternetDisconnectedDialogViewModel(
            IMessageHub messageHub,
            IInternetDisconnectedDialogVisibility internetDisconnectedDialogVisibility)
        {
            _internetDisconnectedDialogVisibility =
                internetDisconnectedDialogVisibility ?? throw new System.ArgumentNullException(nameof(internetDisconnectedDialogVisibility));

            _messageHub = messageHub ?? throw new System.ArgumentNullException(nameof(messageHub));

            _confirmCommand = new AsyncCommand(this.OnConfirmAsync, this.CanConfirm);
            // Because the subscription starts here, a close message can dismiss the dialog even
            // before InitializeAsync runs.
            _messageHub.Subscribe<CloseInternetDiconnectedDialogMessage>(this.OnCloseDialogAsync);
        }

        public virtual string TitleText
        {
            get => _titleText;
            set
            {
                if (_titleText == value)
                {
                    return;
                }

                _titleText = value;
                this.RaisePropertyChanged(nameof(this.TitleText));
            }
        }

        public virtual string Message
        {
            get => _message;
            set
            {
                if (_message == value)
                {
                    return;
                }

                _message = value;
                this.RaisePropertyChanged(nameof(this.Message));
            }
        }

        public virtual ICommand ConfirmCommand => _confirmCommand;

        public virtual async Task InitializeAsync(params InternetDisconnectedInfo[] param)
        {
            // A null array or a null first element returns at once and leaves the visibility flag
            // and the texts unchanged.
            if (param?[0] == null)
            {
                return;
            }

            _internetDisconnectedDialogVisibility.IsVisible = true;

            var info = param[0];

            // The backing fields are set directly, so both change notifications fire even when the
            // new text equals the old one, unlike with the property setters.
            _titleText = info.Title;
            this.RaisePropertyChanged(nameof(this.TitleText));
            _message = info.Message;
            this.RaisePropertyChanged(nameof(this.Message));

            // This awaits a task that has already completed, so the method runs synchronously from
            // start to end.
            await Task.FromResult(false);
        }

        protected virtual bool CanConfirm(object arg)
        {
            return true;
        }

        protected virtual async Task OnConfirmAsync(object arg)
        {
            // Unsubscribing first stops a later close message from reaching this instance and
            // popping another popup after this dialog has closed.
            _messageHub.Unsubscribe<CloseInternetDiconnectedDialogMessage>(this);
            _internetDisconnectedDialogVisibility.IsVisible = false;
            await PopPopupPageAsync();
        }

        protected virtual async Task OnCloseDialogAsync(CloseInternetDiconnectedDialogMessage arg)
        {
            _messageHub.Unsubscribe<CloseInternetDiconnectedDialogMessage>(this);
            _internetDisconnectedDialogVisibility.IsVisible = false;
            await PopPopupPageAsync();
        }

        private static async Task PopPopupPageAsync()
        {
            // A page is popped only when the popup stack holds at least one page, otherwise
            // nothing happens.
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                await Application.Current.MainPage.Navigation.PopPopupAsync();
            }
        }
    }
}
