/*
 * Mail account settings stored as a LiteDB entity: sender address and display name, login, server
 * host and port, and an SSL flag.
 */
using LiteDB;
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class EmailSettings : RepositoryEntity, ILiteDatabaseEntity
    {
        public string EmailAddress { get; set; }
        public string? FromName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string MailServer { get; set; }
        /// <summary>
        /// This is a plain int, so an unset port is 0 rather than null.
        /// </summary>
        public int MailServerPort { get; set; }
        public bool UseSSL { get; set; }
    }
}
