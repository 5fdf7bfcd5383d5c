/*
 * Chooses the message history template: a message view model flagged as the user's own gets
 * MyMessageHistoryDefaultTemplate, and every other message gets MessageHistoryDefaultTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.CollaborationPanel
{
    public class MessageHistoryTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MessageHistoryDefaultTemplate { get; set; }
        public DataTemplate MyMessageHistoryDefaultTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var infoInstance = item as Business.ViewModels.MessageViewModel;
            if (infoInstance != null)
            {
                return infoInstance.IsMyMessage ? MyMessageHistoryDefaultTemplate : MessageHistoryDefaultTemplate;
            }

            // Items that are not message view models, including null, also get the default
            // template.
            return MessageHistoryDefaultTemplate;
        }
    }
}
