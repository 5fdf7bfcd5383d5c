/*
 * Defines string constants naming user actions such as trying, dismissing, deferring or opting
 * out; each value spells its own name.
 */
namespace Melnotro.Adoption
{
    public static class AdoptionEvents
    {
        public const string TryIt = "TryIt";
        public const string Dismiss = "Dismiss";
        public const string RemindLater = "RemindLater";
        public const string DontShow = "DontShow";
        public const string LearnMore = "LearnMore";
    }
}
