namespace Melnotro.Infrastructure.Data.Conflicts
{
    /// <summary>
    /// Marks the resolve option that cancels instead of resolving; the conflict selectors never list
    /// it as a choice and never accept it for Ok.
    /// </summary>
    public interface ICancelResolveOption : IConflictResolveOption
    {
    }
}
