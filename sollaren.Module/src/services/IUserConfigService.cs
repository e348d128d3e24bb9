/*
 * Contract for a user config store keyed by an enum, with typed save and load pairs; each load
 * takes a default.
 */
namespace sollaren.Module.services;

public interface IUserConfigService {
    void Save(UserConfigKey key, string value);
    void Save(UserConfigKey key, bool value);
    void Save(UserConfigKey key, int value);
    void Save(UserConfigKey key, Guid value);
    /// <summary>
    /// An enum value binds to this overload, because no other overload accepts an enum without a
    /// cast.
    /// </summary>
    void Save<T>(UserConfigKey key, T value) where T : Enum;
    void Save(UserConfigKey key, DateTimeOffset value);

    string Load(UserConfigKey key, string defaultValue);
    bool LoadBool(UserConfigKey key, bool defaultValue);
    int LoadInt(UserConfigKey key, int defaultValue);
    T LoadEnum<T>(UserConfigKey key, T defaultValue) where T : Enum;
    /// <summary>
    /// Both the default and the result are nullable, so a caller can receive null.
    /// </summary>
    Guid? LoadGuid(UserConfigKey key, Guid? defaultValue);
    DateTimeOffset LoadDateTimeOffset(UserConfigKey key, DateTimeOffset defaultValue);

    void DeleteAll();
}

public enum UserConfigKey {
    AppDistinctId,
    ConnectionString,
    WindowSize,
    WindowPosition,
    IsFullScreen,
    TermsAndConditionsAccepted,
    AppInstallDate,
    LastAskRegisterDate,
    LastAskBuyCreditsDate,
    LastAskNewsLetterDate,
    StartupAssistantStep,
    TurboTaskExecuted,
    FloatingDefaultAccount,
}
