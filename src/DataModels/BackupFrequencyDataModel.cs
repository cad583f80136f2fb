/*
 * Wraps one backup frequency value with its display title and description, both looked up once
 * from the enum helper at construction, so a list can show readable entries while keeping the raw
 * value.
 */
namespace Luminar.DAM.PreferencesDialog.DataModels
{
    using Luminar.DAM.Infrastructure.Enums;
    using Luminar.DAM.Infrastructure.Helpers;

    public class BackupFrequencyDataModel
    {
        #region Public Properties

        public string Title { get; }
        public string Description { get; }
        public BackupFrequencyEnum BackupFrequencyType { get; }

        #endregion Public Properties

        public BackupFrequencyDataModel(BackupFrequencyEnum backupFrequencyType)
        {
            BackupFrequencyType = backupFrequencyType;
            Description = BackupFrequencyEnumHelper.GetDescription(backupFrequencyType);
            Title = BackupFrequencyEnumHelper.GetTitle(backupFrequencyType);
        }
    }
}
