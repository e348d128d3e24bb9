/*
 * Sends analytics events as JSON to the configured URL. TrackEvent reads the shared configuration
 * from PostHogCommon, stamps the event with the configured distinct id and a UTC timestamp,
 * serializes it and passes it to PostAsync. PostAsync asks ConnectionStatusClient whether the
 * internet is reachable, drops the event when it is not, and otherwise posts it, writing the
 * outcome to the console.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using AnalyticsClient;

namespace PostHogClient.services;

public class PostHogEventClient : IEventClient
{
    private readonly PostHogCommon _postHogCommon;
    private readonly ConnectionStatusClient _connectionStatusClient;

    public PostHogEventClient(
        PostHogCommon postHogCommon,
        ConnectionStatusClient connectionStatusClient
    )
    {
        _postHogCommon = postHogCommon;
        _connectionStatusClient = connectionStatusClient;
    }

    public void TrackEvent(string eventName, Dictionary<string, object> properties)
    {
        // Throws if Initialize has not been called on the shared PostHogCommon.
        var config = _postHogCommon.GetConfig();

        if (!properties.ContainsKey("distinct_id"))
        {
            properties.Add("distinct_id", "");
        }

        // The configured id replaces any caller value, and this changes the caller's dictionary.
        properties["distinct_id"] = config.DistinctId;

        // Member names become JSON keys; @event yields the key event, and "o" gives ISO 8601
        // round-trip text.
        var data = new
        {
            api_key = config.ApiKey,
            @event = eventName,
            properties,
            timestamp = DateTime.UtcNow.ToString("o"),
        };

        var json = JsonSerializer.Serialize(data);

        PostAsync(json);
    }

    private async Task PostAsync(string jsonPayload)
    {
        var internet = await _connectionStatusClient.InternetAvailableAsync();
        if (!internet)
        {
            // Nothing is queued, so an event sent while offline is lost.
            Console.WriteLine("No Internet. Request dropped.");
            return;
        }

        var url = _postHogCommon.GetConfig().Url;

        using HttpClient httpClient = new HttpClient();
        var httpContent = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

        try
        {
            HttpResponseMessage response = await httpClient.PostAsync(url, httpContent);

            if (response.IsSuccessStatusCode)
            {
                Console.WriteLine("Request succeeded!");
            }
            else
            {
                Console.WriteLine($"Request failed with status code: {response.StatusCode}");
                string responseContent = await response.Content.ReadAsStringAsync();
                Console.WriteLine("Response: " + responseContent);
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged and are not rethrown to the caller.
            Console.WriteLine("An error occurred: " + ex.Message);
        }
    }
}
