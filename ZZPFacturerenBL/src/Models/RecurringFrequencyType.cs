/*
 * Describes how a recurring invoice repeats by pairing a Frequency number with an IntervalUnit of
 * week, month or year.
 */
using System.Reflection;

namespace ZZPFacturerenBL.Models
{
    [Obfuscation(Exclude = true)]
    public enum IntervalUnit { Week, Month, Year }

    [Obfuscation(Exclude = true)]
    public class RecurringFrequencyType : RepositoryEntity
    {
        public string Name { get; set; }
        public int Frequency { get; set; }
        public IntervalUnit IntervalUnit { get; set; }
    }
}
