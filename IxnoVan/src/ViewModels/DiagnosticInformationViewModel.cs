/*
 * Shows diagnostic log entries and lets the user refresh them, delete them, copy or view one
 * entry, and toggle data gathering. Initialization, refresh and delete all end in
 * SetInfoListAsync. It shows a wait dialog, fetches entries from the diagnostic information
 * manager, keeps only session-process entries and replaces InfoList with them. Exceptions from the
 * manager go to the exception thrower utility rather than straight to the caller. The
 * data-gathering switch reads and writes the shared diagnostic setting, so its value is the stored
 * setting rather than a local copy.
 */
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Common.Enums;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Externals.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.User_Settings;
using IxnoVan.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using static VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class DiagnosticInformationViewModel : ScViewModelBase, IInitializableAsync
    {
        private readonly IDialog _dialog;
        private readonly IDiagnosticInfoSetting _diagnosticInfoSetting;
        private readonly IClipboardCopier _clipboardCopier;
        private readonly IExceptionThrowerUtil _exceptionThrowerUtil;
        private readonly IDiagnosticInformationManager _manager;
        private ObservableCollection<DiagnosticData> _infoList;
        private AsyncCommand _deleteEntriesCommand;
        private AsyncCommand _refreshInfoListCommand;
        private bool _isRedownloading;
        private bool _isDataGatheringAllowed;

        public DiagnosticInformationViewModel(IDiagnosticInformationManager manager,
                                                IExceptionThrowerUtil exceptionThrowerUtil,
                                                IDialog dialog,
                                                IDiagnosticInfoSetting diagnosticInfoSetting,
                                                IClipboardCopier clipboardCopier)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _diagnosticInfoSetting = diagnosticInfoSetting ?? throw new ArgumentNullException(nameof(diagnosticInfoSetting));
            _clipboardCopier = clipboardCopier;
            _exceptionThrowerUtil = exceptionThrowerUtil ?? throw new ArgumentNullException(nameof(exceptionThrowerUtil));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        public virtual ObservableCollection<DiagnosticData> InfoList
        {
            get => _infoList;
            set
            {
                _infoList = value;
                RaisePropertyChanged(nameof(InfoList));
            }
        }

        public virtual bool IsRedownloading
        {
            get => _isRedownloading;
            set
            {
                _isRedownloading = value;
                RaisePropertyChanged(nameof(IsRedownloading));
            }
        }

        public virtual bool IsDataGatheringAllowed
        {
            // Each read refreshes the backing field from the stored setting. The setter's equality
            // check therefore compares against the last value read, not one set only through this
            // view model.
            get => _isDataGatheringAllowed = _diagnosticInfoSetting.IsEnabledDiagnosticDataGathering;
            set
            {
                if (_isDataGatheringAllowed == value)
                {
                    return;
                }
                // A single assignment writes both the setting and the field, so the two stay equal
                // after a change.
                _isDataGatheringAllowed = _diagnosticInfoSetting.IsEnabledDiagnosticDataGathering = value;
                RaisePropertyChanged(nameof(IsDataGatheringAllowed));
            }
        }

        /// <summary>
        /// Both commands are created on first access and then cached, so every binding gets the
        /// same instance.
        /// </summary>
        public virtual ICommand DeleteEntriesCommand => _deleteEntriesCommand ?? (_deleteEntriesCommand = new AsyncCommand(OnDeleteEntriesAsync, CanDeleteEntries));
        public virtual ICommand RefreshInfoListCommand => _refreshInfoListCommand ?? (_refreshInfoListCommand = new AsyncCommand(OnRefreshInfoListAsync, CanRefreshInfoList));

        public virtual async Task InitializeAsync()
        {
            await SetInfoListAsync();
        }

        protected virtual async Task RefreshInfoListAsync()
        {
            await SetInfoListAsync();
        }

        protected virtual async Task SetInfoListAsync()
        {
            // Any wait dialog already showing is hidden before a new one opens, which matters when
            // this runs inside OnDeleteEntriesAsync after it has shown its own.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

            // The list is emptied before the fetch, so a failed fetch leaves the view with no
            // entries rather than the previous ones.
            InfoList = new ObservableCollection<DiagnosticData>();

            try
            {
                var infoList = await _manager.GetInfoListAsync();
                // A null result counts as no entries. Only items whose ProcessType equals the
                // SessionProcess enum name are kept, and the comparison is case-sensitive.
                var infoListToBeDisplayed = (infoList ?? new List<DiagnosticData>())
                                            .Where(itm => string.Equals(itm.ProcessType, CustomInfoProcessType.SessionProcess.ToString()));

                InfoList = new ObservableCollection<DiagnosticData>(infoListToBeDisplayed);
            }
            catch(Exception e)
            {
                _exceptionThrowerUtil.ThrowSpecificExceptions(e);
            }
            // This line runs after success, and after a failure whenever the exception handler
            // returns normally.
            _dialog.HideWaitDialog();
        }

        public virtual void CopyToClipboard(object arg)
        {
            if (!(arg is DiagnosticData diagnosticData))
            {
                return;
            }

            // The labels map to ClipboardActionOptions values cast to int, and the callback below
            // switches on that int.
            var actions = new Dictionary<string, int>
            {
                { "Copy data to clipboard", (int)ClipboardActionOptions.Copy },
                { "View data", (int)ClipboardActionOptions.View }
            };

            _dialog.ShowEnumActionSheet(actions, "Cancel", i =>
            {
                _dialog.HideWaitDialog();
                // Any value other than Copy or View falls through the switch and does nothing.
                switch (i)
                {
                    case (int)ClipboardActionOptions.Copy:
                        _clipboardCopier.CopyTextToClipboard(diagnosticData.FullLogText);
                        break;
                    case (int)ClipboardActionOptions.View:
                        _dialog.ShowAlertDialog(diagnosticData.FullLogText, Localized.titleDiagnosticInfo);
                        break;
                }
            }, null);
        }

        protected virtual bool CanDeleteEntries(object arg)
        {
            return true;
        }

        protected virtual async Task OnDeleteEntriesAsync(object arg)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

            try
            {
                // Entries are deleted first and then reloaded, so the list reflects the deletion.
                // If the deletion throws, the reload is skipped.
                await _manager.DeleteLogEntriesAsync();
                await SetInfoListAsync();
            }
            catch(Exception e)
            {
                _exceptionThrowerUtil.ThrowSpecificExceptions(e);
            }

            _dialog.HideWaitDialog();
        }

        protected virtual bool CanRefreshInfoList(object arg)
        {
            return true;
        }

        protected virtual async Task OnRefreshInfoListAsync(object arg)
        {
            // IsRedownloading is true while the reload is awaited and is reset once it completes.
            IsRedownloading = true;
            await SetInfoListAsync();
            IsRedownloading = false;
        }
    }
}
