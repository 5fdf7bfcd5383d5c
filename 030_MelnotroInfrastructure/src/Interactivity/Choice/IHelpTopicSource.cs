/*
 * Exposes the help topic of an object that can supply one.
 */
namespace Melnotro.Infrastructure.Interactivity.Choice
{
    public interface IHelpTopicSource
    {
        IHelpTopic HelpTopic { get; }
    }
}
