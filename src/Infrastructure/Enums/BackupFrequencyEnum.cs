/*
 * Auto-backup frequencies, which the view model lists in this value order.
 */
namespace Luminar.DAM.Infrastructure.Enums
{
    public enum BackupFrequencyEnum
    {
        Never,
        Daily,
        Weekly,
        Monthly
    }
}
