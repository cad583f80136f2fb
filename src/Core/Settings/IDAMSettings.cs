namespace Luminar.DAM.Core.Settings
{
    using Luminar.DAM.Infrastructure.Enums;

    /// <summary>
    /// The program's backup settings; the host program hands its own in.
    /// </summary>
    public interface IDAMSettings
    {
        BackupFrequencyEnum BackupFrequency { get; set; }
        long MaxCacheBackupsSizeInBytes { get; set; }
    }
}
