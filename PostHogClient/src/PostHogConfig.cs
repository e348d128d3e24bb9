/*
 * Settings for sending events: target URL, API key and distinct id.
 */
namespace PostHogClient.services;

public class PostHogConfig
{
    public string Url { get; set; }
    public string ApiKey { get; set; }
    public string DistinctId { get; set; }
}
