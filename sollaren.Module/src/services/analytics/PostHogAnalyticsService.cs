/*
 * Sends application analytics events to PostHog through an event client. The constructor
 * initializes the shared PostHogCommon with the URL and API key from static configuration. The
 * distinct id comes from user config, falling back to the repository's app distinct id. Each Log
 * method builds a property dictionary and passes it to TrackEvent with a fixed event name. The
 * send-mail logs reuse LogCustom, so they follow its rule of dropping null values.
 */
using AnalyticsClient;
using PostHogClient.services;

namespace sollaren.Module.services.analytics;

public class PostHogAnalyticsService : IAnalyticsService
{
    private readonly IEventClient _eventClient;
    private readonly PostHogCommon _postHogCommon;
    private readonly IUserConfigService _userConfigService;
    private readonly AppInfoRepository _appDistinctIdRepository;


    /// <summary>
    /// GetAppDistinctId is evaluated as the Load default before Load runs, so the repository is
    /// queried during construction even when a stored id exists.
    /// </summary>
    public PostHogAnalyticsService(
        IEventClient eventClient,
        PostHogCommon postHogCommon,
        IUserConfigService userConfigService,
        AppInfoRepository? appDistinctIdRepository = null)
    {
        _eventClient = eventClient;
        _postHogCommon = postHogCommon;
        _userConfigService = userConfigService;
        _appDistinctIdRepository = appDistinctIdRepository;

        // Initialize and configure connections
        _postHogCommon.Initialize(new PostHogConfig()
        {
            Url = AppStaticConfiguration.PostHogUrl,
            ApiKey = AppStaticConfiguration.PostHogApiKey,
            DistinctId = userConfigService.Load(UserConfigKey.AppDistinctId, GetAppDistinctId())
        });
    }

    private string GetAppDistinctId()
    {
        return _appDistinctIdRepository.GetAppDistinctId();
    }

    public void LogAppEnd(TimeSpan usageTimeSpan)
    {
        // Usage is sent as fractional minutes, e.g. 90 seconds becomes 1.5.
        var eventProperties = new Dictionary<string, object>
        {
            { "usageTimeSpan", usageTimeSpan.TotalMinutes }
        };
        _eventClient.TrackEvent("AppEnd", eventProperties);
    }


    public void LogAppStart()
    {
        // AppStart carries no properties, only the event name.
        _eventClient.TrackEvent("AppStart", new Dictionary<string, object>());
    }

    public void LogCreateObject<T>()
    {
        // Only the simple type name is sent, without namespace; a generic type gives a name such
        // as "List`1".
        var objectName = typeof(T).Name;
        var eventProperties = new Dictionary<string, object>
        {
            { "objectName", objectName }
        };

        _eventClient.TrackEvent("CreateObject", eventProperties);
    }

    public void LogCustom(string eventName, object value = null, object value2 = null)
    {
        var eventProperties = new Dictionary<string, object>();

        // Null arguments are left out rather than stored as null, so the event carries zero, one
        // or two properties.
        if (value != null)
        {
            eventProperties.Add("value", value);
        }

        if (value2 != null)
        {
            eventProperties.Add("value2", value2);
        }

        _eventClient.TrackEvent(eventName, eventProperties);
    }

    public void LogException(ExceptionKeyEnum key, Exception ex)
    {
        var eventProperties = new Dictionary<string, object>
        {
            { "key", key.ToString() },
            { "message", ex.Message },
            { "stackTrace", ex.StackTrace }
        };
        // ex.StackTrace is null for an exception that was never thrown, and that null is sent as
        // the value.
        _eventClient.TrackEvent("Exception", eventProperties);
    }


    public void LogSendMailFailure(string message)
    {
        // A null message leaves the event with no "value" property.
        LogCustom("SendMailFailure", message);
    }

    public void LogSendMailSuccess()
    {
        LogCustom("SendMailSuccess");
    }
}
