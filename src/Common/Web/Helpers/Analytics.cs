namespace Common.Web.Helpers
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Threading.Tasks;
    using Common.Infrastructure.Logics.Special;

    public static class Analytics
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Address of the analytics server; the host program sets it at start.
        /// </summary>
        public static Uri ServerUri { get; set; }

        /// <summary>
        /// Posts the event and its value as JSON; true when the server answers with success, false
        /// when it refuses or can't be reached.
        /// </summary>
        public static async Task<bool> SendAsync(AnalyticsEventsEnum analyticsEvent, bool value)
        {
            try
            {
                using var response = await Client.PostAsJsonAsync(ServerUri, new { @event = analyticsEvent.ToString(), value });
                return response.IsSuccessStatusCode;
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return false;
            }
        }
    }
}
