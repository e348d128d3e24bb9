/*
 * Analytics sink for object creation, exceptions, app start and end, mail results and custom
 * events. The database contexts and business objects here call it.
 */
namespace sollaren.Module.services;

public interface IAnalyticsService {
    void LogCreateObject<T>();
    void LogException(ExceptionKeyEnum key, Exception ex);
    void LogAppStart();
    void LogAppEnd(TimeSpan usageTimeSpan);
    void LogSendMailFailure(string message);
    void LogSendMailSuccess();
    void LogCustom(string eventName, object? value = null, object? value2 = null);
}
