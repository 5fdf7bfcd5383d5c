/*
 * Immutable message carrying the parent's full view path and the layout group whose view model
 * collection changed.
 */
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Infrastructure.Wpf.Messages
{
    public class ViewModelCollectionChangedMessage : MessageBase
    {
        public ViewModelCollectionChangedMessage(object sender, string parentFullViewPath, string layoutGroup)
            : base(sender)
        {
            ParentFullViewPath = parentFullViewPath;
            LayoutGroup = layoutGroup;
        }

        public string ParentFullViewPath { get; }
        public string LayoutGroup { get; }
    }
}
