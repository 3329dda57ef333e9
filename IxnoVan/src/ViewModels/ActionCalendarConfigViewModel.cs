/*
 * Loads the calendar settings from the config manager into six bindable flags and saves them back
 * when the view model is disposed. InitializeAsync must run first to fill the flags; until then
 * they hold false. On Dispose, the current flags are combined with a fresh config from the factory
 * and sent to the manager on a background task. Load errors and errors raised while the save is
 * being started are shown to the user as an alert dialog.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
namespace IxnoVan.ViewModels
{
	/// <inheritdoc cref="IActionCalendarConfigViewModel" />
	public class ActionCalendarConfigViewModel : ViewModelAbs, IActionCalendarConfigViewModel, IInitializableAsync, IDisposable
	{
		private readonly IActionCalendarConfigManager _actionCalendarConfigManager;
		private readonly Func<IActionCalendarConfig> _actionCalendarFunc;
		private readonly IDialog _dialog;

		private bool _startEstrusControl;
		private bool _nextEstrus;
		private bool _pregnancyCheck;
		private bool _dryOff;
		private bool _calvingDate;
		private bool _displayEstrusStatus;

		/// <summary>
		/// Starts true so that only the first Dispose(true) saves; Dispose(false) and any later
		/// call return early.
		/// </summary>
		private bool _isDisposing = true;

		public ActionCalendarConfigViewModel(IDialog dialog, IActionCalendarConfigManager actionCalendarConfigManager, Func<IActionCalendarConfig> actionCalendarFunc)
		{
			_actionCalendarConfigManager = actionCalendarConfigManager ?? throw new ArgumentNullException(nameof(actionCalendarConfigManager));
			_actionCalendarFunc = actionCalendarFunc ?? throw new ArgumentNullException(nameof(actionCalendarFunc));
			_dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
		}

		/// <inheritdoc />
		public virtual bool StartEstrusControl
		{
			get => _startEstrusControl;
			set => Set(ref _startEstrusControl, value);
		}

		/// <inheritdoc />
		public virtual bool NextEstrus
		{
			get => _nextEstrus;
			set => Set(ref _nextEstrus, value);
		}

		/// <inheritdoc />
		public virtual bool PregnancyCheck
		{
			get => _pregnancyCheck;
			set => Set(ref _pregnancyCheck, value);
		}

		/// <inheritdoc />
		public virtual bool DryOff
		{
			get => _dryOff;
			set => Set(ref _dryOff, value);
		}

		/// <inheritdoc />
		public virtual bool CalvingDate
		{
			get => _calvingDate;
			set => Set(ref _calvingDate, value);
		}

		/// <inheritdoc />
		public virtual bool DisplayEstrusStatus
		{
			get => _displayEstrusStatus;
			set => Set(ref _displayEstrusStatus, value);
		}

		/// <inheritdoc />
		public virtual async Task InitializeAsync()
		{
			try
			{
				await InitializeConfigsAsync();
			}
			catch(Exception e)
			{
				// Only the stack trace is logged; flags assigned before the failure keep their new
				// values.
				Debug.WriteLine("E: " + e.StackTrace);
				await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleActionCalendarConfig);
			}
		}

		protected virtual async Task InitializeConfigsAsync()
		{
			var calendarConfig = await _actionCalendarConfigManager.GetAsync();
			// Each assignment goes through Set, so bound views are notified as each value arrives.
			StartEstrusControl = calendarConfig.StartEstrusControl;
			NextEstrus = calendarConfig.NextEstrus;
			PregnancyCheck = calendarConfig.PregnancyCheck;
			DryOff = calendarConfig.DryOff;
			CalvingDate = calendarConfig.CalvingDate;
			DisplayEstrusStatus = calendarConfig.DisplayEstrusStatus;
		}

		/// <inheritdoc cref="IDisposable" />
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing != _isDisposing)
				return;

			HandleConfigUpdate();
			// Setting this to false makes later Dispose(true) calls return at the guard.
			_isDisposing = false;
		}

		protected virtual void HandleConfigUpdate()
		{
			try
			{
				// The factory is invoked on every save, so each update starts from a new config
				// object that is combined with this view model.
				var mapActionCalendarConfig = new MappedActionCalendarConfig(this, _actionCalendarFunc.Invoke());

				// The save is not awaited, so Dispose returns before UpdateAsync finishes, and the
				// catch below only sees exceptions thrown before the task is started.
				Task.Run(async () =>
				{
					await _actionCalendarConfigManager.UpdateAsync(mapActionCalendarConfig.Value);
				}).ContinueWith(t =>
				{
					// Runs on the synchronization context captured when the save was started, and
					// rethrows a faulted update there with only its message.
					if(t.IsFaulted)
						throw new InvalidOperationException(t.Exception?.Message);
				}, TaskScheduler.FromCurrentSynchronizationContext());
			}
			catch(Exception)
			{
				_dialog.ShowAlertDialog(Localized.msgUnknownError, Localized.titleActionCalendarConfig);
			}
		}
	}
}
