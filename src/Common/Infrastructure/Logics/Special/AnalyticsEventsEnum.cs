/*
 * Names the analytics events, each sent as text through ToString.
 */
namespace Common.Infrastructure.Logics.Special
{
    public enum AnalyticsEventsEnum
    {
        AnalyticsSettingsChanged
    }
}
