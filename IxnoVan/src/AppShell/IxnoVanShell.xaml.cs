/*
 * Acts as the app's navigation shell: pages and view models come from injected factories, each
 * push goes through Shell.Current.Navigation, and each visit is logged to page analytics once the
 * page is in place. Most push methods first close the flyout and pop every modal, then push the
 * page and attach a back-button command that cleans the page up before popping it. The root tab
 * view models live in a dictionary that ArrangeContentsAsync fills and InitializeContentsAsync
 * later reinitializes concurrently, for example after a credentials-changed message. Connectivity
 * events send connection messages and open or close offline dialogs. Modal single and multiple
 * list pickers report their results through callbacks.
 */
namespace IxnoVan.AppShell
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Threading.Tasks;
	using global::IxnoVan.Domain.Event_Messages;
	using global::IxnoVan.Enums;
	using global::IxnoVan.Localizations;
	using global::IxnoVan.Navigation;
	using global::IxnoVan.ViewModels;
	using global::IxnoVan.Views;
	using Taldara.Components;
	using Taldara.Components.ComponentMessaging;
	using Taldara.Components.Exceptions;
	using Taldara.Components.XamarinForms;
	using Taldara.Components.XamarinForms.ListPicker;
	using Taldara.Components.XamarinForms.Navigation;
	using Taldara.Components.XamarinForms.ViewModel;
	using Rg.Plugins.Popup.Pages;
	using Rg.Plugins.Popup.Services;
	using VALMELIN;
	using VALMELIN.Domain;
	using Xamarin.Essentials.Interfaces;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

    using Page = Xamarin.Forms.Page;
    using ListPickerViewModel = global::IxnoVan.ViewModels.ListPickerViewModel;

    [XamlCompilation(XamlCompilationOptions.Compile)]
	[ExcludeFromCodeCoverage]
	public partial class IxnoVanShell : Shell, IAppShell, INavigationExt, INamedNavigation, ITermsNavigationStrategy, IFamilyTreeNavigation, IModalNavigation, IListPickerNavigation, IRootPageSetter
	{
		private readonly IPageFactoryExt _pageFactory;
		private readonly IViewModelFactory _viewModelFactory;
		private readonly IAppContext _appContext;
		private readonly INavigationPageAnalytics _navigationPageAnalytics;
		private readonly IMainThread _mainThread;
		private readonly IMessageHub _messageHub;
		private readonly IInternetDisconnectedDialogVisibility _internetDisconnectedDialogVisibility;
		private readonly Func<IOfflineLockDialogSwitcher> _offlineLockDialogSwitcher;

		/// <summary>
		/// Keyed by page name, such as "Page-AnimalList". Only ArrangeContentsAsync writes it;
		/// GetBindingContext and InitializeContentsAsync read it.
		/// </summary>
		private readonly Dictionary<string, ViewModelBase> _bindingContexts = new Dictionary<string, ViewModelBase>();

		public IxnoVanShell(
			IPageFactoryExt pageFactory,
			IViewModelFactory viewModelFactory,
			IMessageHub messageHub,
			IAppContext appContext,
			INavigationPageAnalytics navigationPageAnalytics,
			IMainThread mainThread,
			IConnectivity connectivity,
			IInternetDisconnectedDialogVisibility internetDisconnectedDialogVisibility,
			Func<IOfflineLockDialogSwitcher> offlineLockDialogSwitcher)
		{
			InitializeComponent();

			if (messageHub == null)
			{
				throw new ArgumentNullException(nameof(messageHub));
			}

			_viewModelFactory = viewModelFactory ?? throw new ArgumentNullException(nameof(viewModelFactory));
			_appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
			_pageFactory = pageFactory ?? throw new ArgumentNullException(nameof(pageFactory));
			_mainThread = mainThread ?? throw new ArgumentNullException(nameof(mainThread));
			_navigationPageAnalytics = navigationPageAnalytics ?? throw new ArgumentNullException(nameof(navigationPageAnalytics));
			_messageHub = messageHub;
			_internetDisconnectedDialogVisibility = internetDisconnectedDialogVisibility ?? throw new ArgumentNullException(nameof(internetDisconnectedDialogVisibility));
			// A factory, since the switcher navigates through this shell.
			_offlineLockDialogSwitcher = offlineLockDialogSwitcher ?? throw new ArgumentNullException(nameof(offlineLockDialogSwitcher));

			RegisterRoutes();

			// Both subscriptions come last, after every field is set, because their handlers read
			// _appContext, _messageHub and the page factory.
			messageHub.Subscribe<VALMELINCredentialsChanged>(this.OnLoginCredentialChangedAsync);
			connectivity.ConnectivityChanged += this.OnConnectivityChanged;
		}

		/// <summary>
		/// Sends the new connection state. Going offline opens the internet-lost dialog unless it is
		/// shown already; coming back online closes it, and where the offline lock is shown, its
		/// switcher lifts it and sends the state instead.
		/// </summary>
		private async void OnConnectivityChanged(object sender, Xamarin.Essentials.ConnectivityChangedEventArgs e)
		{
			// The event args are not read. The state comes from the app context, so the context
			// must already reflect the change when this handler runs.
			if (!_appContext.IsInternetConnected)
			{
				await _messageHub.SendAsync(new InternetConnectionChanged { IsConnected = false });
				// The visibility flag keeps a second dialog from stacking when several offline
				// events arrive. The dialog is pushed only if the factory returns a PopupPage.
				if (!_internetDisconnectedDialogVisibility.IsVisible
					&& await _pageFactory.GetAsync("Page-InternetDisconnectedDialog", new InternetDisconnectedInfo { Title = global::VALMELIN.Localizations.Localized.msgNetworkError, Message = Localized.msgOfflineLockMessage }) is PopupPage dialog)
				{
					await PopupNavigation.Instance.PushAsync(dialog, false);
				}
				return;
			}

			// The close message goes out on every online event, whether or not the dialog is open.
			await _messageHub.SendAsync(new CloseInternetDiconnectedDialogMessage());
			// OfType matches an OfflineLockPage anywhere in the modal stack, not only the topmost
			// one.
			if (Shell.Current.Navigation.ModalStack.OfType<OfflineLockPage>().Any())
			{
				await _offlineLockDialogSwitcher().SwitchOfflineLockDialogAsync(true);
			}
			else
			{
				await _messageHub.SendAsync(new InternetConnectionChanged { IsConnected = true });
			}
		}

		/// <summary>
		/// Runs when the VALMELIN credentials change. Contents are reloaded only on the first change
		/// after another status, because the status is set before InitializeContentsAsync runs. A
		/// repeat notice with the status already LoginCredentialChanged just closes the flyout.
		/// </summary>
		public virtual async Task OnLoginCredentialChangedAsync(VALMELINCredentialsChanged arg)
		{
			if (_appContext.AppStartStatus != AppStartStatus.LoginCredentialChanged)
			{
				_appContext.SetStatus(AppStartStatus.LoginCredentialChanged);

				await this.InitializeContentsAsync();
			}

			Shell.Current.FlyoutIsPresented = false;
		}

		private static void RegisterRoutes()
		{
		}

		/// <summary>
		/// The stack is popped to its root before switching. For the login page, the status becomes
		/// NeedToLogin before the modal is pushed. Any other name is routed with the absolute "///"
		/// prefix, which replaces the shell's current stack. When IsValidString is false for the
		/// name, the current item's route is used instead; for example, ResetRootAsync(null)
		/// reloads the current tab's route.
		/// </summary>
		public virtual async Task ResetRootAsync(string pageName)
		{
			await Shell.Current.Navigation.PopToRootAsync();

			if ("Page-OAuthUserInfo".Equals(pageName))
			{
				_appContext.SetStatus(AppStartStatus.NeedToLogin);
				await this.PushModalAsync("Page-OAuthUserInfo");
			}
			else
			{
				var pageRoute = pageName.IsValidString() ? pageName : CurrentItem.Route;

				await Shell.Current.GoToAsync($"///{pageRoute}");
			}
		}

		/// <summary>
		/// The page is built before the modals are popped, so a factory failure leaves the modals
		/// open. After the push, the back button is rewired for the new page and the visit is
		/// logged under pageName.
		/// </summary>
		public virtual async Task GoToAsync(string pageName)
		{
			Shell.Current.FlyoutIsPresented = false;
			var page = await _pageFactory.GetAsync(pageName);

			await this.PopAllModalAsync();

			await Shell.Current.Navigation.PushAsync(page)
				;
			SetNavigationPopEvent(page);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// Same steps as GoToAsync, with param passed to the factory when the page is built.
		/// </summary>
		public virtual async Task GoToAsync<TParam>(string pageName, params TParam[] param)
		{
			Shell.Current.FlyoutIsPresented = false;
			var page = await _pageFactory.GetAsync<TParam>(pageName, param);

			await this.PopAllModalAsync();

			await Shell.Current.Navigation.PushAsync(page)
				;
			SetNavigationPopEvent(page);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// Sets the back button of CurrentPage as read at call time, which these callers read right
		/// after a push. The command captures contentPage and, on the main thread, disposes the
		/// page, cancels its view model's task, disposes the view model, then pops with animation.
		/// </summary>
		private void SetNavigationPopEvent(BindableObject contentPage)
		{
            Shell.SetBackButtonBehavior(this.CurrentPage, new BackButtonBehavior
            {
                Command = new AsyncCommand(async () => {

                    await _mainThread.InvokeOnMainThreadAsync(async () =>
                    {
			            if (contentPage is IDisposable disposable)
                        {
                            disposable.Dispose();
                        }

			            if (contentPage.BindingContext is ITaskHandlerAsync taskHandler)
			            {
                            taskHandler.CancelTask();
                        }

			            if (contentPage.BindingContext is IDisposable bindingContextDisposable)
			            {
			                bindingContextDisposable.Dispose();
			            }

                        await Shell.Current.Navigation.PopAsync(true);
			            return;
			        });

			    })
            });
		}

		/// <summary>
		/// Logs the top of the navigation stack, so it must run after the push completes. Nothing
		/// is logged when the stack is empty or the name fails IsValidString.
		/// </summary>
		private void PageAnalyticsLog(string pageName)
		{
            var targetPage = Shell.Current.Navigation.NavigationStack.LastOrDefault();
			if (targetPage != null && pageName.IsValidString())
			{
				_navigationPageAnalytics.Page(pageName, GetSpecialScreenClassName(targetPage, pageName));
			}
        }

		/// <summary>
		/// Used for modal and popup pages. These are not on the navigation stack, so the caller
		/// supplies the screen class itself.
		/// </summary>
		private void PageAnalyticsLog(string pageName, string screenClass)
		{
			_navigationPageAnalytics.Page(pageName, screenClass);
        }

		/// <summary>
		/// The screen class is the page's ToString text, with "(Foreign)" appended when its view
		/// model reports a Foreign status. A view model without that interface gives a null status,
		/// so there is no suffix. The two names below always get the suffix whatever the view model
		/// says; for example, a page whose text is "X" and whose name is
		/// "Page-ForeignAnimalMatingRegistration" yields "X(Foreign)".
		/// </summary>
		private static string GetSpecialScreenClassName(BindableObject targetPage, string pageName)
		{
			var result = $"{targetPage}{((targetPage.BindingContext as IOwnOrForeignStatusPresentation)?.OwnForeignPageStatus == AnimalFarmOwnForeignPageStatus.Foreign ? "(Foreign)" : string.Empty)}";

			if (pageName == "Page-EstrusInfoCalendarForeignAnimal")
			{
				result = $"{targetPage}(Foreign)";
			}

            if (pageName == "Page-ForeignAnimalMatingRegistration")
            {
                result = $"{targetPage}(Foreign)";
            }

			return result;
        }

		/// <summary>
		/// Unlike GoToAsync, the modals are popped before the page is built. When the view model is
		/// a task handler, the task is awaited after the push, so this method does not return until
		/// the task ends. The back button is rewired only after that, so during the task it keeps
		/// its earlier behavior.
		/// </summary>
		public virtual async Task GoWaitAsync(string pageName)
		{
			Shell.Current.FlyoutIsPresented = false;

			await this.PopAllModalAsync();
			var targetPage = await _pageFactory.GetAsync(pageName);

			await Shell.Current.Navigation.PushAsync(targetPage)
				;

			if (targetPage.BindingContext is ITaskHandlerAsync taskHandlerAsync)
			{
				await this.ProcessTaskHandlerAsync(taskHandlerAsync, pageName);
		}

			SetNavigationPopEvent(targetPage);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// With a task-handler view model, the page is popped once the task ends instead of getting
		/// the back-button command.
		/// </summary>
		public virtual async Task GoWaitAsync<TParam>(string pageName, params TParam[] param)
		{
			Shell.Current.FlyoutIsPresented = false;

			await this.PopAllModalAsync();
			var targetPage = await _pageFactory.GetAsync<TParam>(pageName, param);

			await Shell.Current.Navigation.PushAsync(targetPage)
				;

			if (targetPage.BindingContext is ITaskHandlerAsync taskHandlerAsync)
			{
				await this.ProcessTaskHandlerAsync(taskHandlerAsync, pageName);
				// Its task done (e.g. an item picked), the page closes, as TabbedMainPage closes the
				// page it waited for, unless the back button has closed it already.
				PageAnalyticsLog(pageName);
				if (Shell.Current.Navigation.NavigationStack.LastOrDefault() == targetPage)
					await Shell.Current.Navigation.PopAsync(true);
				return;
			}

			SetNavigationPopEvent(targetPage);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// Every exception from the task is caught here. Callers therefore go on to pop or rewire
		/// the page whether the task finished, was cancelled or failed.
		/// </summary>
		protected virtual async Task ProcessTaskHandlerAsync(ITaskHandlerAsync taskHandler, string pageName)
		{
			try
			{
				await taskHandler.DoTaskAsync();
			}
			catch (TaskCanceledException)
			{
				// this exception make Taskfault, so catch exception is blank.
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Pops with the default animation. Unlike the back-button command, it does not dispose the
		/// page or its view model.
		/// </summary>
		public virtual async Task GoBackAsync()
		{
			await Shell.Current.Navigation.PopAsync();
		}

		/// <summary>
		/// Differs from GoToAsync: GetPageAsync creates the page bare, the page is pushed, and only
		/// then does InitializePageAsync run, while the page is already on the stack.
		/// </summary>
		public virtual async Task NavigateTo(string pageName)
		{
			Shell.Current.FlyoutIsPresented = false;

			await this.PopAllModalAsync();
			var page = await _pageFactory.GetPageAsync(pageName);

			await Shell.Current.Navigation.PushAsync(page)
				;
			await _pageFactory.InitializePageAsync(page);

			SetNavigationPopEvent(page);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// Pops the modals before closing the flyout, the reverse of NavigateTo. Here param goes to
		/// initialization, not to page creation.
		/// </summary>
		public virtual async Task NavigateTo<TParam>(string pageName, params TParam[] param)
		{
			await this.PopAllModalAsync();
			Shell.Current.FlyoutIsPresented = false;
			var page = await _pageFactory.GetPageAsync(pageName);

			await Shell.Current.Navigation.PushAsync(page)
				;
			await _pageFactory.InitializePageAsync<TParam>(page, param);

			SetNavigationPopEvent(page);
			PageAnalyticsLog(pageName);
		}

		/// <summary>
		/// Shown as a popup without animation. If the factory returns anything other than a
		/// PopupPage, nothing is shown or logged.
		/// </summary>
		public virtual async Task NavigateTermsPageAsync()
		{
			var page = await _pageFactory.GetAsync("Page-Terms");
			if (page is PopupPage termsPage)
			{
				await PopupNavigation.Instance.PushAsync(termsPage, false);
				PageAnalyticsLog("Page-Terms", termsPage.ToString());
			}
		}

		/// <summary>
		/// A null page throws InvalidOperationException whose message is just "targetPage". The
		/// modal is pushed without animation and initialized once it is on the modal stack. It gets
		/// no back-button command.
		/// </summary>
		public virtual async Task PushModalAsync(string pageName)
		{
			var targetPage = await _pageFactory.GetPageAsync(pageName);
			if (targetPage is null)
			{
				throw new InvalidOperationException(nameof(targetPage));
			}

			await Shell.Current.Navigation.PushModalAsync(targetPage, false);

			await _pageFactory.InitializePageAsync(targetPage);
			PageAnalyticsLog(pageName, targetPage.ToString());
		}

		/// <summary>
		/// Same steps as PushModalAsync, with param passed to initialization.
		/// </summary>
		public virtual async Task PushModalAsync<TParam>(string pageName, params TParam[] param)
		{
			var targetPage = await _pageFactory.GetPageAsync(pageName);
			if (targetPage is null)
			{
				throw new InvalidOperationException(nameof(targetPage));
			}

			await Shell.Current.Navigation.PushModalAsync(targetPage, false);

			await _pageFactory.InitializePageAsync(targetPage, param);
			PageAnalyticsLog(pageName, targetPage.ToString());
		}

		public virtual async Task PopModalAsync()
		{
			await Shell.Current.Navigation.PopModalAsync(false);
		}

		/// <summary>
		/// Pops one modal at a time without animation, re-reading the count on each pass until the
		/// stack is empty. With no modals, it returns at once.
		/// </summary>
		public virtual async Task PopAllModalAsync()
		{
			while (Shell.Current.Navigation.ModalStack.Count > 0)
			{
				await Shell.Current.Navigation.PopModalAsync(false);
			}
		}

		/// <summary>
		/// Starts InitializeAsync on each stored view model that supports it and awaits them
		/// together; others are skipped. Before ArrangeContentsAsync fills the dictionary, there is
		/// nothing to run. A DomainException shows its own message and any other error shows a
		/// generic one; neither is rethrown. When several tasks fail, Task.WhenAll rethrows only
		/// the first, so one alert shows.
		/// </summary>
		public virtual async Task InitializeContentsAsync()
		{ 
			try
			{
				var tasks = new List<Task>();
				foreach (var viewModel in _bindingContexts.Values)
				{
					if (viewModel is IInitializableAsync initializableViewModel)
					{
						tasks.Add(initializableViewModel.InitializeAsync());
					}
				}

				await Task.WhenAll(tasks);
			}
			catch (DomainException dex)
			{
				await DisplayAlert(string.Empty, dex.Message, Localized.btnCancel);
			}
			catch (Exception ex)
			{
				await DisplayAlert(string.Empty, Localized.msgUnknownError, Localized.btnCancel);
			}
		}

		/// <summary>
		/// Creates the five tab view models one after another, in this order. A DomainException
		/// stops at the failing name, keeps the earlier entries and is not rethrown. Any other
		/// exception shows the generic alert and is rethrown; that includes the ArgumentException
		/// Add throws on a second call, when the first key is already present.
		/// </summary>
		public virtual async Task ArrangeContentsAsync()
		{
			try
			{
				this._bindingContexts.Add("Page-ActionCalendarList", await _viewModelFactory.GetViewModelAsync("Page-ActionCalendarList"));
				this._bindingContexts.Add("Page-AnimalList", await _viewModelFactory.GetViewModelAsync("Page-AnimalList"));
				this._bindingContexts.Add("Page-NotificationTypes", await _viewModelFactory.GetViewModelAsync("Page-NotificationTypes"));
				this._bindingContexts.Add("Page-EarTagQuery", await _viewModelFactory.GetViewModelAsync("Page-EarTagQuery"));
				this._bindingContexts.Add("Page-HerdFertility", await _viewModelFactory.GetViewModelAsync("Page-HerdFertility"));
			}
			catch (DomainException ex)
			{
				await this.DisplayAlert(string.Empty, ex.Message, Localized.btnCancel);
			}
			catch (Exception ex)
			{
				await this.DisplayAlert(string.Empty, Localized.msgUnknownError, Localized.btnCancel);

				throw;
			}
		}

		/// <summary>
		/// Returns null for a name that was never stored, including any name asked for before
		/// ArrangeContentsAsync has run. A null name makes TryGetValue throw ArgumentNullException.
		/// </summary>
		public virtual ViewModelBase GetBindingContext(string name)
		{
			if (!_bindingContexts.TryGetValue(name, out var result))
			{
				return null;
			}

			return result;
		}

		/// <summary>
		/// Resets to the animal-list route first. When the app has no token, the login page is then
		/// pushed modally over it.
		/// </summary>
		public virtual async Task NavigateToRootPageAsync()
		{
			await this.ResetRootAsync("AnimalListRoute");

			if (_appContext.AppStartStatus == AppStartStatus.NoToken)
			{
				await this.PushModalAsync("Page-OAuthUserInfo");
			}
		}

		/// <summary>
		/// Builds the picker page from the registered name and PickerData that allows exactly one
		/// selection, then pushes it modally. It returns as soon as the picker is shown; the choice
		/// arrives later through onConfirmedSelection. Null items become an empty list.
		/// </summary>
		public virtual async Task LetUserPickSingleAsync<TItem>(
			string registeredName,
			IEnumerable<TItem> items,
			object itemTemplate,
			string title = null,
			string confirmationText = null,
			Action<TItem> onConfirmedSelection = null
			)
			where TItem : class, ISelectable
		{
			if (itemTemplate is not DataTemplate dataTemplate)
			{
				throw new InvalidOperationException("itemTemplate is not DataTemplate.");
			}

			// Texts are cleaned only when the items are a list of SimpleSelectableItemViewModel,
			// and they are changed in place. TrimStart with an empty array strips leading
			// whitespace, and null text becomes empty; for example, "  Cow 12" becomes "Cow 12".
			if (items is IList<SimpleSelectableItemViewModel> casted)
			{
				foreach (var item in casted)
				{
					item.MainText = item.MainText?.TrimStart(Array.Empty<char>()) ?? string.Empty;
					item.DetailText = item.DetailText?.TrimStart(Array.Empty<char>()) ?? string.Empty;
				}
				items = (IEnumerable<TItem>)casted;
			}

			var pickerData = new PickerData
			{
				MinSelectionCount = 1,
				MaxSelectionCount = 1,
				Items = items?.ToList() ?? new List<TItem>(),
				ItemTemplate = dataTemplate,
				Title = title,
				ConfirmationText = confirmationText,
			};

			var pickerPage = await _pageFactory.GetAsync(registeredName, pickerData);
			// If the binding context is not this app's ListPickerViewModel, no handlers are
			// attached and the picker never reports back.
			var pickerViewModel = pickerPage.BindingContext as ListPickerViewModel;

			async void selectionDoneHandler(object sender, EventArgs args)
			{
				// SingleOrDefault throws InvalidOperationException if more than one item is
				// selected. A selected item that is not a TItem gives null. The callback runs
				// before the modal is popped.
				var selected = (pickerViewModel?.ItemList?.SingleOrDefault(it => it.IsSelected)) as TItem;

				onConfirmedSelection?.Invoke(selected);

				// Pops only while a modal remains, so the pop has something to remove even if the
				// picker was already closed.
				if (Shell.Current.Navigation.ModalStack.Any())
				{
					await Shell.Current.Navigation.PopModalAsync(true);
			}
			}

			async void selectionCancelHandler(object sender, EventArgs args)
			{
				// Cancel reports null, the same value a confirmation gives when no item is
				// selected.
				onConfirmedSelection?.Invoke(null);

				if (Shell.Current.Navigation.ModalStack.Any())
				{
					await Shell.Current.Navigation.PopModalAsync(true);
				}
			}

			// Handlers are attached before the push, so they are listening before the user can
			// finish a selection.
			if (pickerViewModel != null)
			{
				pickerViewModel.SelectionDone += selectionDoneHandler;
				pickerViewModel.SelectionCancel += selectionCancelHandler;
			}

			await Shell.Current.Navigation.PushModalAsync(pickerPage);

			PageAnalyticsLog(
				registeredName,
				pickerPage.ToString()
				);
		}

		/// <summary>
		/// Same flow as LetUserPickSingleAsync, but allows any number of selections from one
		/// upward, and the items are passed as given without trimming.
		/// </summary>
		public virtual async Task LetUserPickMultipleAsync<TItem>(
			string registeredName,
			IEnumerable<TItem> items,
			object itemTemplate,
			string title = null,
			string confirmationText = null,
			Action<IEnumerable<TItem>> onConfirmedSelections = null)
			where TItem : class, ISelectable
		{
			if (itemTemplate is not DataTemplate dataTemplate)
			{
				throw new InvalidOperationException("itemTemplate is not DataTemplate.");
			}

			var pickerData = new PickerData
			{
				MinSelectionCount = 1,
				MaxSelectionCount = int.MaxValue,
				Items = items?.ToList() ?? new List<TItem>(),
				ItemTemplate = dataTemplate,
				Title = title,
				ConfirmationText = confirmationText,
			};

			var pickerPage = await _pageFactory.GetAsync(registeredName, pickerData);
			var pickerViewModel = pickerPage.BindingContext as ListPickerViewModel;

			async void selectionDoneHandler(object sender, EventArgs args)
			{
				// A lazy LINQ query, evaluated when the callback enumerates it, not when Done
				// fires. A missing view model or item list gives an empty sequence. Cast throws if
				// a selected item is not a TItem.
				var selectedItems = pickerViewModel
					?.ItemList
					?.Where(it => it.IsSelected)
					?.Cast<TItem>();

				selectedItems ??= Enumerable.Empty<TItem>();

				onConfirmedSelections?.Invoke(selectedItems);

				if (Shell.Current.Navigation.ModalStack.Any())
				{
					await Shell.Current.Navigation.PopModalAsync(true);
				}
			}

			async void selectionCancelHandler(object sender, EventArgs args)
			{
				// Cancel passes null rather than an empty sequence, so a callback can tell it
				// apart from a confirmed empty result.
				onConfirmedSelections?.Invoke(null);

				if (Shell.Current.Navigation.ModalStack.Any())
				{
					await Shell.Current.Navigation.PopModalAsync(true);
				}
			}

			if (pickerViewModel != null)
			{
				pickerViewModel.SelectionDone += selectionDoneHandler;
				pickerViewModel.SelectionCancel += selectionCancelHandler;
			}

			await Shell.Current.Navigation.PushModalAsync(pickerPage);

			PageAnalyticsLog(
				registeredName,
				pickerPage.ToString()
				);
		}

		/// <summary>
		/// Base handling runs first. Then, when the current page is a ShellContainerBase, the visit
		/// is logged under that container's PageName and ToString text.
		/// </summary>
		protected override void OnNavigated(ShellNavigatedEventArgs args)
		{
			base.OnNavigated(args);

			if (CurrentPage is ShellContainerBase shellContainer)
			{
				PageAnalyticsLog(shellContainer.PageName, shellContainer.ToString());
			}
		}
	}
}
