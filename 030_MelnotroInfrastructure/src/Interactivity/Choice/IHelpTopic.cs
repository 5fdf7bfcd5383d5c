/*
 * Names a help topic by server, name and sub-name strings.
 */
namespace Melnotro.Infrastructure.Interactivity.Choice
{
    public interface IHelpTopic
    {
        string HelpTopicServer { get; }
        string HelpTopicName { get; }
        string HelpTopicSubName { get; }
    }
}
