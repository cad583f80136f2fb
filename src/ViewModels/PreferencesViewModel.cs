/*
 * Backs the preferences dialog. The constructor loads the stored backup frequency, backup size
 * limit and analytics opt-in into bindable properties, and the user edits those properties through
 * bindings. The apply command writes them back and closes the window, while cancel only closes it,
 * so settings change only on apply. An analytics change also resets the server-notified flag and
 * reports the new choice on a background task, whose result sets that flag.
 */
namespace Luminar.DAM.PreferencesDialog.ViewModels
{
    using Common.Infrastructure.Common;
    using Common.Infrastructure.Interfaces;
    using Common.Infrastructure.Logics.Special;
    using Common.Localizer.Helpers;
    using Common.MVVM;
    using Common.Web.Helpers;
    using Prism.Commands;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using DataModels;
    using Luminar.DAM.Core.Settings;
    using Luminar.DAM.Infrastructure.Enums;

    public class PreferencesViewModel : ObservableItem
    {
        #region Consts

        /// <summary>
        /// 10,737,418,240 bytes is 10 GiB and 104,857,600 bytes is 100 MiB. These limits are only
        /// exposed here; neither the constructor nor apply clamps MaxBackupSizeBytes to them.
        /// </summary>
        public long MaxBackupSizeInBytesLimit => 10737418240L;
        public long MinBackupSizeInBytesLimit => 104857600L;
        public long SliderTickFrequencyInBytes => 104857600L;

        #endregion Consts

        #region Private Fields

        private readonly IInstallerSettings _installerSettings;
        private DelegateCommand<Window> _applyCommand;
        private DelegateCommand<Window> _cancelCommand;
        private long _maxBackupSizeBytes;
        private ObservableCollection<BackupFrequencyDataModel> _backupFrequencyTypes;
        private BackupFrequencyDataModel _selectedBackupFrequency;
        private bool _isAnalyticsAllowed;

        #endregion Private Fields

        private readonly IDAMSettings _settings;
        #region Public Properties

        /// <summary>
        /// Raises a change notification only when the value differs, unlike the other settable
        /// properties, which raise on every set.
        /// </summary>
        public long MaxBackupSizeBytes
        {
            get => _maxBackupSizeBytes;
            set
            {
                if (value != _maxBackupSizeBytes)
                {
                    _maxBackupSizeBytes = value;
                    RaisePropertyChanged(nameof(MaxBackupSizeBytes));
                }
            }
        }

        public ObservableCollection<BackupFrequencyDataModel> BackupFrequencyTypes
        {
            get { return _backupFrequencyTypes; }
            set
            {
                _backupFrequencyTypes = value;
                RaisePropertyChanged(nameof(BackupFrequencyTypes));
            }
        }

        public BackupFrequencyDataModel SelectedBackupFrequency
        {
            get { return _selectedBackupFrequency; }
            set
            {
                _selectedBackupFrequency = value;
                RaisePropertyChanged(nameof(SelectedBackupFrequency));
            }
        }

        public string AllowAnalyticText => 
                                        TranslatorExtension.Translate(
                                        @"Evderia Software can collect data for analytic research purposes. " +
                                        "All data will be kept anonymous and can’t ever be disclosed.");

        public bool IsAnalyticsAllowed
        {
            get => _isAnalyticsAllowed;
            set
            {
                _isAnalyticsAllowed = value;
                RaisePropertyChanged(nameof(IsAnalyticsAllowed));
            }
        }

        #endregion Public Properties

        #region Public Commands

        /// <summary>
        /// Both commands are created lazily on first read and reused afterwards. Each takes the
        /// dialog window as its parameter so it can close that window.
        /// </summary>
        public DelegateCommand<Window> ApplyCommand =>
                                            _applyCommand ?? (_applyCommand = new DelegateCommand<Window>(ApplyCommandExecute));

        public DelegateCommand<Window> CancelCommand =>
                                            _cancelCommand ?? (_cancelCommand = new DelegateCommand<Window>(CancelCommandExecute));

        #endregion Public Commands
        
        public PreferencesViewModel(IInstallerSettings installerSettings ,IDAMSettings settings)
        {
            _installerSettings = installerSettings;
            _settings = settings;

            BackupFrequencyTypes = GetBackupFrequencyTypes();
            // FirstOrDefault yields null when the stored frequency matches no enum value, which
            // leaves nothing selected.
            SelectedBackupFrequency = BackupFrequencyTypes.FirstOrDefault(x => x.BackupFrequencyType == _settings.BackupFrequency);
            
            MaxBackupSizeBytes = _settings.MaxCacheBackupsSizeInBytes;            
            // The checkbox holds the inverse of the stored disabled flag, and apply relies on this
            // pairing to detect a change.
            IsAnalyticsAllowed = !_installerSettings.IsAnalyticsDisabled;
        }

        private static ObservableCollection<BackupFrequencyDataModel> GetBackupFrequencyTypes()
        {
            // Creates one data model per enum value, in the order the helper returns the values.
            return new ObservableCollection<BackupFrequencyDataModel>(
                        EnumHelper<BackupFrequencyEnum>.GetValues().Select(x => new BackupFrequencyDataModel(x)));
        }

        #region Private Methods

        private void CancelCommandExecute(Window window)
        {
            CloseWindow(window);
        }

        private void ApplyCommandExecute(Window window)
        {
            // With no frequency selected, the stored one is kept.
            _settings.BackupFrequency = SelectedBackupFrequency?.BackupFrequencyType ?? _settings.BackupFrequency;            
            _settings.MaxCacheBackupsSizeInBytes = MaxBackupSizeBytes;

            // The two flags are opposites until the user edits, so equality means the choice
            // changed. With disabled stored as false, clearing the box gives false == false and
            // the branch runs; leaving it ticked gives false == true and the branch is skipped.
            if (_installerSettings.IsAnalyticsDisabled == IsAnalyticsAllowed)
            {
                _installerSettings.IsAnalyticsDisabled = !IsAnalyticsAllowed;
                // Cleared before sending, so it stays false unless the send reports success.
                _installerSettings.IsServerAnalyticsSettingsNotified = false;
                // Runs on the thread pool, so the window closes without waiting; inside the task,
                // Result blocks until the send finishes.
                Task.Run(() =>
                {
                    bool result = Analytics.SendAsync(AnalyticsEventsEnum.AnalyticsSettingsChanged,
                                             !_installerSettings.IsAnalyticsDisabled).Result;
                    _installerSettings.IsServerAnalyticsSettingsNotified = result;
                });
            }

            CloseWindow(window);
        }

        private static void CloseWindow(Window window)
        {
            // A null window is ignored, so apply still saves when no window is passed.
            window?.Close();
        }

        #endregion Private Methods
    }
}
