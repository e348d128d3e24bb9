using System.Collections.Generic;

namespace AnalyticsClient;

/// <summary>
/// Sends one named event with its properties to the analytics service.
/// </summary>
public interface IEventClient
{
    void TrackEvent(string eventName, Dictionary<string, object> properties);
}
