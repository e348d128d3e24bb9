/*
 * Contract that sends one mail message synchronously with a given server config.
 */
namespace sollaren.Module.services;

public interface ISendMailService {
    SendMailResult Send(MailServerConfig config, MailMsg mailMessage);
}
