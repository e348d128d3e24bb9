/*
 * Reports whether an email address string is valid.
 */
namespace sollaren.Module.services;

public interface IEmailValidationService
{
    bool IsValid(string email);
}
