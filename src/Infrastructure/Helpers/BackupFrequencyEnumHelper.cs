/*
 * Maps each backup frequency to a title, which is its enum name, and to a fixed English
 * description. A value outside the four members makes GetTitle return the number as text and makes
 * GetDescription throw.
 */
namespace Luminar.DAM.Infrastructure.Helpers
{
    using System;
    using Luminar.DAM.Infrastructure.Enums;

    /// <summary>
    /// Display texts of the auto-backup frequencies.
    /// </summary>
    public static class BackupFrequencyEnumHelper
    {
        public static string GetTitle(BackupFrequencyEnum backupFrequency)
        {
            return backupFrequency.ToString();
        }

        public static string GetDescription(BackupFrequencyEnum backupFrequency)
        {
            // A new enum member needs an arm here, or GetDescription throws
            // ArgumentOutOfRangeException for it.
            return backupFrequency switch
            {
                BackupFrequencyEnum.Never => "No backup is made automatically",
                BackupFrequencyEnum.Daily => "A backup is made once a day",
                BackupFrequencyEnum.Weekly => "A backup is made once a week",
                BackupFrequencyEnum.Monthly => "A backup is made once a month",
                _ => throw new ArgumentOutOfRangeException(nameof(backupFrequency))
            };
        }
    }
}
