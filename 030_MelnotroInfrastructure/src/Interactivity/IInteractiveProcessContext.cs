/*
 * Gives an interactive process context a display name and description.
 */
namespace Melnotro.Infrastructure.Interactivity
{
    public interface IInteractiveProcessContext
    {
        string DisplayName { get; }
        string Description { get; }
    }
}
