/*
 * A subclass of Company with no members of its own, so it carries the full Company field set under
 * a separate type.
 */
using LiteDB;
using System.Reflection;
using System.Text.Json;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public class CompanySettings : Company
    {
    }
}
