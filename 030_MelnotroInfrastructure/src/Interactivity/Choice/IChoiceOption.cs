/*
 * A selectable option with an untyped Id, display name and description.
 */
using System.ComponentModel;

namespace Melnotro.Infrastructure.Interactivity.Choice
{
    public interface IChoiceOption
    {
        object Id { get; }
        string DisplayName { get; }
        string Description { get; }
    }
}
