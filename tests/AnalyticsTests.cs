/*
 * Checks Analytics.SendAsync against a local HTTP listener: one event arrives as a single compact
 * JSON body and yields true, and a closed listener yields false.
 */
namespace Luminar.DAM.PreferencesDialog.Tests
{
    using System.Threading.Tasks;
    using Common.Infrastructure.Logics.Special;
    using Common.Web.Helpers;
    using Stubs;
    using Xunit;

    public class AnalyticsTests
    {
        [Fact]
        public async Task SendAsyncPostsTheEventToTheServer()
        {
            using var server = new AnalyticsServer();
            // ServerUri is static, so each test sets its own address before sending.
            Analytics.ServerUri = server.Uri;

            Assert.True(await Analytics.SendAsync(AnalyticsEventsEnum.AnalyticsSettingsChanged, true));
            // The verbatim identifier @event serializes as the property name event.
            Assert.Equal(new[] { "{\"event\":\"AnalyticsSettingsChanged\",\"value\":true}" }, server.Events);
        }

        [Fact]
        public async Task SendAsyncReturnsFalseWhenTheServerCannotBeReached()
        {
            var server = new AnalyticsServer();
            // Disposing closes the listener before any send, so the request to its address cannot
            // succeed.
            server.Dispose();
            Analytics.ServerUri = server.Uri;

            Assert.False(await Analytics.SendAsync(AnalyticsEventsEnum.AnalyticsSettingsChanged, false));
        }
    }
}
