/*
 * Contract filling a mail server config from application settings.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface ISettingsToMailServerConfigConverter {
    void Convert(Settings source, MailServerConfig dest);
}
