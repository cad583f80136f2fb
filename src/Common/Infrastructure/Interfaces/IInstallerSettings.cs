namespace Common.Infrastructure.Interfaces
{
    /// <summary>
    /// Installer-level settings; the host program hands its own in.
    /// </summary>
    public interface IInstallerSettings
    {
        bool IsAnalyticsDisabled { get; set; }
        bool IsServerAnalyticsSettingsNotified { get; set; }
    }
}
