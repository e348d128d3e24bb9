/*
 * Mail recipient kinds To, Cc and Bcc, fixed to values 0, 1 and 2.
 */
namespace sollaren.Module.BusinessObjects;

public enum MailAddressTypeEnum {
    To = 0,

    Cc = 1,

    Bcc = 2
}
