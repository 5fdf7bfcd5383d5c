/*
 * Message carrying the id of a settings section that changed, along with the sender passed to its
 * base.
 */
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Infrastructure.Settings.Messages
{
    public class SettingsSectionChangedMessage : MessageBase
    {
        public SettingsSectionChangedMessage(object sender, SettingsSectionId sectionId) : base(sender)
        {
            SectionId = sectionId;
        }

        public SettingsSectionId SectionId { get; }
    }
}
