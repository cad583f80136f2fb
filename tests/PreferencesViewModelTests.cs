/*
 * Tests PreferencesViewModel built from one settings object that serves as both the installer and
 * the backup settings. The view model opens on the stored frequency, size and analytics choice. It
 * selects nothing for a frequency outside the enum, and it raises PropertyChanged for
 * MaxBackupSizeBytes only when the value changes.
 */
namespace Luminar.DAM.PreferencesDialog.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Infrastructure.Interfaces;
    using Luminar.DAM.Core.Settings;
    using Luminar.DAM.Infrastructure.Enums;
    using ViewModels;
    using Xunit;

    public class PreferencesViewModelTests
    {
        /// <summary>
        /// In-memory implementation of both interfaces, so one instance can be passed as both
        /// constructor arguments.
        /// </summary>
        private class Settings : IInstallerSettings, IDAMSettings
        {
            public bool IsAnalyticsDisabled { get; set; }
            public bool IsServerAnalyticsSettingsNotified { get; set; }
            public BackupFrequencyEnum BackupFrequency { get; set; }
            public long MaxCacheBackupsSizeInBytes { get; set; }
        }

        [Fact]
        public void OpensOnStoredSettings()
        {
            var settings = new Settings { BackupFrequency = BackupFrequencyEnum.Weekly, MaxCacheBackupsSizeInBytes = 524288000L, IsAnalyticsDisabled = true };

            var viewModel = new PreferencesViewModel(settings, settings);

            // The listed choices must be one per enum member, in Enum.GetValues order.
            Assert.Equal(Enum.GetValues<BackupFrequencyEnum>(), viewModel.BackupFrequencyTypes.Select(x => x.BackupFrequencyType));
            Assert.Equal(BackupFrequencyEnum.Weekly, viewModel.SelectedBackupFrequency.BackupFrequencyType);
            Assert.Equal("Weekly", viewModel.SelectedBackupFrequency.Title);
            Assert.Equal("A backup is made once a week", viewModel.SelectedBackupFrequency.Description);
            Assert.Equal(524288000L, viewModel.MaxBackupSizeBytes);
            // Stored IsAnalyticsDisabled true must show as IsAnalyticsAllowed false.
            Assert.False(viewModel.IsAnalyticsAllowed);
        }

        [Fact]
        public void StoredFrequencyThatIsNoEnumValueSelectsNothing()
        {
            // Cast to the enum but matching no member, so no listed choice is selected.
            var settings = new Settings { BackupFrequency = (BackupFrequencyEnum)99 };

            Assert.Null(new PreferencesViewModel(settings, settings).SelectedBackupFrequency);
        }

        [Fact]
        public void MaxBackupSizeBytesRaisesPropertyChangedOnlyOnChange()
        {
            var settings = new Settings { MaxCacheBackupsSizeInBytes = 104857600L };
            var viewModel = new PreferencesViewModel(settings, settings);
            var raised = new List<string>();
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            viewModel.MaxBackupSizeBytes = 209715200L;
            // This repeats the current value, so it must not raise the event a second time.
            viewModel.MaxBackupSizeBytes = 209715200L;

            Assert.Equal(new[] { nameof(PreferencesViewModel.MaxBackupSizeBytes) }, raised);
        }
    }
}
